/*
 * Defines a common card that speeds up bullets and slightly widens spread, setting one factor and
 * one additive change in SetupCard and listing them in GetStats.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class HighDpiCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // projectileSpeed is assigned 1.35 (the "+35%" line), while spread is raised by adding
            // 0.05 to its current value; GetStats labels that addition "+5%".
            gun.projectileSpeed = 1.35f;
            gun.spread += 0.05f;
        }

        protected override string GetTitle() => "High DPI";
        protected override string GetDescription() => "Fast flicks, a little jitter.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Common;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Bullet Speed", amount = "+35%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = false, stat = "Spread", amount = "+5%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.FirepowerYellow;
        public override string GetModName() => "PC Mod";
    }
}
