/*
 * Sets up a fresh game the way the plug-in's host does, then plays the host's actions (picks,
 * removals, blocks and waits) for the tests. The tests share the engine's static state, so
 * parallel runs are turned off.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace evdaRex.Tests
{
    /// <summary>Loads the plug-in as the host does and plays the game's actions.</summary>
    static class Host
    {
        public static Player[] Load(params int[] teams)
        {
            new GameObject().AddComponent<PlayerManager>();
            new GameObject().AddComponent<CardChoice>();
            new GameObject().AddComponent<evdarex>();
            // This one frame lets each new behaviour run Start before players are created. The
            // seed is set after it, so random draws repeat from the same point.
            Engine.Step(1f / 60f);
            UnityEngine.Random.InitState(7);
            return teams.Select(team => PlayerManager.instance.CreatePlayer(team)).ToArray();
        }

        public static CardInfo Card(string title) => CardChoice.instance.cards.First(c => c.cardName == title);

        public static void Pick(Player player, string title, int copies = 1)
        {
            for (int i = 0; i < copies; i++) Card(title).GetComponent<ApplyCardStats>().Pick(player);
        }

        public static void Remove(Player player, string title) => Card(title).GetComponent<ApplyCardStats>().Remove(player);

        public static Gun Gun(Player player) => player.GetComponent<Holding>().holdable.GetComponent<Gun>();

        public static void Block(Player player) => player.GetComponent<Block>().RPCA_DoBlock(true, false, BlockTrigger.BlockTriggerType.Default, Vector3.zero, false);

        public static void Wait(float seconds)
        {
            // Seconds are rounded to whole 1/60 s frames, so 0.1 s gives 6 steps.
            for (int i = 0; i < Math.Round(seconds * 60f); i++) Engine.Step(1f / 60f);
        }

        public static void At(Player player, float x, float y) => player.transform.position = new Vector3(x, y, 0f);
    }
}
