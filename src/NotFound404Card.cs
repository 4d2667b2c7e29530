/*
 * Defines an uncommon card whose single effect is faster movement, set as one stat-modifier factor
 * in SetupCard and shown as one positive line from GetStats.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class NotFound404Card : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // 1.25 is displayed as "+25%"; the text is not derived from this value, so both must
            // be changed together.
            statModifiers.movementSpeed = 1.25f;
        }

        protected override string GetTitle() => "404 Not Found";
        protected override string GetDescription() => "The player you are shooting at has moved.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Uncommon;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Movement Speed", amount = "+25%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.EvilPurple;
        public override string GetModName() => "PC Mod";
    }
}
