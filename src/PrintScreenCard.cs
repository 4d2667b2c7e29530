/*
 * Defines a common yellow card that raises bullet speed through a 1.3 factor on the card's gun and
 * shows this to players as +30%.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class PrintScreenCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // A factor of 1.3 appears as +30% in GetStats. That text is typed by hand, so change
            // it together with this value.
            gun.projectileSpeed = 1.3f;
        }

        protected override string GetTitle() => "Print Screen";
        protected override string GetDescription() => "Captures the target before it moves.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Common;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Bullet Speed", amount = "+30%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.FirepowerYellow;
        public override string GetModName() => "PC Mod";
    }
}
