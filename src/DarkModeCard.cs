/*
 * Makes the Common Dark Mode card, purple themed, with two small movement gains and no art object.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class DarkModeCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // Movement speed and jump are both set to 1.1, replacing their previous values, and
            // each is listed as +10%.
            statModifiers.movementSpeed = 1.1f;
            statModifiers.jump = 1.1f;
        }

        protected override string GetTitle() => "Dark Mode";
        protected override string GetDescription() => "Easy on the eyes, hard to spot.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Common;
        /// <summary>
        /// Both lines are marked positive, so the card shows no drawback.
        /// </summary>
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Movement Speed", amount = "+10%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = true, stat = "Jump Height", amount = "+10%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.EvilPurple;
        public override string GetModName() => "PC Mod";
    }
}
