/*
 * Supplies the Common Alt+Tab card, pink themed, which makes its holder quicker on foot at a small
 * cost in damage.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class AltTabCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // Movement speed 1.2 appears as +20% and damage 0.9 as -10%; both fields are
            // overwritten rather than added to.
            statModifiers.movementSpeed = 1.2f;
            gun.damage = 0.9f;
        }

        protected override string GetTitle() => "Alt+Tab";
        protected override string GetDescription() => "Switch away fast.";
        /// <summary>
        /// No art object is given for this card.
        /// </summary>
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Common;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Movement Speed", amount = "+20%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = false, stat = "Damage", amount = "-10%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.MagicPink;
        public override string GetModName() => "PC Mod";
    }
}
