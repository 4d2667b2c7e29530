/*
 * Defines an uncommon card that boosts both bullet speed and firing rate, setting two gun factors
 * in SetupCard and showing each as a positive GetStats line.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class ItunesCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            gun.projectileSpeed = 1.3f;
            // attackSpeed goes below 1 for a gain: 0.85 is listed as "+15%" attack speed, the sign
            // flipped relative to the factor, unlike projectileSpeed where 1.3 is "+30%".
            gun.attackSpeed = 0.85f;
        }

        protected override string GetTitle() => "iTunes";
        protected override string GetDescription() => "Syncs your shots.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Uncommon;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Bullet Speed", amount = "+30%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = true, stat = "Attack Speed", amount = "+15%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.MagicPink;
        public override string GetModName() => "PC Mod";
    }
}
