/*
 * Makes every other player's weapon worse when one player gains this card, and undoes the change
 * when the card is removed. Both hooks walk PlayerManager's list, skip null entries and the
 * holder, and pass each remaining player to ApplyDebuff. A flag tells ApplyDebuff whether to apply
 * or revert. Each copy applies once more, so the effects stack.
 */
using UnboundLib.Cards;
using UnityEngine;
using UnboundLib;

namespace evdaRex
{
    public class AdwareCard : CustomCard
    {
        /// <summary>
        /// Left empty because the card sets no stats on its holder; all effects go to the other
        /// players.
        /// </summary>
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
        }

        public override void OnAddCard(Player player, Gun gun, GunAmmo gunAmmo, CharacterData data, HealthHandler health, Gravity gravity, Block block, CharacterStatModifiers characterStats)
        {
            foreach (Player p in PlayerManager.instance.players)
            {
                // Skipping the holder keeps the card from debuffing the player who picked it.
                if (p == null || p == player) continue;

                ApplyDebuff(p, true);
            }
        }

        public override void OnRemoveCard(Player player, Gun gun, GunAmmo gunAmmo, CharacterData data, HealthHandler health, Gravity gravity, Block block, CharacterStatModifiers characterStats)
        {
            foreach (Player p in PlayerManager.instance.players)
            {
                if (p == null || p == player) continue;

                ApplyDebuff(p, false);
            }
        }

        private static void ApplyDebuff(Player target, bool apply)
        {
            Holding holding = target.GetComponent<Holding>();
            // The target's gun is found through what its Holding component holds, not the gun
            // passed to the hooks, which belongs to the holder. If any link in the chain is
            // missing, gun is null and nothing changes.
            Gun gun = holding?.holdable?.GetComponent<Gun>();
            if (gun != null)
            {
                if (apply)
                {
                    // Spread rises additively while attackSpeed is scaled. Two copies add 0.6 to
                    // spread and multiply attackSpeed by 1.44.
                    gun.spread += 0.3f;
                    gun.attackSpeed *= 1.20f;
                }
                else
                {
                    // Reverting subtracts the same 0.3 but clamps at zero, so spread never ends
                    // below 0. From 0.4 it returns to 0.1; from 0.2 it ends at 0.0.
                    gun.spread = Mathf.Max(0.0f, gun.spread - 0.3f);
                    // Dividing by the factor used when applying undoes one copy's scaling, up to
                    // float rounding.
                    gun.attackSpeed /= 1.20f;
                }
            }
        }

        protected override string GetTitle() => "Adware"; 
        protected override string GetDescription() => "Pop-ups block everyone else's screen: +30% Spread and -20% Attack Speed."; 
        protected override UnityEngine.GameObject GetCardArt() => null; 
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Uncommon; 
        /// <summary>
        /// These are display strings only and are not read by ApplyDebuff, so changing a value here
        /// needs a matching change in ApplyDebuff.
        /// </summary>
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = false, stat = "Other Players Spread", amount = "+30%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = false, stat = "Other Players Fire Rate", amount = "-20%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.DestructiveRed;
        public override string GetModName() => "PC Mod";
    }
}
