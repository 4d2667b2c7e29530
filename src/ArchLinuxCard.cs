/*
 * Makes the Uncommon Arch Linux card, which raises the fire rate but makes the block slower to
 * return.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class ArchLinuxCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // attackSpeed is set outright to 0.75 and listed as +25%, a lower value being shown as
            // faster; cdAdd instead gains 0.3 on top of its current value, so 0 becomes 0.3, the
            // +0.3s line.
            gun.attackSpeed = 0.75f;
            block.cdAdd += 0.3f;
        }

        protected override string GetTitle() => "Arch Linux";
        protected override string GetDescription() => "Blazing fast, once you have configured it.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Uncommon;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Attack Speed", amount = "+25%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = false, stat = "Block Cooldown", amount = "+0.3s", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.ColdBlue;
        public override string GetModName() => "PC Mod";
    }
}
