/*
 * Defines an uncommon card that raises damage and lengthens reload, pairing a damage factor and an
 * additive reload time in SetupCard with two hand-written lines from GetStats.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class FitGirlRepackCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // Damage is assigned as a factor (1.3 shows as +30%), while reload is added in
            // seconds, so the two stat lines use different units: a percentage and "+0.3s".
            gun.damage = 1.3f;
            gun.reloadTimeAdd += 0.3f;
        }

        protected override string GetTitle() => "FitGirl Repack";
        protected override string GetDescription() => "Tiny download, very long install.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Uncommon;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Damage", amount = "+30%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = false, stat = "Reload Time", amount = "+0.3s", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.MagicPink;
        public override string GetModName() => "PC Mod";
    }
}
