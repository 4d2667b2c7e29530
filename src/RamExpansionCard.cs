/*
 * Defines a common blue card that shortens reload and speeds up attacks. SetupCard holds both
 * effects, and GetStats states them again.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class RamExpansionCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // Subtracts, so the card's reload offset ends 0.15 below what it held before. The
            // stats line gives this as -0.15s.
            gun.reloadTimeAdd -= 0.15f;
            // Here a value below 1 counts as faster, so 0.9 is listed as +10% Attack Speed.
            gun.attackSpeed = 0.9f;
        }

        protected override string GetTitle() => "RAM Expansion";
        protected override string GetDescription() => "More memory, less waiting.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Common;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Reload Time", amount = "-0.15s", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = true, stat = "Attack Speed", amount = "+10%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.ColdBlue;
        public override string GetModName() => "PC Mod";
    }
}
