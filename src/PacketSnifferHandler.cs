/*
 * While it holds at least one stack, listens to the owner's Block for blocked projectiles. Each
 * blocked projectile starts a three-second coroutine that multiplies the gun's damage and
 * projectile speed. The applied factors are kept in fields, so RemoveBuff divides out exactly what
 * was multiplied in. That holds whether the buff ends by timer, by a new block restarting it, or
 * by the component being disabled or destroyed.
 */
using System.Collections;
using UnityEngine;
using UnboundLib;

namespace evdaRex
{
    public class PacketSnifferHandler : MonoBehaviour
    {
        private Gun _gun;
        private Block _block;
        private int _stacks = 0;
        /// <summary>
        /// The running buff coroutine, or null when no buff is active.
        /// </summary>
        private Coroutine _buffRoutine;

        /// <summary>
        /// The factors currently multiplied into the gun. A value of 1.0 means none is applied,
        /// which turns RemoveBuff into a division by 1.
        /// </summary>
        private float _appliedDamageMult = 1.0f;
        private float _appliedSpeedMult = 1.0f;

        public void Init(Gun gun, Block block)
        {
            _gun = gun;
            _block = block;
        }

        public void AddStack()
        {
            // Subscribing only on the first stack keeps one listener however many copies are
            // added.
            if (_stacks == 0 && _block != null)
            {
                _block.BlockProjectileAction += OnBlockProjectile;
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
                    _block.BlockProjectileAction -= OnBlockProjectile;
                }
            }
        }

        private void OnBlockProjectile(GameObject projectile, Vector3 forward, Vector3 hitPos)
        {
            if (_gun == null || _stacks <= 0) return;

            // A block during an active buff first divides the old buff out, so the buff restarts
            // at a full 3s instead of compounding.
            if (_buffRoutine != null)
            {
                StopCoroutine(_buffRoutine);
                RemoveBuff();
            }

            _buffRoutine = StartCoroutine(ApplyTemporaryBuff());
        }

        private IEnumerator ApplyTemporaryBuff()
        {
            // Damage gains 100% per stack: one stack doubles it and two triple it. Stacks are read
            // when the buff starts, so later stack changes do not alter a running buff.
            _appliedDamageMult = 1.0f + (1.0f * _stacks);
            // Speed gets a flat 1.5 whatever the stack count.
            _appliedSpeedMult = 1.5f;

            _gun.damage *= _appliedDamageMult;
            _gun.projectileSpeed *= _appliedSpeedMult;

            yield return new WaitForSeconds(3.0f);

            RemoveBuff();
            // Cleared so the next block does not try to stop a finished coroutine and divide
            // again.
            _buffRoutine = null;
        }

        private void RemoveBuff()
        {
            if (_gun != null)
            {
                _gun.damage /= _appliedDamageMult;
                _gun.projectileSpeed /= _appliedSpeedMult;
            }
            // Resetting to 1.0 means a second call, such as OnDestroy's after OnDisable, divides
            // by 1 and changes nothing.
            _appliedDamageMult = 1.0f;
            _appliedSpeedMult = 1.0f;
        }

        // Death or deactivation stops the coroutine before RemoveBuff, so the buff is divided out here.
        private void OnDisable()
        {
            RemoveBuff();
            _buffRoutine = null;
        }

        private void OnDestroy()
        {
            if (_block != null)
            {
                // Detaching the listener stops the block calling into a destroyed component.
                _block.BlockProjectileAction -= OnBlockProjectile;
            }
            RemoveBuff();
        }
    }
}
