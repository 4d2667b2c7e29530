/*
 * Defines an uncommon blue card that shortens block cooldown and lowers damage, changing both the
 * card's Block and its Gun in SetupCard.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class SurgeProtectorCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // A cooldown factor below 1 is a gain: 0.65 leaves 65% of the wait, listed as -35%
            // Block Cooldown with positive = true.
            block.cdMultiplier = 0.65f;
            // 0.85 is the cost, shown as -15% Damage.
            gun.damage = 0.85f;
        }

        protected override string GetTitle() => "Surge Protector";
        protected override string GetDescription() => "Absorbs the spikes, dims the output.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Uncommon;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Block Cooldown", amount = "-35%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = false, stat = "Damage", amount = "-15%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.ColdBlue;
        public override string GetModName() => "PC Mod";
    }
}
