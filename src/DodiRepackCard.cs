/*
 * Gives the Uncommon DODI Repack card, yellow themed, with a single fire-rate gain.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class DodiRepackCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // attackSpeed is set to 0.8 and listed as +20%, a value under 1 being presented as
            // faster.
            gun.attackSpeed = 0.8f;
        }

        protected override string GetTitle() => "DODI Repack";
        protected override string GetDescription() => "Installs fast, shoots fast.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Uncommon;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Attack Speed", amount = "+20%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.FirepowerYellow;
        public override string GetModName() => "PC Mod";
    }
}
