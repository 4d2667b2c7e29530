/*
 * Gives the Common Discord card, pink themed, which only raises jump height.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class DiscordCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // Jump is set to 1.3, shown as +30%; no other field is touched.
            statModifiers.jump = 1.3f;
        }

        protected override string GetTitle() => "Discord";
        protected override string GetDescription() => "Hop on!";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Common;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Jump Height", amount = "+30%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.MagicPink;
        public override string GetModName() => "PC Mod";
    }
}
