/*
 * Defines a common blue card that shortens block cooldown while lowering damage.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class WindowsXpCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // 0.85 keeps 85% of the cooldown, shown as -15% Block Cooldown, a gain.
            block.cdMultiplier = 0.85f;
            // 0.9 leaves 90% of the damage, shown as -10% with positive = false. Compared with
            // SurgeProtectorCard, both numbers are smaller and the rarity is Common.
            gun.damage = 0.9f;
        }

        protected override string GetTitle() => "Windows XP";
        protected override string GetDescription() => "Old, but it never goes down.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Common;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Block Cooldown", amount = "-15%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = false, stat = "Damage", amount = "-10%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.ColdBlue;
        public override string GetModName() => "PC Mod";
    }
}
