/*
 * Defines an uncommon pink card that trades speed for damage. SetupCard sets the two factors, and
 * GetStats lists one as a gain and one as a loss.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class ShaderPackCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // 1.3 appears as +30% in GetStats.
            gun.damage = 1.3f;
            // A 0.9 factor cuts movement by 10%, which is why the matching stat has positive =
            // false.
            statModifiers.movementSpeed = 0.9f;
        }

        protected override string GetTitle() => "RTX Shaders";
        protected override string GetDescription() => "Beautiful, and heavy.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Uncommon;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Damage", amount = "+30%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = false, stat = "Movement Speed", amount = "-10%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.MagicPink;
        public override string GetModName() => "PC Mod";
    }
}
