/*
 * Each time the holder blocks, temporarily enlarges a random other player; a PopUpAdsHandler on
 * the holder's object does the work. Adding the card finds or creates that single handler, gives
 * it the holder and the block passed in, and adds a stack. Removing the card takes one stack away.
 */
using UnboundLib.Cards;
using UnityEngine;
using UnboundLib;

namespace evdaRex
{
    public class PopUpAdsCard : CustomCard
    {
        /// <summary>
        /// No stats change on the holder.
        /// </summary>
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
        }

        public override void OnAddCard(Player player, Gun gun, GunAmmo gunAmmo, CharacterData data, HealthHandler health, Gravity gravity, Block block, CharacterStatModifiers characterStats)
        {
            // There is one handler per player, so further copies raise the stack count, which sets
            // the size factor.
            PopUpAdsHandler handler = player.gameObject.GetOrAddComponent<PopUpAdsHandler>();
            // Init comes before AddStack, which subscribes through the stored block.
            handler.Init(player, block);
            handler.AddStack();
        }

        public override void OnRemoveCard(Player player, Gun gun, GunAmmo gunAmmo, CharacterData data, HealthHandler health, Gravity gravity, Block block, CharacterStatModifiers characterStats)
        {
            PopUpAdsHandler handler = player.GetComponent<PopUpAdsHandler>();
            // There is nothing to undo without a handler.
            if (handler != null)
            {
                handler.RemoveStack();
            }
        }
        protected override string GetTitle() => "Pop-Up Ads"; 
        protected override string GetDescription() => "On Block: blasts a random other player with pop-up banners, inflating their hitbox by +35% for 4s."; 
        protected override UnityEngine.GameObject GetCardArt() => null; 
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Uncommon; 
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = true, stat = "On Block Curse", amount = "+35% Enemy Size (4s)", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.FirepowerYellow;
        public override string GetModName() => "PC Mod";
    }
}
