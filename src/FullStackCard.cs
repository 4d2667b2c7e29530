/*
 * Defines an uncommon card with two upsides and no drawback, raising damage and movement speed
 * through factors set in SetupCard and listed as two positive GetStats lines.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class FullStackCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // Factors above 1 raise a stat: 1.15 is the "+15%" damage line and 1.1 the "+10%"
            // movement line.
            gun.damage = 1.15f;
            statModifiers.movementSpeed = 1.1f;
        }

        protected override string GetTitle() => "Full Stack";
        protected override string GetDescription() => "Front end and back end: a little better at everything.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Uncommon;
        /// <summary>
        /// Both entries set positive to true, matching a card with no penalty.
        /// </summary>
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Damage", amount = "+15%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = true, stat = "Movement Speed", amount = "+10%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.MagicPink;
        public override string GetModName() => "PC Mod";
    }
}
