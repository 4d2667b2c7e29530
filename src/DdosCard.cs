/*
 * Makes the Uncommon DDoS card, red themed, which trades damage for rate of fire.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class DdosCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // attackSpeed 0.6 is listed as +40%, a lower value being read as faster; damage 0.8 is
            // listed as -20%; both overwrite the template's values.
            gun.attackSpeed = 0.6f;
            gun.damage = 0.8f;
        }

        protected override string GetTitle() => "DDoS";
        protected override string GetDescription() => "Floods the target with requests: many more, weaker shots.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Uncommon;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Attack Speed", amount = "+40%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = false, stat = "Damage", amount = "-20%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.DestructiveRed;
        public override string GetModName() => "PC Mod";
    }
}
