/*
 * Defines a rare red card that doubles damage and adds a full second to reload.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class ZipBombCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // 2.0 is a doubling, listed as +100% Damage.
            gun.damage = 2.0f;
            // The += raises the card's reload offset by 1 second, the cost. GetStats shows +1s
            // with positive = false, so any change here needs the same edit there.
            gun.reloadTimeAdd += 1.0f;
        }

        protected override string GetTitle() => "Zip Bomb";
        protected override string GetDescription() => "A tiny bullet that unpacks into a huge one.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Rare;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Damage", amount = "+100%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = false, stat = "Reload Time", amount = "+1s", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.DestructiveRed;
        public override string GetModName() => "PC Mod";
    }
}
