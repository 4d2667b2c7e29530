/*
 * Defines an uncommon card that greatly raises movement speed and lowers jump, assigning two
 * stat-modifier factors in SetupCard and describing them in GetStats.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class NoClipPacketCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // 1.3 is the "+30%" movement line and 0.9 on jump is the "-10%" Jump Height line,
            // marked positive = false as the drawback.
            statModifiers.movementSpeed = 1.3f;
            statModifiers.jump = 0.9f;
        }

        protected override string GetTitle() => "NoClip Packet";
        protected override string GetDescription() => "Slip through the map, stay low.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Uncommon;
        /// <summary>
        /// Both lines are literal strings; they do not read the factors set above.
        /// </summary>
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Movement Speed", amount = "+30%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = false, stat = "Jump Height", amount = "-10%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.EvilPurple;
        public override string GetModName() => "PC Mod";
    }
}
