/*
 * Defines an uncommon card that raises damage sharply and widens spread, setting a damage factor
 * and an additive spread change in SetupCard and listing both in GetStats.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class ModConflictCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // Damage is assigned 1.5 (the "+50%" line); spread instead grows by adding 0.3 to its
            // current value, which GetStats reports as "+30%".
            gun.damage = 1.5f;
            gun.spread += 0.3f;
        }

        protected override string GetTitle() => "Mod Conflict";
        protected override string GetDescription() => "Two mods patch the same method.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Uncommon;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Damage", amount = "+50%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = false, stat = "Spread", amount = "+30%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.DestructiveRed;
        public override string GetModName() => "PC Mod";
    }
}
