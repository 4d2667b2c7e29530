/*
 * Gives the Common Exe Not Responding card: harder hits at a slower fire rate.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class ExeNotRespondingCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // Damage 1.4 is listed as +40% and attack speed 1.3 as -30%, an attackSpeed above 1
            // being presented as slower shooting.
            gun.damage = 1.4f;
            gun.attackSpeed = 1.3f;
        }

        protected override string GetTitle() => "Exe Not Responding";
        protected override string GetDescription() => "The program hangs, then hits hard.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Common;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Damage", amount = "+40%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = false, stat = "Attack Speed", amount = "-30%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.DestructiveRed;
        public override string GetModName() => "PC Mod";
    }
}
