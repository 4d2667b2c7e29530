/*
 * Defines a common pink card whose only effect is a 1.1 damage factor, shown to players as +10%
 * Damage.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class RgbBacklightCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // Only this line changes play; the description is flavour. The +10% in GetStats is
            // written by hand, so edit the two together.
            gun.damage = 1.1f;
        }

        protected override string GetTitle() => "RGB Backlight";
        protected override string GetDescription() => "Everyone knows RGB adds performance.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Common;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Damage", amount = "+10%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.MagicPink;
        public override string GetModName() => "PC Mod";
    }
}
