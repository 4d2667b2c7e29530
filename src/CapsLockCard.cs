/*
 * Builds the Common Caps Lock card, red themed, trading accuracy for damage.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class CapsLockCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // Damage is overwritten with 1.25, shown as +25%; spread is raised by 0.1 rather than
            // set, so from 0 it becomes 0.1, which the card text calls +10%.
            gun.damage = 1.25f;
            gun.spread += 0.1f;
        }

        protected override string GetTitle() => "Caps Lock";
        protected override string GetDescription() => "EVERY SHOT IS LOUDER.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Common;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Damage", amount = "+25%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = false, stat = "Spread", amount = "+10%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.DestructiveRed;
        public override string GetModName() => "PC Mod";
    }
}
