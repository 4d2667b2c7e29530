/*
 * Drives each card's handler through the host's actions (picks, blocks, shots and waits) and
 * checks positions, health, stats and timings frame by frame. Load seeds Random, so the random
 * target choices repeat on every run. Every Wait is a whole number of 1/60 s steps.
 */
using UnityEngine;
using Xunit;
using static evdaRex.Tests.Host;

namespace evdaRex.Tests
{
    public class HandlerTests
    {
        [Fact]
        public void RunAsAdminHealsBlocksAndBurstsAtLowHealth()
        {
            Player[] p = Load(0, 1);
            Player player = p[0];
            Pick(player, "Run as Admin");
            Pick(p[1], "Run as Admin");
            // Health 20 triggers the card, while 21 does not, as the cooldown test shows. The 0.1
            // s wait is six frames, enough for the heal, block and fire-rate burst to start.
            player.data.health = 20f;
            p[1].data.health = 20f;
            Wait(0.1f);

            Assert.Equal(55f, player.data.health, 3);
            Assert.True(player.GetComponent<Block>().IsOnCD());
            Assert.Equal(0.5f, Gun(player).attackSpeed, 3);
            // Both players hold the card, so each of them halves attackSpeed at once.
            Assert.Equal(0.5f, Gun(p[1]).attackSpeed, 3);
            // A player who dies during the burst is taken out of play; the burst still ends.
            p[1].gameObject.SetActive(false);
            // 2.5 s is 150 frames, past the end of the burst. By then attackSpeed must be back at
            // 1 for both players, the deactivated one included.
            Wait(2.5f);
            Assert.Equal(1f, Gun(player).attackSpeed, 3);
            Assert.Equal(1f, Gun(p[1]).attackSpeed, 3);
        }

        /// <summary>Seconds from one trigger to the next while health stays low, 0 for none within 20s.</summary>
        static float Cooldown(int copies, float health)
        {
            Player player = Load(0)[0];
            Pick(player, "Run as Admin", copies);
            player.data.health = health;
            // The first trigger happens during this 0.1 s wait, and the clock starts only after
            // it.
            Wait(0.1f);
            float start = Time.time;
            // 1200 frames at 60 per second make the 20 s limit.
            for (int frame = 0; frame < 1200; frame++)
            {
                // Health is set back every frame, so any change can only come from the next
                // trigger's heal.
                player.data.health = health;
                Wait(1f / 60f);
                if (player.data.health != health) return Time.time - start;
            }
            return 0f;
        }

        [Fact]
        public void RunAsAdminCooldownAndThreshold()
        {
            // Precision 0 compares rounded seconds: 15 with one copy, 12 with two, and a floor of
            // 6 from four copies on.
            Assert.Equal(15f, Cooldown(1, 15f), 0);
            Assert.Equal(12f, Cooldown(2, 15f), 0);
            Assert.Equal(6f, Cooldown(4, 15f), 0);
            Assert.Equal(6f, Cooldown(5, 15f), 0);
            Assert.Equal(0f, Cooldown(1, 21f));

            Player player = Load(0)[0];
            Pick(player, "Run as Admin");
            // A player at 0 health is not healed. Once the card is removed, nothing triggers even
            // at health 10.
            player.data.health = 0f;
            Wait(0.1f);
            Assert.Equal(0f, player.data.health);
            Remove(player, "Run as Admin");
            player.data.health = 10f;
            Wait(0.1f);
            Assert.Equal(10f, player.data.health);
        }

        [Fact]
        public void SwapFileSwapsWithTheNearestEnemyInRange()
        {
            // p[0] and p[2] are on team 0, p[1] and p[3] on team 1, and p[0] stays at the origin.
            // The teammate at 1 is ignored and the enemy at -15.5 is out of range, so the range
            // lies between 12 and 15.5 and p[1] is the one swapped.
            Player[] p = Load(0, 1, 0, 1);
            Pick(p[0], "Swap File");
            At(p[1], 12f, 0f);
            At(p[2], 1f, 0f);
            At(p[3], -15.5f, 0f);
            p[1].GetComponent<Rigidbody2D>().velocity = new Vector2(3f, 4f);
            Block(p[0]);

            Assert.Equal(12f, p[0].transform.position.x);
            Assert.Equal(0f, p[1].transform.position.x);
            // The swap carries p[1]'s velocity (3, 4) over to p[0] along with the position.
            Assert.Equal(3f, p[0].GetComponent<Rigidbody2D>().velocity.x);
            Assert.Equal(1f, p[2].transform.position.x);
            Assert.Equal(-15.5f, p[3].transform.position.x);

            Remove(p[0], "Swap File");
            // p[1] is now 12 away, which is within range. Staying put proves that the removal
            // unhooked the block.
            Block(p[0]);
            Assert.Equal(12f, p[0].transform.position.x);
        }

