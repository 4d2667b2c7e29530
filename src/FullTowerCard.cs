/*
 * Defines an uncommon card that trades movement speed for damage, writing both factors in
 * SetupCard and echoing them as one positive and one negative line in GetStats.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class FullTowerCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // 1.35 reads as +35% damage and 0.85 as -15% movement, each from (factor − 1) × 100;
            // the movement line carries positive = false as the drawback.
            gun.damage = 1.35f;
            statModifiers.movementSpeed = 0.85f;
        }

        protected override string GetTitle() => "Full Tower";
        protected override string GetDescription() => "Room for a bigger gun, and harder to carry.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Uncommon;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Damage", amount = "+35%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = false, stat = "Movement Speed", amount = "-15%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.DestructiveRed;
        public override string GetModName() => "PC Mod";
    }
}
