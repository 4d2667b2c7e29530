/*
 * Defines a common card that trims both reload time and block cooldown by small fixed amounts in
 * seconds, subtracting from two additive fields in SetupCard and listing both in GetStats.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class ModManagerCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // Both edits use -=, so they stack onto values already held, unlike an assigned
            // factor; 0.1 and 0.2 appear as "-0.1s" and "-0.2s".
            gun.reloadTimeAdd -= 0.1f;
            block.cdAdd -= 0.2f;
        }

        protected override string GetTitle() => "Mod Manager";
        protected override string GetDescription() => "Load order sorted.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Common;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Reload Time", amount = "-0.1s", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = true, stat = "Block Cooldown", amount = "-0.2s", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.MagicPink;
        public override string GetModName() => "PC Mod";
    }
}
