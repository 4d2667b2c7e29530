/*
 * Defines an uncommon card that raises fire rate and bullet speed, assigning two gun factors in
 * SetupCard and listing both as positive lines in GetStats.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class OptiFineCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // attackSpeed 0.8 is shown as "+20%" because a lower factor counts as a gain, while
            // projectileSpeed 1.2 reaches the same "+20%" from above 1.
            gun.attackSpeed = 0.8f;
            gun.projectileSpeed = 1.2f;
        }

        protected override string GetTitle() => "OptiFine";
        protected override string GetDescription() => "More frames, more shots.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Uncommon;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Attack Speed", amount = "+20%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = true, stat = "Bullet Speed", amount = "+20%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.FirepowerYellow;
        public override string GetModName() => "PC Mod";
    }
}
