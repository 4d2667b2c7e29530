/*
 * Harmony postfix on CardChoice.GetRandomCard that redraws the returned card while
 * PersonalCardFilter rejects it for the picking player, drawing uniformly from the card list at
 * most 100 times and otherwise keeping the last card drawn.
 */
using System.Linq;

namespace evdaRex
{
    [HarmonyLib.HarmonyPatch(typeof(CardChoice), "GetRandomCard", new System.Type[] { })]
    public static class CardChoice_GetRandomCard_Patch
    {
        private static void Postfix(CardChoice __instance, ref UnityEngine.GameObject __result)
        {
            if (__result == null || __instance == null)
            {
                return;
            }

            // The picker is found by matching playerID to pickrID; with no match the original card
            // stands.
            Player player = PlayerManager.instance.players
                .FirstOrDefault(p => p.playerID == __instance.pickrID);

            if (player == null)
            {
                return;
            }

            CardInfo currentCardInfo = __result.GetComponent<CardInfo>();
            if (currentCardInfo == null)
            {
                return;
            }

            int attempts = 0;
            const int maxAttempts = 100;

            while (!PersonalCardFilter.CanPlayerGetCard(player, currentCardInfo) && attempts < maxAttempts)
            {
                attempts++;

                // Reads the shared CardChoice.instance list, not __instance.
                CardInfo[] cards = CardChoice.instance.cards;
                if (cards == null || cards.Length == 0)
                {
                    break;
                }

                // The integer Range excludes its upper bound, so the index stays within
                // 0..Length-1; a null entry still uses up an attempt.
                CardInfo replacement = cards[UnityEngine.Random.Range(0, cards.Length)];
                if (replacement != null)
                {
                    __result = replacement.gameObject;
                    currentCardInfo = replacement;
                }
            }
        }
    }
}
