/*
 * Makes the Uncommon Ctrl+Z card, blue themed, which only shortens the block cooldown.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class CtrlZCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // Uses -= rather than =, so 0.4 s comes off the current cdAdd; from 0 it becomes -0.4,
            // the -0.4s line shown below.
            block.cdAdd -= 0.4f;
        }

        protected override string GetTitle() => "Ctrl+Z";
        protected override string GetDescription() => "Undo the last hit, sooner.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Uncommon;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Block Cooldown", amount = "-0.4s", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.ColdBlue;
        public override string GetModName() => "PC Mod";
    }
}
