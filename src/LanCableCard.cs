/*
 * Defines a common card that raises bullet speed and fire rate, assigning two gun factors in
 * SetupCard and mirroring them in two positive GetStats lines.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class LanCableCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            gun.projectileSpeed = 1.25f;
            // attackSpeed 0.9 is presented as "+10%" attack speed, so a factor under 1 here is a
            // gain; projectileSpeed 1.25 is "+25%". Both strings must be updated by hand.
            gun.attackSpeed = 0.9f;
        }

        protected override string GetTitle() => "LAN Cable";
        protected override string GetDescription() => "A wired connection never lags.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Common;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Bullet Speed", amount = "+25%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = true, stat = "Attack Speed", amount = "+10%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.FirepowerYellow;
        public override string GetModName() => "PC Mod";
    }
}
