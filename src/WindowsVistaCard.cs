/*
 * Defines a common red card that trades movement speed for damage. It sets one factor on the
 * card's gun and one on its CharacterStatModifiers.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class WindowsVistaCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // 1.25 is listed as +25% Damage.
            gun.damage = 1.25f;
            // 0.85 cuts movement by 15%. The GetStats entry says -15% and has positive = false.
            statModifiers.movementSpeed = 0.85f;
        }

        protected override string GetTitle() => "Windows Vista";
        protected override string GetDescription() => "Looks great, runs slow.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Common;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Damage", amount = "+25%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = false, stat = "Movement Speed", amount = "-15%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.DestructiveRed;
        public override string GetModName() => "PC Mod";
    }
}
