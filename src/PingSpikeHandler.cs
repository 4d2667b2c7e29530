/*
 * While it holds stacks, subscribes to the owner's BlockAction. On every block, of any trigger
 * type, it stuns one randomly chosen living other player for 0.6s per stack.
 */
using System.Collections.Generic;
using UnityEngine;
using UnboundLib;

namespace evdaRex
{
    public class PingSpikeHandler : MonoBehaviour
    {
        private Player _owner;
        private Block _block;
        private int _stacks = 0;

        public void Init(Player owner, Block block)
        {
            _owner = owner;
            _block = block;
        }

        public void AddStack()
        {
            if (_stacks == 0 && _block != null)
            {
                // Only the first stack subscribes, so OnBlock runs once per block however many
                // stacks exist.
                _block.BlockAction += OnBlock;
            }
            _stacks++;
        }

        public void RemoveStack()
        {
            _stacks--;
            if (_stacks <= 0)
            {
                // Clamped so the next AddStack sees zero and subscribes again.
                _stacks = 0;
                if (_block != null)
                {
                    _block.BlockAction -= OnBlock;
                }
            }
        }

        private void OnBlock(BlockTrigger.BlockTriggerType trigger)
        {
            if (_owner == null || _stacks <= 0) return;

            List<Player> otherPlayers = new List<Player>();
            foreach (Player p in PlayerManager.instance.players)
            {
                // Dead players and the owner are left out of the draw.
                if (p != null && p != _owner && p.data != null && !p.data.dead)
                {
                    otherPlayers.Add(p);
                }
            }

            if (otherPlayers.Count == 0) return;

            // Int Random.Range excludes its upper bound, giving each candidate an equal chance.
            Player victim = otherPlayers[Random.Range(0, otherPlayers.Count)];
            StunHandler stun = victim.GetComponent<StunHandler>();
            if (stun != null)
            {
                // The stun scales with stacks: one stack gives 0.6s, two give 1.2s, three give
                // 1.8s. No cap is applied here.
                stun.AddStun(0.6f * _stacks);
            }
        }

        private void OnDestroy()
        {
            if (_block != null)
            {
                // Detaching on destroy stops the block calling into a removed component.
                _block.BlockAction -= OnBlock;
            }
        }
    }
}
