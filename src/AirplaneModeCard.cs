/*
 * Builds the Uncommon Airplane Mode card, blue themed, which trades ground speed for jump height
 * and supplies no art object.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class AirplaneModeCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // Jump is set to 1.5 and movement speed to 0.9; the stat lines show each value's
            // distance from 1, as +50% and -10%.
            statModifiers.jump = 1.5f;
            statModifiers.movementSpeed = 0.9f;
        }

        protected override string GetTitle() => "Airplane Mode";
        protected override string GetDescription() => "Take off.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Uncommon;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Jump Height", amount = "+50%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = false, stat = "Movement Speed", amount = "-10%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.ColdBlue;
        public override string GetModName() => "PC Mod";
    }
}
