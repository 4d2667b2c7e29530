/*
 * Defines an uncommon blue card that shortens block cooldown at the cost of slower attacks, both
 * set as factors in SetupCard.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class WinLockCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // 0.8 keeps 80% of the cooldown, shown as -20% Block Cooldown, a gain.
            block.cdMultiplier = 0.8f;
            // 1.15 is above 1, so attacks slow down. GetStats calls this -15% Attack Speed and
            // gives it positive = false.
            gun.attackSpeed = 1.15f;
        }

        protected override string GetTitle() => "Win+L";
        protected override string GetDescription() => "Lock the screen, lock out the hits.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Uncommon;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Block Cooldown", amount = "-20%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = false, stat = "Attack Speed", amount = "-15%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.ColdBlue;
        public override string GetModName() => "PC Mod";
    }
}
