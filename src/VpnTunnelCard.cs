/*
 * Defines a card with no stats of its own. When picked, it attaches a per-player VpnTunnelHandler
 * component, or reuses the one already there, and adds a stack for each copy. Removing a copy
 * takes one stack away.
 */
using UnboundLib.Cards;
using UnityEngine;
using UnboundLib;

namespace evdaRex
{
    public class VpnTunnelCard : CustomCard
    {
        /// <summary>
        /// No base stats; the whole effect lives in VpnTunnelHandler.
        /// </summary>
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
        }

        public override void OnAddCard(Player player, Gun gun, GunAmmo gunAmmo, CharacterData data, HealthHandler health, Gravity gravity, Block block, CharacterStatModifiers characterStats)
        {
            // Shared per-player handler. Each copy adds a stack, and each stack lengthens the
            // dash.
            VpnTunnelHandler handler = player.gameObject.GetOrAddComponent<VpnTunnelHandler>();
            // Init runs on every pick, even when the handler already existed, so the player, data
            // and block are passed in again before the stack is added.
            handler.Init(player, data, block);
            handler.AddStack();
        }

        public override void OnRemoveCard(Player player, Gun gun, GunAmmo gunAmmo, CharacterData data, HealthHandler health, Gravity gravity, Block block, CharacterStatModifiers characterStats)
        {
            VpnTunnelHandler handler = player.GetComponent<VpnTunnelHandler>();
            // If the player has no handler, removing the card does nothing.
            if (handler != null)
            {
                handler.RemoveStack();
            }
        }
        protected override string GetTitle() => "VPN Tunnel";
        protected override string GetDescription() => "On Block: tunnels along your aim, stopping short of walls.";
        protected override UnityEngine.GameObject GetCardArt() => null;
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Uncommon;
        /// <summary>
        /// These figures are display text only, and nothing in this class computes them; by the
        /// text, two copies read 4.5 + 1.5 = 6m.
        /// </summary>
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "On Block", amount = "4.5m Dash (+1.5m per copy)", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.ColdBlue;
        public override string GetModName() => "PC Mod";
    }
}
