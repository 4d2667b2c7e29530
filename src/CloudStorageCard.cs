/*
 * Supplies the Common Cloud Storage card, blue themed, which changes jump height and nothing else.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class CloudStorageCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // Jump is set to 1.25, which the single stat line shows as +25%; gun and block are
            // left untouched.
            statModifiers.jump = 1.25f;
        }

        protected override string GetTitle() => "Cloud Storage";
        protected override string GetDescription() => "Your head is in the cloud.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Common;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Jump Height", amount = "+25%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.ColdBlue;
        public override string GetModName() => "PC Mod";
    }
}
