/*
 * Makes the Uncommon Anti-Virus card, blue themed, whose only effect is a shorter block cooldown.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class AntiVirusCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // This subtracts rather than assigns, so 0.5 s comes off whatever cdAdd already holds;
            // from 0 it becomes -0.5, the -0.5s line shown below.
            block.cdAdd -= 0.5f;
        }

        protected override string GetTitle() => "Anti-Virus";
        protected override string GetDescription() => "Real-time protection: your Block comes back sooner.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Uncommon;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Block Cooldown", amount = "-0.5s", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.ColdBlue;
        public override string GetModName() => "PC Mod";
    }
}
