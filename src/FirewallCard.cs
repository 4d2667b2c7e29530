/*
 * Defines an uncommon card that shortens block cooldown at the cost of movement speed; SetupCard
 * writes both factors and GetStats lists them as one positive and one negative line.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class FirewallCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // Both fields are assigned factors: cdMultiplier 0.7 is the "-30%" line and
            // movementSpeed 0.9 the "-10%" line, each found as (factor − 1) × 100, and neither
            // string is computed from them.
            block.cdMultiplier = 0.7f;
            statModifiers.movementSpeed = 0.9f;
        }

        protected override string GetTitle() => "Firewall";
        protected override string GetDescription() => "Filters incoming traffic: Block more often, move a little slower.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Uncommon;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Block Cooldown", amount = "-30%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = false, stat = "Movement Speed", amount = "-10%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.ColdBlue;
        public override string GetModName() => "PC Mod";
    }
}
