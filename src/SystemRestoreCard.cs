/*
 * Defines an uncommon blue card with two gains and no cost: a shorter block cooldown and a shorter
 * reload.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class SystemRestoreCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // 0.75 keeps three quarters of the cooldown, hence -25% in GetStats.
            block.cdMultiplier = 0.75f;
            // Reload is offset in seconds rather than scaled, so this shows as -0.1s. The -= moves
            // it from the value the card's gun already held.
            gun.reloadTimeAdd -= 0.1f;
        }

        protected override string GetTitle() => "System Restore";
        protected override string GetDescription() => "Roll back to a good state.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Uncommon;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Block Cooldown", amount = "-25%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = true, stat = "Reload Time", amount = "-0.1s", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.ColdBlue;
        public override string GetModName() => "PC Mod";
    }
}
