/*
 * Defines a common card that trades a little damage for a faster reload, pairing the stat changes
 * made in SetupCard with the matching display lines built in GetStats.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class F5RefreshCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // Reload uses -= on a time in seconds, while damage is assigned a factor; GetStats
            // shows 0.9 as "-10%", and that text must be edited by hand if either value changes.
            gun.reloadTimeAdd -= 0.3f;
            gun.damage = 0.9f;
        }

        protected override string GetTitle() => "F5 Refresh";
        protected override string GetDescription() => "Reload the page, reload the gun.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Common;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Reload Time", amount = "-0.3s", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = false, stat = "Damage", amount = "-10%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.FirepowerYellow;
        public override string GetModName() => "PC Mod";
    }
}
