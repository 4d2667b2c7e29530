/*
 * Defines a common red card that raises damage and slows the rate of fire, both set as factors on
 * the card's gun.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class ThrottlingCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // 1.35 is shown as +35% Damage.
            gun.damage = 1.35f;
            // Here a value above 1 counts as slower. So 1.2 is listed as -20% Attack Speed with
            // positive = false, the reverse of the damage factor.
            gun.attackSpeed = 1.2f;
        }

        protected override string GetTitle() => "Throttling";
        protected override string GetDescription() => "Runs hot and slow, so each shot counts.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Common;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Damage", amount = "+35%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = false, stat = "Attack Speed", amount = "-20%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.DestructiveRed;
        public override string GetModName() => "PC Mod";
    }
}
