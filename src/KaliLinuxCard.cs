/*
 * Defines a rare card with two upsides, raising damage and bullet speed through gun factors set in
 * SetupCard and described by two positive GetStats lines.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class KaliLinuxCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // Both values are factors over 1, so (1.4 − 1) × 100 = 40 and (1.3 − 1) × 100 = 30
            // give the "+40%" and "+30%" strings, which must be edited alongside them.
            gun.damage = 1.4f;
            gun.projectileSpeed = 1.3f;
        }

        protected override string GetTitle() => "Kali Linux";
        protected override string GetDescription() => "Penetration testing, literally.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Rare;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Damage", amount = "+40%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = true, stat = "Bullet Speed", amount = "+30%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.EvilPurple;
        public override string GetModName() => "PC Mod";
    }
}
