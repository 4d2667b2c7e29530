/*
 * Gives the Common Double Boot card, blue themed, whose only effect is on the block's cooldown.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class DoubleBootCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // Unlike the cards that change cdAdd, this sets cdMultiplier outright to 0.75, listed
            // as -25%, the value's distance from 1.
            block.cdMultiplier = 0.75f;
        }

        protected override string GetTitle() => "Double Boot";
        protected override string GetDescription() => "Two systems, two chances: your Block recharges faster.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Common;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Block Cooldown", amount = "-25%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.ColdBlue;
        public override string GetModName() => "PC Mod";
    }
}
