/*
 * Defines a rare red card that matches ValidCrackCard's damage gain but pairs it with a longer
 * block cooldown.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class VirusCrackCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            gun.damage = 1.4f;
            // A value above 1 lengthens the cooldown, so 1.5 is listed as +50% Block Cooldown with
            // positive = false.
            block.cdMultiplier = 1.5f;
        }

        /// <summary>
        /// This is the same title as ValidCrackCard, so on screen only the description, red theme
        /// and stats tell the two apart.
        /// </summary>
        protected override string GetTitle() => "Game_Crack.exe";
        protected override string GetDescription() => "It works... and something else runs too.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Rare;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Damage", amount = "+40%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = false, stat = "Block Cooldown", amount = "+50%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.DestructiveRed;
        public override string GetModName() => "PC Mod";
    }
}
