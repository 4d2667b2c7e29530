/*
 * Describes one card for the card framework: its setup writes fixed values onto the gun, and the
 * other overrides give the title, description, rarity, colour theme, mod name and the stat lines a
 * player reads.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class AimbotCfgCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // These are plain assignments, not additions: projectile speed becomes 1.6 and damage
            // 1.1 whatever the template held, matching the +60% and +10% lines below.
            gun.projectileSpeed = 1.6f;
            gun.damage = 1.1f;
        }

        protected override string GetTitle() => "Aimbot.cfg";
        protected override string GetDescription() => "Locks onto the target.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Rare;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Bullet Speed", amount = "+60%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = true, stat = "Damage", amount = "+10%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.DestructiveRed;
        public override string GetModName() => "PC Mod";
    }
}
