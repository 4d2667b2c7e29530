/*
 * Defines an uncommon card that raises damage and widens spread, setting a damage factor and an
 * additive spread change in SetupCard, both echoed in GetStats.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class PirateFlagCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // 1.2 corresponds to "+20%" damage; spread grows by 0.1 on top of its current value
            // and appears as the negative "+10%" line.
            gun.damage = 1.2f;
            gun.spread += 0.1f;
        }

        protected override string GetTitle() => "Pirate Flag";
        protected override string GetDescription() => "Sail the high seas.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Uncommon;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Damage", amount = "+20%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = false, stat = "Spread", amount = "+10%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.EvilPurple;
        public override string GetModName() => "PC Mod";
    }
}
