/*
 * Defines an uncommon yellow card that makes attacks much faster at the cost of damage per shot.
 * SetupCard and GetStats are kept in step by hand.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class SpamClickerCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // GetStats reads 0.6 as +40% Attack Speed, since a value below 1 counts as a gain
            // here.
            gun.attackSpeed = 0.6f;
            // 0.75 leaves three quarters of the damage, listed as -25% with positive = false.
            gun.damage = 0.75f;
        }

        protected override string GetTitle() => "150x Program.exe";
        protected override string GetDescription() => "Clicked it 150 times: every copy opens at once.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Uncommon;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Attack Speed", amount = "+40%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = false, stat = "Damage", amount = "-25%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.FirepowerYellow;
        public override string GetModName() => "PC Mod";
    }
}
