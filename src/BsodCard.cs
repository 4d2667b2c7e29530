/*
 * Builds the Rare BSOD card: a large damage gain paid for with a longer reload, and no art object.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class BsodCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // Damage is replaced with 1.6, the +60% line, while reloadTimeAdd is raised by 0.5
            // from its current value, so a template at 0 ends at 0.5, matching +0.5s.
            gun.damage = 1.6f;
            gun.reloadTimeAdd += 0.5f;
        }

        protected override string GetTitle() => "BSOD";
        protected override string GetDescription() => "Every hit is fatal, and rebooting takes a while.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Rare;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Damage", amount = "+60%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = false, stat = "Reload Time", amount = "+0.5s", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.DestructiveRed;
        public override string GetModName() => "PC Mod";
    }
}
