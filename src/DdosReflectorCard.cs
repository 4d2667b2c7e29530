/*
 * Gives the Rare DDoS Reflector card, which pairs a shorter block cooldown with extra damage.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class DdosReflectorCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // cdAdd loses 0.5 on top of what it held, e.g. 0 becomes -0.5; damage, by contrast, is
            // overwritten with 1.2, the +20% line.
            block.cdAdd -= 0.5f;
            gun.damage = 1.2f;
        }

        protected override string GetTitle() => "DDoS Reflector";
        protected override string GetDescription() => "Bounces the flood back at the sender.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Rare;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Block Cooldown", amount = "-0.5s", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = true, stat = "Damage", amount = "+20%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.ColdBlue;
        public override string GetModName() => "PC Mod";
    }
}
