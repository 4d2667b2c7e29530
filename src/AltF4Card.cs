/*
 * Builds the Rare Alt+F4 card: heavier shots in exchange for a slower rate of fire, with no art
 * object.
 */
using UnboundLib.Cards;

namespace evdaRex
{
    public class AltF4Card : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // Damage 1.8 is listed as +80% and attack speed 1.5 as -50%, so in this card text an
            // attackSpeed above 1 counts as a loss, the reverse of damage.
            gun.damage = 1.8f;
            gun.attackSpeed = 1.5f;
        }

        protected override string GetTitle() => "Alt+F4";
        protected override string GetDescription() => "Closes whatever it hits. Slowly.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Rare;
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "Damage", amount = "+80%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = false, stat = "Attack Speed", amount = "-50%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.DestructiveRed;
        public override string GetModName() => "PC Mod";
    }
}
