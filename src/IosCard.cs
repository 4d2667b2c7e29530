/*
 * Defines a common card with two small upsides, faster movement and a shorter reload, applied in
 * SetupCard and listed as two positive lines from GetStats.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class IosCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // movementSpeed is a factor (1.1 is +10%), while reload is lowered by subtracting 0.1
            // seconds from reloadTimeAdd, shown as "-0.1s" on a positive line since less time is
            // better.
            statModifiers.movementSpeed = 1.1f;
            gun.reloadTimeAdd -= 0.1f;
        }

        protected override string GetTitle() => "iOS";
        protected override string GetDescription() => "Smooth and polished.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Common;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Movement Speed", amount = "+10%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = true, stat = "Reload Time", amount = "-0.1s", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.ColdBlue;
        public override string GetModName() => "PC Mod";
    }
}
