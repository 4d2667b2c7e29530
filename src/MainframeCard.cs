/*
 * Defines a rare card that grants a large damage boost for a large movement penalty, writing both
 * factors in SetupCard and showing them as one positive and one negative GetStats line.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class MainframeCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // 1.5 gives "+50%" damage and 0.8 gives "-20%" movement, each as (factor − 1) × 100;
            // edits here need the same change in the text below.
            gun.damage = 1.5f;
            statModifiers.movementSpeed = 0.8f;
        }

        protected override string GetTitle() => "Mainframe";
        protected override string GetDescription() => "Enormous power in an enormous case.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Rare;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Damage", amount = "+50%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = false, stat = "Movement Speed", amount = "-20%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.ColdBlue;
        public override string GetModName() => "PC Mod";
    }
}
