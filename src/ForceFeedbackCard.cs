/*
 * Defines a common card that trades five percent of movement speed for a damage boost, setting
 * both factors in SetupCard and describing them in the two GetStats lines.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class ForceFeedbackCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // 1.2 and 0.95 are factors; GetStats shows them as +20% and -5%, and those strings are
            // not derived from these fields, so edits must touch both places.
            gun.damage = 1.2f;
            statModifiers.movementSpeed = 0.95f;
        }

        protected override string GetTitle() => "Force Feedback";
        protected override string GetDescription() => "Every shot kicks back.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Common;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Damage", amount = "+20%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = false, stat = "Movement Speed", amount = "-5%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.DestructiveRed;
        public override string GetModName() => "PC Mod";
    }
}
