/*
 * Defines a common card with a single flat damage boost, set as one gun factor in SetupCard and
 * shown as one stat line by GetStats.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class GreenSteamCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // Assigned, not changed in place: 1.15 here is the "+15%" shown below, and the two
            // must be kept equal by hand.
            gun.damage = 1.15f;
        }

        protected override string GetTitle() => "Green Steam";
        protected override string GetDescription() => "Every game is free. Suspiciously free.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Common;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Damage", amount = "+15%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.EvilPurple;
        public override string GetModName() => "PC Mod";
    }
}
