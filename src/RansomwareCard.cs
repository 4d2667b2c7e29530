/*
 * Weakens the weapon of every other player in PlayerManager's list when one player gains this
 * card, and restores it when the card is removed. Both hooks skip null entries and the holder,
 * then call ApplyDebuff with a flag choosing apply or revert. Damage is scaled while reload time
 * is added, so two copies leave damage at 0.64 of its value and add 0.6s of reload.
 */
using UnboundLib.Cards;
using UnityEngine;
using UnboundLib;

namespace evdaRex
{
    public class RansomwareCard : CustomCard
    {
        /// <summary>
        /// Empty because the holder's own gun is not changed.
        /// </summary>
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
        }

        public override void OnAddCard(Player player, Gun gun, GunAmmo gunAmmo, CharacterData data, HealthHandler health, Gravity gravity, Block block, CharacterStatModifiers characterStats)
        {
            foreach (Player p in PlayerManager.instance.players)
            {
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
            // The gun comes from what the target's Holding holds, not the gun passed to the hooks,
            // which is the holder's. If any link is missing, this target is skipped.
            Gun gun = holding?.holdable?.GetComponent<Gun>();
            if (gun != null)
            {
                if (apply)
                {
                    // Damage is multiplied, so copies compound: 50 becomes 40, then 32.
                    gun.damage *= 0.80f;
                    // Reload time is additive, so each copy adds a flat 0.3s.
                    gun.reloadTimeAdd += 0.3f;
                }
                else
                {
                    // Dividing by 0.80 reverses one copy's factor: 40 / 0.80 gives back 50.
                    gun.damage /= 0.80f;
                    // Subtracting the same 0.3 undoes the addition whatever the order of removal.
                    gun.reloadTimeAdd -= 0.3f;
                }
            }
        }

        protected override string GetTitle() => "Ransomware"; 
        protected override string GetDescription() => "Encrypts every other player's weapon: reduces their Damage by -20% and adds +0.3s Reload Time."; 
        protected override UnityEngine.GameObject GetCardArt() => null; 
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Rare; 
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = false, stat = "Other Players Damage", amount = "-20%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = false, stat = "Other Players Reload", amount = "+0.3s", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.EvilPurple;
        public override string GetModName() => "PC Mod";
    }
}
