using UnityEngine;
using UnboundLib;

namespace evdaRex
{
    /// <summary>
    /// Per-player component shared by every copy of the card. The stack count is the number of
    /// copies held, and OnBlock is subscribed only while that count is above zero.
    /// </summary>
    public class VpnTunnelHandler : MonoBehaviour
    {
        private Player _owner;
        private CharacterData _data;
        private Block _block;
        private int _stacks = 0;

        public void Init(Player owner, CharacterData data, Block block)
        {
            _owner = owner;
            _data = data;
            _block = block;
        }

        public void AddStack()
        {
            // Subscribe only on the first stack, so extra copies never make OnBlock fire more than
            // once per block.
            if (_stacks == 0 && _block != null)
            {
                _block.BlockAction += OnBlock;
            }
            _stacks++;
        }

        public void RemoveStack()
        {
            _stacks--;
            if (_stacks <= 0)
            {
                _stacks = 0;
                if (_block != null)
                {
                    _block.BlockAction -= OnBlock;
                }
            }
        }

        private void OnBlock(BlockTrigger.BlockTriggerType trigger)
        {
            if (_owner == null || _data == null || _stacks <= 0) return;

            // Dash along the aim direction
            Vector2 tunnelDir = _data.aimDirection.normalized;
            // A near-zero aim cannot give a usable direction, so the dash goes straight up
            // instead.
            if (tunnelDir.sqrMagnitude < 0.01f) tunnelDir = Vector2.up;

            // Each extra stack adds 1.5: 1 stack dashes 4.5 units, 3 stacks dash 7.5.
            float tunnelDist = 4.5f + (1.5f * (_stacks - 1));
            
            // Stop short of the first wall in the way
            int mask = LayerMask.GetMask("Default", "IgnorePlayer");
            RaycastHit2D hit = Physics2D.Raycast(_owner.transform.position, tunnelDir, tunnelDist, mask);
            // Stop 0.8 short of the hit point, but always move at least 0.5 and never past the hit
            // point. A wall at 1.0 still gives a 0.5 dash, a wall at 0.3 a 0.3 dash.
            float actualDist = hit.collider != null ? Mathf.Min(hit.distance, Mathf.Max(0.5f, hit.distance - 0.8f)) : tunnelDist;
            
            _owner.transform.position += (Vector3)(tunnelDir * actualDist);

            // Boost kick to natural velocity so player doesn't just teleport and stop
            Rigidbody2D rb = _owner.GetComponent<Rigidbody2D>();
            if (rb != null)
            {
                rb.velocity = tunnelDir * 10.0f;
            }
        }

        private void OnDestroy()
        {
            if (_block != null)
            {
                _block.BlockAction -= OnBlock;
            }
        }
    }
}
