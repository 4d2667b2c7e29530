/*
 * Makes the Uncommon Data Scraper card, which shortens reloading and speeds up bullets.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class DataScraperCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // reloadTimeAdd drops by 0.2 from its current value, so 0 becomes -0.2, shown as -0.2s
            // and marked as a gain; projectile speed is replaced with 1.2, the +20% line.
            gun.reloadTimeAdd -= 0.2f;
            gun.projectileSpeed = 1.2f;
        }

        protected override string GetTitle() => "Data Scraper";
        protected override string GetDescription() => "Harvests ammo from every page.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Uncommon;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Reload Time", amount = "-0.2s", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = true, stat = "Bullet Speed", amount = "+20%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.EvilPurple;
        public override string GetModName() => "PC Mod";
    }
}
