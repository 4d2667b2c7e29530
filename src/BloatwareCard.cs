/*
 * Makes every other player in PlayerManager's list slower and larger when one player gains this
 * card, and reverses both when it is removed. The hooks skip null entries and the holder.
 * ApplyDebuff then multiplies or divides by fixed factors, so copies compound: two copies give a
 * scale of 1.5625 and 0.7225 of movement speed.
 */
using UnboundLib.Cards;
using UnityEngine;
using UnboundLib;

namespace evdaRex
{
    public class BloatwareCard : CustomCard
    {
        /// <summary>
        /// Nothing is set on the holder itself.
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
            CharacterStatModifiers cs = target.GetComponent<CharacterStatModifiers>();
            // Both changes sit under this check, so a target without CharacterStatModifiers keeps
            // its size as well as its speed.
            if (cs != null)
            {
                if (apply)
                {
                    cs.movementSpeed *= 0.85f;
                    // Scaling the transform resizes the whole player object uniformly, so a scale
                    // of (1,1,1) becomes (1.25,1.25,1.25).
                    target.transform.localScale *= 1.25f;
                }
                else
                {
                    // Dividing by the same factors undoes exactly one copy. Multiplication
                    // commutes, so copies can be removed in any order and still return to the
                    // start, up to rounding.
                    cs.movementSpeed /= 0.85f;
                    target.transform.localScale /= 1.25f;
                }
            }
        }

        protected override string GetTitle() => "Bloatware"; 
        protected override string GetDescription() => "Installs useless trial software on every other player: +25% Size and -15% Movement Speed."; 
        protected override UnityEngine.GameObject GetCardArt() => null; 
        protected override CardInfo.Rarity GetRarity() => CardInfo.Rarity.Uncommon; 
        protected override CardInfoStat[] GetStats() => new CardInfoStat[]
        {
            new CardInfoStat { positive = false, stat = "Other Players Size", amount = "+25%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned },
            new CardInfoStat { positive = false, stat = "Other Players Speed", amount = "-15%", simepleAmount = CardInfoStat.SimpleAmount.notAssigned }
        };
        protected override CardThemeColor.CardThemeColorType GetTheme() => CardThemeColor.CardThemeColorType.FirepowerYellow;
        public override string GetModName() => "PC Mod";
    }
}
