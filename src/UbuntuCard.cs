/*
 * Defines a common yellow card whose one effect is to take 0.2 seconds off reload time.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class UbuntuCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // The -= shifts the card's reload offset down from its prior value. The -0.2s in
            // GetStats is written by hand and must follow any change.
            gun.reloadTimeAdd -= 0.2f;
        }

        protected override string GetTitle() => "Ubuntu";
        protected override string GetDescription() => "Stable and quick.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Common;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Reload Time", amount = "-0.2s", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.FirepowerYellow;
        public override string GetModName() => "PC Mod";
    }
}
