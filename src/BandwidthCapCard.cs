/*
 * Slows the bullets and lowers the jump of every other player in PlayerManager's list when one
 * player gains this card, and reverts both on removal. Both hooks skip null entries and the
 * holder, then call ApplyDebuff with a flag that chooses multiplying or dividing. The debuff is a
 * factor, so copies compound: two copies leave bullet speed at 0.49 and jump at 0.64 of their
 * values.
 */
using UnboundLib.Cards;
using UnityEngine;
using UnboundLib;

namespace evdaRex
{
    public class BandwidthCapCard : CustomCard
    {
        /// <summary>
        /// Empty because the holder's own stats are not changed.
        /// </summary>
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
        }

        public override void OnAddCard(Player player, Gun gun, GunAmmo gunAmmo, CharacterData data, HealthHandler health, Gravity gravity, Block block, CharacterStatModifiers characterStats)
        {
            foreach (Player p in PlayerManager.instance.players)
            {
                if (p == null || p == player) continue;

                ApplyDebuff(p, true);
            }
        }

        public override void OnRemoveCard(Player player, Gun gun, GunAmmo gunAmmo, CharacterData data, HealthHandler health, Gravity gravity, Block block, CharacterStatModifiers characterStats)
        {
            foreach (Player p in PlayerManager.instance.players)
            {
                if (p == null || p == player) continue;

                ApplyDebuff(p, false);
            }
        }

        private static void ApplyDebuff(Player target, bool apply)
        {
            Holding holding = target.GetComponent<Holding>();
            // The target's gun is taken from what its Holding component holds. A missing link
            // leaves gun null and skips the speed change, but not the jump change.
            Gun gun = holding?.holdable?.GetComponent<Gun>();
            // Jump lives on CharacterStatModifiers and is looked up separately, so either debuff
            // can apply without the other.
            CharacterStatModifiers cs = target.GetComponent<CharacterStatModifiers>();
            if (gun != null)
            {
                // Reverting divides by 0.70 rather than multiplying by 1.3. A speed of 10 becomes
                // 7, and 7 / 0.70 gives back 10, whereas 7 × 1.3 would give 9.1.
                gun.projectileSpeed = apply ? gun.projectileSpeed * 0.70f : gun.projectileSpeed / 0.70f;
            }
            if (cs != null)
            {
                // Jump follows the same pattern: 1.0 becomes 0.8, and 0.8 / 0.80 returns 1.0.
                cs.jump = apply ? cs.jump * 0.80f : cs.jump / 0.80f;
            }
        }

        protected override string GetTitle() => "Bandwidth Cap"; 
        protected override string GetDescription() => "Throttles every other player's connection: -30% Bullet Speed and -20% Jump Height."; 
        protected override UnityEngine.GameObject GetCardArt() => null; 
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Uncommon; 
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = false, stat = "Other Players Bullet Speed", amount = "-30%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = false, stat = "Other Players Jump", amount = "-20%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.EvilPurple;
        public override string GetModName() => "PC Mod";
    }
}
