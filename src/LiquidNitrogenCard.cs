/*
 * Defines a rare card that greatly raises fire rate and lengthens reload, assigning an attack
 * factor and adding reload seconds in SetupCard, both listed in GetStats.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class LiquidNitrogenCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // 0.6 is displayed as "+40%" attack speed; reload grows by adding 0.4 seconds to
            // reloadTimeAdd, matching the negative "+0.4s" line. Neither string is computed from
            // these numbers.
            gun.attackSpeed = 0.6f;
            gun.reloadTimeAdd += 0.4f;
        }

        protected override string GetTitle() => "Liquid Nitrogen";
        protected override string GetDescription() => "Extreme cooling, extreme clocks, long refills.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Rare;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Attack Speed", amount = "+40%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = false, stat = "Reload Time", amount = "+0.4s", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.ColdBlue;
        public override string GetModName() => "PC Mod";
    }
}
