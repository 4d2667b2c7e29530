/*
 * Stuns a random other player whenever the holder blocks; a PingSpikeHandler kept on the holder's
 * object does the work. Adding the card finds or creates that single handler, gives it the holder
 * and the block passed in, and adds a stack. Removal takes one stack away.
 */
using UnboundLib.Cards;
using UnityEngine;
using UnboundLib;

namespace evdaRex
{
    public class PingSpikeCard : CustomCard
    {
        /// <summary>
        /// No stats are set on the holder.
        /// </summary>
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
        }

        public override void OnAddCard(Player player, Gun gun, GunAmmo gunAmmo, CharacterData data, HealthHandler health, Gravity gravity, Block block, CharacterStatModifiers characterStats)
        {
            // GetOrAddComponent keeps one handler per player, so copies lengthen the stun instead
            // of adding listeners.
            PingSpikeHandler handler = player.gameObject.GetOrAddComponent<PingSpikeHandler>();
            // Called before AddStack, which subscribes through the stored block.
            handler.Init(player, block);
            handler.AddStack();
        }

        public override void OnRemoveCard(Player player, Gun gun, GunAmmo gunAmmo, CharacterData data, HealthHandler health, Gravity gravity, Block block, CharacterStatModifiers characterStats)
        {
            PingSpikeHandler handler = player.GetComponent<PingSpikeHandler>();
            // No handler means there are no stacks to remove.
            if (handler != null)
            {
                handler.RemoveStack();
            }
        }
        protected override string GetTitle() => "Ping Spike"; 
        protected override string GetDescription() => "On Block: causes a 999ms lag spike on a random other player, stunning them for 0.6s."; 
        protected override UnityEngine.GameObject GetCardArt() => null; 
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Uncommon; 
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "On Block Curse", amount = "0.6s Random Stun", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.EvilPurple;
        public override string GetModName() => "PC Mod";
    }
}
