/*
 * Gives the holder a chance, on each shot, to force a block from a random other player; a
 * KeyloggerHandler kept on the holder's object does the work. Adding the card finds or creates
 * that single handler, points it at the holder and the gun passed in, and adds a stack. Removing
 * the card takes a stack away.
 */
using UnboundLib.Cards;
using UnityEngine;
using UnboundLib;

namespace evdaRex
{
    public class KeyloggerCard : CustomCard
    {
        /// <summary>
        /// Empty because the card changes no stats directly.
        /// </summary>
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
        }

        public override void OnAddCard(Player player, Gun gun, GunAmmo gunAmmo, CharacterData data, HealthHandler health, Gravity gravity, Block block, CharacterStatModifiers characterStats)
        {
            // GetOrAddComponent keeps one handler per player, so further copies raise its stack
            // count instead of adding listeners.
            KeyloggerHandler handler = player.gameObject.GetOrAddComponent<KeyloggerHandler>();
            // Init runs before AddStack because AddStack subscribes through the stored gun.
            handler.Init(player, gun);
            handler.AddStack();
        }

        public override void OnRemoveCard(Player player, Gun gun, GunAmmo gunAmmo, CharacterData data, HealthHandler health, Gravity gravity, Block block, CharacterStatModifiers characterStats)
        {
            KeyloggerHandler handler = player.GetComponent<KeyloggerHandler>();
            // Without a handler there is nothing to undo, so removal does nothing.
            if (handler != null)
            {
                handler.RemoveStack();
            }
        }
        protected override string GetTitle() => "Keylogger"; 
        protected override string GetDescription() => "20% chance on shoot to spoof inputs and force a random other player to waste their Block!"; 
        protected override UnityEngine.GameObject GetCardArt() => null; 
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Rare; 
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "On Shoot Curse", amount = "20% Force Block", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.DestructiveRed;
        public override string GetModName() => "PC Mod";
    }
}
