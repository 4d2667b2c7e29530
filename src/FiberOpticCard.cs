/*
 * Defines a common card that only speeds up bullets, setting one gun factor in SetupCard and
 * describing it through the single stat line returned by GetStats.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class FiberOpticCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // Assigns the factor directly: 1.5 corresponds to the "+50%" text below, since (1.5 −
            // 1) × 100 = 50, and the text must be changed by hand to match.
            gun.projectileSpeed = 1.5f;
        }

        protected override string GetTitle() => "Fiber Optic";
        protected override string GetDescription() => "Bullets travel at the speed of light. Almost.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Common;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Bullet Speed", amount = "+50%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.FirepowerYellow;
        public override string GetModName() => "PC Mod";
    }
}
