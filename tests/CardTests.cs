/*
 * Checks that picking a card applies its stat template, either to the picker or, for the debuff
 * cards, to the other players. It also checks that removing the card restores the values. Every
 * stat comparison goes through Near, because the results are float products.
 */
using System;
using System.Linq;
using Xunit;
using static evdaRex.Tests.Host;

namespace evdaRex.Tests
{
    public class CardTests
    {
        [Fact]
        public void PickingAppliesTheTemplateAndRemovingTakesItOff()
        {
            Player player = Load(0)[0];
            Gun gun = Gun(player);
            Block block = player.GetComponent<Block>();
            string[] titles = { "Overclock", "Run as Admin", "Swap File", "Packet Sniffer" };
            foreach (string title in titles) Pick(player, title);

            Assert.Equal(new[] { 0.7f, 0.1f, 1.15f, 0.4f, 0.3f }, new[] { gun.attackSpeed, gun.spread, gun.damage, block.cdAdd, gun.reloadTimeAdd }, new Near());
            Assert.Equal(titles, player.data.currentCards.Select(c => c.cardName));
            foreach (string title in titles) Remove(player, title);
            // Removing all four cards brings every value back to its start: multipliers at 1 and
            // additions at 0.
            Assert.Equal(new[] { 1f, 0f, 1f, 0f, 0f }, new[] { gun.attackSpeed, gun.spread, gun.damage, block.cdAdd, gun.reloadTimeAdd }, new Near());
            Assert.Empty(player.data.currentCards);
        }

        /// <summary>The other player is debuffed, the owner is not, and removal reverses it.</summary>
        static void AssertDebuff(string title, Func<Player, float[]> read, params float[] debuffed)
        {
            // Players 0 and 2 share team 0, so players[2] being debuffed shows the card hits
            // teammates too. It affects every player except the owner.
            Player[] players = Load(0, 1, 0);
            // The starting values of players[1] also serve as the owner's baseline, so all players
            // must start with equal stats.
            float[] before = read(players[1]);
            Pick(players[0], title);
            Assert.Equal(debuffed, read(players[1]), new Near());
            Assert.Equal(debuffed, read(players[2]), new Near());
            Assert.Equal(before, read(players[0]), new Near());
            Remove(players[0], title);
            Assert.Equal(before, read(players[1]), new Near());
        }

        [Fact]
        public void Adware() => AssertDebuff("Adware", p => new[] { Gun(p).spread, Gun(p).attackSpeed }, 0.3f, 1.2f);

        [Fact]
        public void BandwidthCap() => AssertDebuff("Bandwidth Cap", p => new[] { Gun(p).projectileSpeed, p.GetComponent<CharacterStatModifiers>().jump }, 0.7f, 0.8f);

        [Fact]
        public void Bloatware() => AssertDebuff("Bloatware", p => new[] { p.GetComponent<CharacterStatModifiers>().movementSpeed, p.transform.localScale.x }, 0.85f, 1.25f);

        [Fact]
        public void Ransomware() => AssertDebuff("Ransomware", p => new[] { Gun(p).damage, Gun(p).reloadTimeAdd }, 0.8f, 0.3f);

        [Fact]
        public void PortFlood() => AssertDebuff("Port Flood", p => new[] { p.GetComponent<Block>().cdMultiplier, p.data.maxHealth, p.data.health }, 1.35f, 85f, 85f);
    }

    /// <summary>
    /// GetHashCode returns 0 for every value, so nearby floats never land in different buckets.
    /// Only the 1e-3 tolerance in Equals decides whether two values match.
    /// </summary>
    class Near : System.Collections.Generic.IEqualityComparer<float>
    {
        public bool Equals(float a, float b) => Math.Abs(a - b) < 1e-3f;
        public int GetHashCode(float value) => 0;
    }
}
