/*
 * Lengthens the block cooldown and cuts the health of every other player in PlayerManager's list
 * when one player gains this card, and restores both on removal. The hooks skip null entries and
 * the holder. ApplyDebuff looks up the target's Block and CharacterData separately, so each change
 * applies whenever its own component exists.
 */
using UnboundLib.Cards;
using UnityEngine;
using UnboundLib;

namespace evdaRex
{
    public class DdosFirewallCard : CustomCard
    {
        /// <summary>
        /// Empty because the holder's stats are untouched.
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
            Block block = target.GetComponent<Block>();
            CharacterData cd = target.GetComponent<CharacterData>();
            if (block != null)
            {
                // cdMultiplier is scaled on apply and divided on revert. One copy on 1.0 gives
                // 1.35, and two give 1.8225.
                block.cdMultiplier = apply ? block.cdMultiplier * 1.35f : block.cdMultiplier / 1.35f;
            }
            if (cd != null)
            {
                // 1.1764705 is about 1 / 0.85, so reverting multiplies the value back. A max
                // health of 100 becomes 85, and 85 × 1.1764705 returns about 100.
                float mult = apply ? 0.85f : 1.1764705f;
                cd.maxHealth *= mult;
                // Current health is scaled by the same factor so it keeps its share of max health.
                // A player at 50 of 100 goes to 42.5 of 85.
                cd.health *= mult;
            }
        }

        protected override string GetTitle() => "Port Flood"; 
        protected override string GetDescription() => "Floods every other player's defenses: +35% Block Cooldown and -15% Health."; 
        protected override UnityEngine.GameObject GetCardArt() => null; 
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Rare; 
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = false, stat = "Other Players Block CD", amount = "+35%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = false, stat = "Other Players Health", amount = "-15%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.ColdBlue;
        public override string GetModName() => "PC Mod";
    }
}
