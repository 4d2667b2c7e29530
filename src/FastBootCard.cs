/*
 * Defines a common card whose only effect is a shorter block cooldown, with the cooldown cut in
 * SetupCard mirrored by one hand-written stat line in GetStats.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class FastBootCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // Decrements cdAdd rather than assigning it, so the 0.3 second cut adds to any value
            // the block object already carries; the "-0.3s" line in GetStats must follow it.
            block.cdAdd -= 0.3f;
        }

        protected override string GetTitle() => "Fast Boot";
        protected override string GetDescription() => "Skips the splash screen.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Common;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Block Cooldown", amount = "-0.3s", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.ColdBlue;
        public override string GetModName() => "PC Mod";
    }
}
