/*
 * Supplies the Uncommon Copy Paste card: a much faster fire rate with much weaker shots.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class CopyPasteCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // attackSpeed 0.5 is listed as +50% and damage 0.6 as -40%; each line is the set
            // value's distance from 1, with the sign reversed for attack speed.
            gun.attackSpeed = 0.5f;
            gun.damage = 0.6f;
        }

        protected override string GetTitle() => "Copy Paste";
        protected override string GetDescription() => "Ctrl+C, Ctrl+V every bullet.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Uncommon;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Attack Speed", amount = "+50%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = false, stat = "Damage", amount = "-40%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.MagicPink;
        public override string GetModName() => "PC Mod";
    }
}
