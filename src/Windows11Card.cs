/*
 * Defines an uncommon blue card that raises damage and lengthens reload. Besides ZipBombCard, it
 * is the only card here that adds reload time.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class Windows11Card : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // 1.3 is shown as +30% Damage.
            gun.damage = 1.3f;
            // The += moves the reload offset 0.2 seconds up, which is a cost, so the stats line
            // reads +0.2s with positive = false.
            gun.reloadTimeAdd += 0.2f;
        }

        protected override string GetTitle() => "Windows 11";
        protected override string GetDescription() => "Modern power, with an update before every reload.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Uncommon;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Damage", amount = "+30%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = false, stat = "Reload Time", amount = "+0.2s", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.ColdBlue;
        public override string GetModName() => "PC Mod";
    }
}
