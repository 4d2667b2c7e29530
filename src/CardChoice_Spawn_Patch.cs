/*
 * Harmony prefix that runs before CardChoice spawns a card: if the picking player may not receive
 * that card, it swaps in a random card the player is allowed, drawn from the chooser's card list.
 */
using System;
using System.Linq;
using UnityEngine;
using HarmonyLib;

namespace evdaRex
{
    [HarmonyPatch(typeof(CardChoice), "Spawn")]
    public static class CardChoice_Spawn_Patch
    {
        private static void Prefix(CardChoice __instance, ref GameObject objToSpawn)
        {
            if (objToSpawn == null || __instance == null) return;

            // If no player matches pickrID, the spawn goes ahead unchanged.
            Player player = PlayerManager.instance.players.FirstOrDefault(p => p.playerID == __instance.pickrID);
            if (player == null) return;

            CardInfo card = objToSpawn.GetComponent<CardInfo>();
            if (card == null) return;

            int safety = 0;
            // There are at most 150 random draws. If none is allowed, the original object spawns.
            while (!PersonalCardFilter.CanPlayerGetCard(player, card) && safety < 150)
            {
                safety++;

                CardInfo[] allCards = __instance.cards;
                if (allCards == null || allCards.Length == 0) return;

                CardInfo alt = allCards[UnityEngine.Random.Range(0, allCards.Length)];
                if (alt != null && PersonalCardFilter.CanPlayerGetCard(player, alt))
                {
                    // Because objToSpawn is passed by ref, this reassignment is what the original
                    // Spawn receives.
                    objToSpawn = alt.gameObject;
                    card = alt;
                    return;
                }
            }
        }
    }
}
