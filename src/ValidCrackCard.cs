/*
 * Defines a rare yellow card with two gains, more damage and a shorter reload, under the same
 * title as VirusCrackCard.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class ValidCrackCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            gun.damage = 1.4f;
            // Where VirusCrackCard adds a block cooldown cost, this card instead takes 0.2 seconds
            // off reload.
            gun.reloadTimeAdd -= 0.2f;
        }

        /// <summary>
        /// Players see this title on both crack cards, so the description, theme and stats are what
        /// set them apart.
        /// </summary>
        protected override string GetTitle() => "Game_Crack.exe";
        protected override string GetDescription() => "It works!";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Rare;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Damage", amount = "+40%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = true, stat = "Reload Time", amount = "-0.2s", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.FirepowerYellow;
        public override string GetModName() => "PC Mod";
    }
}
