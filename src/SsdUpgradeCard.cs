/*
 * Defines a common blue card whose one effect is a 0.25 cut to reload time, listed as -0.25s.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class SsdUpgradeCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // Uses -= rather than =, so the value lands 0.25 below whatever the card's gun held
            // before SetupCard. It is a number of seconds, not a percent, hence the s unit in
            // GetStats.
            gun.reloadTimeAdd -= 0.25f;
        }

        protected override string GetTitle() => "SSD Upgrade";
        protected override string GetDescription() => "Faster reads, faster reloads.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Common;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Reload Time", amount = "-0.25s", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.ColdBlue;
        public override string GetModName() => "PC Mod";
    }
}
