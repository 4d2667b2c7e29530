/*
 * Defines an uncommon purple card whose only effect takes 0.3 seconds off reload, the largest
 * reload cut among these cards.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class XatabRepackCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // The -= lowers the card's reload offset by 0.3 from its prior value. GetStats repeats
            // this by hand as -0.3s.
            gun.reloadTimeAdd -= 0.3f;
        }

        protected override string GetTitle() => "Repack by xatab";
        protected override string GetDescription() => "Compressed to the last byte.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Uncommon;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Reload Time", amount = "-0.3s", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.EvilPurple;
        public override string GetModName() => "PC Mod";
    }
}