        static Vector3 Dash(Vector2 aim, int copies, float wallAt)
        {
            Player player = Load(0)[0];
            Pick(player, "VPN Tunnel", copies);
            At(player, 100f, 0f);
            GameObject wall = new GameObject();
            // The wall is 1 wide and centred wallAt + 0.5 past the player, so its near face is
            // exactly wallAt ahead. It keeps layer 0.
            wall.transform.position = new Vector3(100f + wallAt + 0.5f, 0f, 0f);
            wall.AddComponent<Collider2D>().size = new Vector2(1f, 4f);
            player.data.aimDirection = aim;
            Block(player);
            // Destroying the wall makes later raycasts skip it, since destroyed boxes stay listed
            // but are ignored.
            Object.Destroy(wall);
            return player.transform.position - new Vector3(100f, 0f, 0f);
        }

        [Fact]
        public void VpnTunnelDashesAlongTheAimShortOfWalls()
        {
            // A free dash covers 4.5. A face 2 away stops it at 1.2, one 1 away stops it at 0.5,
            // two copies reach 6, and a zero aim dashes straight up.
            Assert.Equal(4.5f, Dash(new Vector2(1f, 0f), 1, 50f).x, 3);
            Assert.Equal(1.2f, Dash(new Vector2(1f, 0f), 1, 2f).x, 3);
            // The dash is expected to leave a velocity of 10 along x.
            Assert.Equal(10f, PlayerManager.instance.players[0].GetComponent<Rigidbody2D>().velocity.x, 3);
            Assert.Equal(6f, Dash(new Vector2(1f, 0f), 2, 50f).x, 3);
            Assert.Equal(0.5f, Dash(new Vector2(1f, 0f), 1, 1f).x, 3);
            Assert.Equal(4.5f, Dash(new Vector2(0f, 0f), 1, 2f).y, 3);
        }

        [Fact]
        public void PacketSnifferBuffsOnABlockedBulletWithoutCompounding()
        {
            Player player = Load(0)[0];
            Pick(player, "Packet Sniffer");
            Block block = player.GetComponent<Block>();
            // A blocked bullet doubles damage and raises projectileSpeed by half.
            block.BlockProjectileAction(null, Vector3.zero, Vector3.zero);
            Assert.Equal(2f, Gun(player).damage, 3);
            Assert.Equal(1.5f, Gun(player).projectileSpeed, 3);
            Wait(2f);
            // A second block 2 s in must not stack, and damage is still 2 at 4 s. So the timer
            // restarts on each block and runs out between 2 and 3.1 s after the last one.
            block.BlockProjectileAction(null, Vector3.zero, Vector3.zero);
            Wait(2f);
            Assert.Equal(2f, Gun(player).damage, 3);
            Wait(1.1f);
            Assert.Equal(1f, Gun(player).damage);
            Assert.Equal(1f, Gun(player).projectileSpeed);

            block.BlockProjectileAction(null, Vector3.zero, Vector3.zero);
            // Deactivating the owner stops its coroutines, yet the stats must still return to 1.
            player.gameObject.SetActive(false);
            Wait(3.1f);
            Assert.Equal(1f, Gun(player).damage);
            Assert.Equal(1f, Gun(player).projectileSpeed);
        }

        [Fact]
        public void PingSpikeStunsARandomOtherLivingPlayer()
        {
            Player[] p = Load(0, 1, 1);
            // With p[1] marked dead, p[2] is the only living player other than the owner, so the
            // random pick is forced. Two copies give 1.2 s of stun.
            p[1].data.dead = true;
            Pick(p[0], "Ping Spike", 2);
            Block(p[0]);
            Assert.Equal(1.2f, p[2].GetComponent<StunHandler>().StunTimeLeft, 3);
            Assert.Equal(0f, p[1].GetComponent<StunHandler>().StunTimeLeft);
            Assert.Equal(0f, p[0].GetComponent<StunHandler>().StunTimeLeft);
        }

        [Fact]
        public void PopUpAdsInflatesARandomOtherPlayerForFourSeconds()
        {
            Player[] p = Load(0, 1);
            Pick(p[0], "Pop-Up Ads");
            Block(p[0]);
            Assert.Equal(1.35f, p[1].transform.localScale.x, 3);
            Assert.Equal(1f, p[0].transform.localScale.x);
            Wait(4f);
            Assert.Equal(1f, p[1].transform.localScale.x, 3);

            Block(p[0]);
            // The same check with the owner deactivated mid-effect: the victim must still shrink
            // back.
            p[0].gameObject.SetActive(false);
            Wait(4f);
            Assert.Equal(1f, p[1].transform.localScale.x, 3);
        }

        [Fact]
        public void KeyloggerForcesABlockOnlyWhenTheVictimIsOffCooldown()
        {
            Player[] p = Load(0, 1);
            Pick(p[0], "Keylogger");
            int blocks = 0;
            p[1].GetComponent<Block>().BlockAction += _ => blocks++;
            // All 40 shots fall in one frame with no Wait. Once the first forced block puts the
            // victim on cooldown, no later shot can force another one. The owner's own block stays
            // unused.
            for (int shot = 0; shot < 40; shot++) Gun(p[0]).ShootPojectileAction(null);

            Assert.Equal(1, blocks);
            Assert.True(p[1].GetComponent<Block>().IsOnCD());
            Assert.False(p[0].GetComponent<Block>().IsOnCD());
        }
    }
}
