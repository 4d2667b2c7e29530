/*
 * Supplies the Common Android card with the yellow theme; both of its stats are gains, so it
 * carries no negative line.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class AndroidCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // Jump 1.2 and movement speed 1.1 are shown as +20% and +10%, each the set value's
            // distance from 1.
            statModifiers.jump = 1.2f;
            statModifiers.movementSpeed = 1.1f;
        }

        protected override string GetTitle() => "Android";
        protected override string GetDescription() => "Light and nimble.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Common;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Jump Height", amount = "+20%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = true, stat = "Movement Speed", amount = "+10%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.FirepowerYellow;
        public override string GetModName() => "PC Mod";
    }
}
