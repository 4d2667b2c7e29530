/*
 * Defines an uncommon card that raises fire rate and widens spread, assigning an attack factor and
 * adding to spread in SetupCard, with both listed in GetStats.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class OverclockCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // 0.7 is presented as "+30%" attack speed; spread is raised by adding 0.1 to its
            // existing value, which the negative GetStats line reports as "+10%".
            gun.attackSpeed = 0.7f;
            gun.spread += 0.1f;
        }

        protected override string GetTitle() => "Overclock";
        protected override string GetDescription() => "Pushes the clock past spec: faster fire, shakier aim.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Uncommon;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Attack Speed", amount = "+30%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = false, stat = "Spread", amount = "+10%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.FirepowerYellow;
        public override string GetModName() => "PC Mod";
    }
}
