/*
 * Supplies the Rare Cheat Engine card, purple themed, whose two stat lines are both gains, with no
 * art object.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class CheatEngineCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // Damage 1.3 gives the +30% line; attack speed 0.8 gives +20%, because on this card a
            // value under 1 is presented as faster shooting.
            gun.damage = 1.3f;
            gun.attackSpeed = 0.8f;
        }

        protected override string GetTitle() => "Cheat Engine";
        protected override string GetDescription() => "Edits your own values in memory.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Rare;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Damage", amount = "+30%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = true, stat = "Attack Speed", amount = "+20%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.EvilPurple;
        public override string GetModName() => "PC Mod";
    }
}
