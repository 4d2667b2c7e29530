/*
 * Defines a common card with two small gains, faster bullets and a shorter reload, combining an
 * assigned factor and a subtractive reload change in SetupCard, both listed by GetStats.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class OpenSourceCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // 1.2 is the "+20%" bullet speed line; reloadTimeAdd drops by 0.1 seconds from its
            // current value, shown as "-0.1s" and marked positive.
            gun.projectileSpeed = 1.2f;
            gun.reloadTimeAdd -= 0.1f;
        }

        protected override string GetTitle() => "Open Source";
        protected override string GetDescription() => "Community patches make everything a bit faster.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Common;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Bullet Speed", amount = "+20%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = true, stat = "Reload Time", amount = "-0.1s", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.MagicPink;
        public override string GetModName() => "PC Mod";
    }
}
