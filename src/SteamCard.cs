/*
 * Defines a common blue card that only raises movement speed, working through the card's
 * CharacterStatModifiers rather than its gun.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class SteamCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // 1.15 is a factor, shown as +15% Movement Speed. The GetStats string is not computed
            // from it, so a change here needs a matching edit there.
            statModifiers.movementSpeed = 1.15f;
        }

        protected override string GetTitle() => "Steam";
        protected override string GetDescription() => "Full steam ahead.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Common;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Movement Speed", amount = "+15%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.ColdBlue;
        public override string GetModName() => "PC Mod";
    }
}
