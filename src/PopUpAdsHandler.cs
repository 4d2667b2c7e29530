/*
 * While it holds stacks, listens to the owner's BlockAction. On each block it starts a coroutine
 * that multiplies a random living other player's scale for four seconds and then divides it back.
 * Every running inflation is recorded in _inflations, so if the owner's object is disabled and the
 * coroutines stop, OnDisable can divide each one back. Overlapping inflations on one victim
 * multiply together, and each later removes only its own factor.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnboundLib;

namespace evdaRex
{
    public class PopUpAdsHandler : MonoBehaviour
    {
        private Player _owner;
        private Block _block;
        private int _stacks = 0;
        // Inflations still to be divided back: victim and factor.
        private readonly List<KeyValuePair<Player, float>> _inflations = new List<KeyValuePair<Player, float>>();

        public void Init(Player owner, Block block)
        {
            _owner = owner;
            _block = block;
        }

        public void AddStack()
        {
            if (_stacks == 0 && _block != null)
            {
                // Subscribing only on the first stack keeps one listener per handler.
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
                if (p != null && p != _owner && p.data != null && !p.data.dead)
                {
                    otherPlayers.Add(p);
                }
            }

            if (otherPlayers.Count == 0) return;

            Player victim = otherPlayers[Random.Range(0, otherPlayers.Count)];
            // The factor grows by 0.35 per stack: one stack gives 1.35, two give 1.70. Stacks are
            // read now, so the factor stored with the inflation is the same one divided out later.
            StartCoroutine(InflatePlayerTemp(victim, 1.0f + 0.35f * _stacks, 4.0f));
        }

        private IEnumerator InflatePlayerTemp(Player victim, float mult, float duration)
        {
            // A victim gone before the coroutine runs gets nothing, and nothing is recorded.
            if (victim == null) yield break;

            victim.transform.localScale *= mult;
            KeyValuePair<Player, float> inflation = new KeyValuePair<Player, float>(victim, mult);
            // Recorded before waiting, so an interruption during the wait leaves the entry for
            // OnDisable to undo.
            _inflations.Add(inflation);
            yield return new WaitForSeconds(duration);
            // Dropped from the list as the inflation ends, so OnDisable only divides inflations
            // still in force.
            _inflations.Remove(inflation);

            // The victim may have been destroyed during the wait; if so, there is no scale to
            // restore.
            if (victim != null)
            {
                victim.transform.localScale /= mult;
            }
        }

        // Death or deactivation of the owner stops the coroutines, so their inflations are divided back here.
        private void OnDisable()
        {
            foreach (KeyValuePair<Player, float> inflation in _inflations)
            {
                if (inflation.Key != null) inflation.Key.transform.localScale /= inflation.Value;
            }
            // Cleared so a later OnDisable does not divide the same inflations again.
            _inflations.Clear();
        }

        private void OnDestroy()
        {
            if (_block != null)
            {
                // Detaching stops the block calling into a destroyed component.
                _block.BlockAction -= OnBlock;
            }
        }
    }
}
