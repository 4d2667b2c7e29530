/*
 * Defines a common card that raises damage while adding reload time, applying a damage factor and
 * a reload increment in SetupCard and listing both through GetStats.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class HddDefragCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // Damage uses a factor (1.3 shown as +30%) but reload uses += in seconds, so the
            // second GetStats line states "+0.3s" rather than a percentage; the longer reload is
            // the drawback.
            gun.damage = 1.3f;
            gun.reloadTimeAdd += 0.3f;
        }

        protected override string GetTitle() => "HDD Defrag";
        protected override string GetDescription() => "Tidier blocks, heavier shots, slower seeks.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Common;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Damage", amount = "+30%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = false, stat = "Reload Time", amount = "+0.3s", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.ColdBlue;
        public override string GetModName() => "PC Mod";
    }
}
