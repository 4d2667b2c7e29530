/*
 * Gives the holder a reload penalty and, through a PacketSnifferHandler on the holder's object, a
 * short damage and bullet speed boost whenever the holder blocks a projectile. Adding the card
 * finds or creates the single handler, hands it the gun and block passed in, and adds a stack.
 * Removal takes one stack away.
 */
using UnboundLib.Cards;
using UnityEngine;
using UnboundLib;

namespace evdaRex
{
    public class PacketSnifferCard : CustomCard
    {
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // The reload cost is set here at setup on the gun passed in, not in OnAddCard, so the
            // handler never adds or removes it.
            gun.reloadTimeAdd += 0.3f;
        }

        public override void OnAddCard(Player player, Gun gun, GunAmmo gunAmmo, CharacterData data, HealthHandler health, Gravity gravity, Block block, CharacterStatModifiers characterStats)
        {
            // There is one handler per player, so further copies raise its stack count, which
            // scales the damage boost.
            PacketSnifferHandler handler = player.gameObject.GetOrAddComponent<PacketSnifferHandler>();
            // Init must come before AddStack, because AddStack subscribes through the stored
            // block.
            handler.Init(gun, block);
            handler.AddStack();
        }

        public override void OnRemoveCard(Player player, Gun gun, GunAmmo gunAmmo, CharacterData data, HealthHandler health, Gravity gravity, Block block, CharacterStatModifiers characterStats)
        {
            PacketSnifferHandler handler = player.GetComponent<PacketSnifferHandler>();
            // There is nothing to undo if the handler was never added.
            if (handler != null)
            {
                handler.RemoveStack();
            }
        }
        protected override string GetTitle() => "Packet Sniffer"; 
        protected override string GetDescription() => "Blocking a bullet steals its payload: grants +100% Damage and +50% Bullet Speed for 3s."; 
        protected override UnityEngine.GameObject GetCardArt() => null; 
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Uncommon; 
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "On Bullet Block", amount = "+100% Dmg (3s)", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = false, stat = "Reload Time", amount = "+0.3s", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.EvilPurple;
        public override string GetModName() => "PC Mod";
    }
}
