/*
 * Checks that loading the plug-in patches CardChoice and builds its cards and card requirements.
 * It also checks that the personal filter keeps locked cards out of every offer path until a
 * required card is held.
 */
using System.IO;
using System.Linq;
using HarmonyLib;
using UnityEngine;
using Xunit;
using static evdaRex.Tests.Host;

namespace evdaRex.Tests
{
    public class PluginTests
    {
        static readonly string[] Locked = { "150x Program.exe", "iTunes", "Pirate Flag", "Game_Crack.exe", "Repack by xatab", "FitGirl Repack", "DODI Repack", "OptiFine", "RTX Shaders", "Thomas Tank Mod", "Mod Conflict" };

        [Fact]
        public void LoadingPatchesAndBuildsEveryCardAndRequirement()
        {
            // Standard error is captured during loading, and the check expects nothing to have
            // been written to it.
            TextWriter console = System.Console.Error;
            StringWriter errors = new StringWriter();
            System.Console.SetError(errors);
            Player[] players = Load(0);
            System.Console.SetError(console);

            Assert.Equal("", errors.ToString());
            foreach (string method in new[] { "SpawnUniqueCard", "GetRandomCard", "Spawn" })
            {
                // All three CardChoice methods must carry a patch under the plug-in's Harmony id.
                Patches patches = Harmony.GetPatchInfo(AccessTools.Method(typeof(CardChoice), method));
                Assert.Contains("com.garvovel.evdarex", patches.Owners);
            }
            CardInfo[] cards = CardChoice.instance.cards;
            // There are 81 cards but only 80 distinct names, so one title is built twice. Distinct
            // below keeps that title from being counted twice among the refused cards.
            Assert.Equal(81, cards.Length);
            Assert.All(cards, c => Assert.Equal("PC Mod", c.modName));
            Assert.Equal(80, cards.Select(c => c.cardName).Distinct().Count());
            Assert.Contains(cards, c => c.cardName == "VPN Tunnel");
            string[] refused = cards.Where(c => !PersonalCardFilter.CanPlayerGetCard(players[0], c)).Select(c => c.cardName).Distinct().ToArray();
            Assert.Equal(Locked.OrderBy(n => n), refused.OrderBy(n => n));
        }

        [Fact]
        public void LockedCardsAreNeverOfferedUntilARequiredCardIsHeld()
        {
            Player player = Load(0)[0];
            CardChoice choice = CardChoice.instance;
            // Offers are made for this player, who holds no cards, so every locked card must be
            // refused.
            choice.pickrID = player.playerID;
            bool Allowed(GameObject card) => !Locked.Contains(card.GetComponent<CardInfo>().cardName);

            Assert.All(Enumerable.Range(0, 300).Select(_ => choice.GetRandomCard()), card => Assert.True(Allowed(card)));
            // Asking Spawn for a locked card must give back some other card that is allowed.
            Assert.True(Allowed(choice.Spawn(Card("Pirate Flag").gameObject, Vector3.zero, Quaternion.identity)));
            // The other two patches are taken off, so only the SpawnUniqueCard postfix filters.
            Harmony harmony = new Harmony("com.garvovel.evdarex");
            harmony.Unpatch(AccessTools.Method(typeof(CardChoice), "GetRandomCard"), HarmonyPatchType.Postfix, harmony.Id);
            harmony.Unpatch(AccessTools.Method(typeof(CardChoice), "Spawn"), HarmonyPatchType.Prefix, harmony.Id);
            try
            {
                Assert.All(choice.SpawnHand(player.playerID, 300), card => Assert.True(Allowed(card)));
            }
            finally
            {
                // Re-patching in finally keeps all three patches in place for later tests, even if
                // an assertion fails.
                harmony.PatchAll(typeof(evdarex).Assembly);
            }

            // Holding Green Steam unlocks Pirate Flag, so Spawn now returns it unchanged.
            Pick(player, "Green Steam");
            GameObject offered = choice.Spawn(Card("Pirate Flag").gameObject, Vector3.zero, Quaternion.identity);
            Assert.Equal("Pirate Flag", offered.GetComponent<CardInfo>().cardName);
        }

        [Fact]
        public void FilterRules()
        {
            Player player = Load(0)[0];
            CardInfo Named(string name)
            {
                CardInfo info = new GameObject().AddComponent<CardInfo>();
                info.cardName = name;
                return info;
            }
            CardInfo locked = Named("Test Locked"), first = Named("Test Key A"), second = Named("Test Key B");
            PersonalCardFilter.AddRequirement(locked, first);
            // The lowercase name still reaches Test Locked, and holding only Test Key B later
            // unlocks it. So names match without regard to case, and any one required card is
            // enough.
            PersonalCardFilter.AddRequirementByName("test locked", "Test Key B");
            // A requirement with an empty locked name or a null required name adds no lock, so
            // both cards stay obtainable.
            PersonalCardFilter.AddRequirementByName("", "Test Key A");
            PersonalCardFilter.AddRequirementByName("Test Free", null);

            Assert.True(PersonalCardFilter.CanPlayerGetCard(player, Named("Test Free")));
            Assert.True(PersonalCardFilter.CanPlayerGetCard(player, Named("")));
            Assert.False(PersonalCardFilter.CanPlayerGetCard(player, locked));
            // A locked card is refused both to a null player and to a player whose data is null.
            Assert.False(PersonalCardFilter.CanPlayerGetCard(null, locked));
            player.data.currentCards.Add(second);
            Assert.True(PersonalCardFilter.CanPlayerGetCard(player, locked));
            player.data = null;
            Assert.False(PersonalCardFilter.CanPlayerGetCard(player, locked));
        }
    }
}
