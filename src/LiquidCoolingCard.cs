/*
 * Defines a common card whose only effect is a higher fire rate, set as one gun factor in
 * SetupCard and shown as one positive line by GetStats.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class LiquidCoolingCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // 0.85 is shown as "+15%" attack speed, so lowering this factor further raises the
            // displayed bonus, and the text needs the same edit.
            gun.attackSpeed = 0.85f;
        }

        protected override string GetTitle() => "Liquid Cooling";
        protected override string GetDescription() => "Keeps the barrel cool under load.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Common;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Attack Speed", amount = "+15%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.ColdBlue;
        public override string GetModName() => "PC Mod";
    }
}
