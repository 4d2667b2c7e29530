/*
 * Counts Keylogger stacks for one player and, while at least one is held, listens to the owner's
 * gun for fired projectiles. On each shot it rolls a chance that grows with stacks. On success it
 * picks a random living other player and triggers that player's block if it is off cooldown.
 */
using System.Collections.Generic;
using UnityEngine;
using UnboundLib;

namespace evdaRex
{
    public class KeyloggerHandler : MonoBehaviour
    {
        private Player _owner;
        private Gun _gun;
        /// <summary>
        /// The number of cards held; the shot listener is attached only while this is above zero.
        /// </summary>
        private int _stacks = 0;

        public void Init(Player owner, Gun gun)
        {
            _owner = owner;
            _gun = gun;
        }

        public void AddStack()
        {
            // Subscribing only on the step from 0 to 1 keeps a single OnShoot listener however
            // many stacks are added.
            if (_stacks == 0 && _gun != null)
            {
                _gun.ShootPojectileAction += OnShoot;
            }
            _stacks++;
        }

        public void RemoveStack()
        {
            _stacks--;
            if (_stacks <= 0)
            {
                // Clamped so the next AddStack still sees zero and subscribes again.
                _stacks = 0;
                if (_gun != null)
                {
                    _gun.ShootPojectileAction -= OnShoot;
                }
            }
        }

        private void OnShoot(GameObject projectile)
        {
            if (_owner == null || _stacks <= 0) return;

            // The chance grows by 0.20 per stack and caps at 0.80: one stack gives 0.20, three
            // give 0.60, and five or more give 0.80.
            float chance = Mathf.Min(0.80f, 0.20f * _stacks);
            // Random.value lies in 0..1, so the curse proceeds with a probability equal to chance.
            if (Random.value > chance) return;

            List<Player> otherPlayers = new List<Player>();
            foreach (Player p in PlayerManager.instance.players)
            {
                // Only living players other than the owner can be chosen.
                if (p != null && p != _owner && p.data != null && !p.data.dead)
                {
                    otherPlayers.Add(p);
                }
            }

            if (otherPlayers.Count == 0) return;

            // Random.Range with int arguments excludes the upper bound, so any index from 0 to
            // Count-1 can be picked.
            Player victim = otherPlayers[Random.Range(0, otherPlayers.Count)];
            Block victimBlock = victim.GetComponent<Block>();
            
            // A victim whose block is on cooldown is left alone.
            if (victimBlock != null && !victimBlock.IsOnCD())
            {
                victimBlock.RPCA_DoBlock(true, false, BlockTrigger.BlockTriggerType.Default, default(Vector3), false);
            }
        }

        private void OnDestroy()
        {
            if (_gun != null)
            {
                // Unsubscribing here stops the gun calling into a destroyed component.
                _gun.ShootPojectileAction -= OnShoot;
            }
        }
    }
}
