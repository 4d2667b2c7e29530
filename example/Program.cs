// Plays the host game's part: loads the plug-in as the game does, makes two players and runs the
// game's actions read from standard input, one command a line.
using System;
using System.Globalization;
using System.Linq;
using UnboundLib.Cards;
using UnityEngine;

/// <summary>
/// The class keeps no fields; every command reads and changes game state through
/// PlayerManager.instance and CardChoice.instance.
/// </summary>
static class Program
{
    static void Main()
    {
        // Setup order: both managers, then the plug-in component, then one engine step of 1/60 s,
        // and only after that the two starting players.
        new GameObject().AddComponent<PlayerManager>();
        new GameObject().AddComponent<CardChoice>();
        new GameObject().AddComponent<evdaRex.evdarex>();
        Engine.Step(1f / 60f);
        // Players are created with arguments 0 and 1, the same argument "join" passes and echoes
        // as a team; later commands find players by the playerID the manager assigns.
        PlayerManager.instance.CreatePlayer(0);
        PlayerManager.instance.CreatePlayer(1);
        string line;
        // The loop ends at end of input, when ReadLine returns null.
        while ((line = Console.ReadLine()) != null)
        {
            // RemoveEmptyEntries lets runs of spaces separate words, so "pick  0   Alt+F4" gives
            // pick, 0, Alt+F4, and a line of only spaces gives no words and is skipped.
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            // Only bad numbers, missing words and failed lookups are caught and printed as "error:
            // ..." lines; any other exception type leaves the loop and ends the program.
            try
            {
                Console.WriteLine(Run(words));
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
            {
                Console.WriteLine("error: " + e.Message);
            }
        }
    }

    /// <summary>
    /// The invariant culture makes "0.5" parse the same whatever the machine's locale.
    /// </summary>
    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    /// <summary>
    /// Matches the ID's decimal text exactly, so "01" finds no player; no match throws
    /// ArgumentException, which the main loop prints.
    /// </summary>
    static Player PlayerAt(string word) => PlayerManager.instance.players.FirstOrDefault(p => p.playerID.ToString() == word) ?? throw new ArgumentException("no player " + word);

    /// <summary>A card by its title, or by its class name where titles repeat.</summary>
    static CardInfo CardNamed(string[] words)
    {
        // Every word from the third on is rejoined with single spaces, so multi-word titles such
        // as "Exe Not Responding" work even when typed with extra spaces.
        string name = string.Join(" ", words.Skip(2));
        CardInfo[] titled = CardChoice.instance.cards.Where(c => c.cardName == name).ToArray();
        // Exactly one title match wins; with none or several, the first card whose CustomCard
        // component's class name equals the text is used, e.g. "AltTabCard".
        return titled.Length == 1 ? titled[0] : CardChoice.instance.cards.FirstOrDefault(c => c.GetComponent<CustomCard>().GetType().Name == name) ?? throw new ArgumentException("no single card " + name);
    }

    static string Block(Player player, bool stopsBullet)
    {
        Block block = player.GetComponent<Block>();
        // A block on cooldown is reported and not attempted, so no block handler runs.
        if (block.IsOnCD()) return $"player {player.playerID}: block on cooldown";
        block.RPCA_DoBlock(true, false, BlockTrigger.BlockTriggerType.Default, player.transform.position, false);
        // Only "blockshot" calls BlockProjectileAction, passing a new empty GameObject, a zero
        // vector and the player's position; ?. skips the call when no handler is attached.
        if (stopsBullet) block.BlockProjectileAction?.Invoke(new GameObject(), Vector3.zero, player.transform.position);
        return $"player {player.playerID} blocked" + (stopsBullet ? " a bullet" : "");
    }

    /// <summary>
    /// Each case reads its arguments by position from w; a missing one throws
    /// IndexOutOfRangeException, reported by the main loop.
    /// </summary>
    static string Run(string[] w)
    {
        switch (w[0])
        {
            case "cards":
                // One card per line: "title | rarity | theme | mod | description | + Stat amount;
                // - Stat amount".
                return string.Join("\n", CardChoice.instance.cards.Select(c => $"{c.cardName} | {c.rarity} | {c.colorTheme} | {c.modName} | {c.cardDescription} | "
                    + string.Join("; ", c.cardStats.Select(s => $"{(s.positive ? "+" : "-")} {s.stat} {s.amount}"))));
            case "join":
                return "player " + PlayerManager.instance.CreatePlayer(int.Parse(w[1])).playerID + " joined team " + w[1];
            case "pick":
            case "remove":
                Player picker = PlayerAt(w[1]);
                CardInfo card = CardNamed(w);
                // "remove" checks currentCards first, so removing a card the player does not hold
                // returns an error line instead of calling Remove.
                if (w[0] == "pick") card.GetComponent<ApplyCardStats>().Pick(picker);
                else if (picker.data.currentCards.Contains(card)) card.GetComponent<ApplyCardStats>().Remove(picker);
                else return $"error: player {w[1]} holds no {card.cardName}";
                return $"player {w[1]} {(w[0] == "pick" ? "picked" : "removed")} {card.cardName}";
            case "offer":
                // Asks SpawnHand for five cards for the player's ID and lists their titles.
                return "offered: " + string.Join(", ", CardChoice.instance.SpawnHand(PlayerAt(w[1]).playerID, 5).Select(c => c.GetComponent<CardInfo>().cardName));
            case "block":
            case "blockshot":
                return Block(PlayerAt(w[1]), w[0] == "blockshot");
            case "shoot":
                // The empty GameObject is passed to ShootPojectileAction; with no handler attached
                // nothing happens, yet "shot" is still reported.
                PlayerAt(w[1]).GetComponent<Holding>().holdable.GetComponent<Gun>().ShootPojectileAction?.Invoke(new GameObject());
                return $"player {w[1]} shot";
            case "hp":
                CharacterData data = PlayerAt(w[1]).data;
                data.health = Number(w[2]);
                // Zero or less counts as dead: "hp 0 0" and "hp 0 -5" both set dead, "hp 0 1"
                // clears it.
                data.dead = data.health <= 0f;
                // The game takes a dead player out of play and brings them back on revival.
                PlayerAt(w[1]).gameObject.SetActive(!data.dead);
                return $"player {w[1]} health {data.health}";
            case "at":
                PlayerAt(w[1]).transform.position = new Vector3(Number(w[2]), Number(w[3]), 0f);
                return $"player {w[1]} at {PlayerAt(w[1]).transform.position}";
            case "aim":
                PlayerAt(w[1]).data.aimDirection = new Vector2(Number(w[2]), Number(w[3]));
                return $"player {w[1]} aims {PlayerAt(w[1]).data.aimDirection}";
            case "wall":
                GameObject wall = new GameObject();
                // The first two numbers are the lower-left corner and the box is centred from
                // them: "wall 0 0 4 2" puts the centre at (2, 1, 0) with size 4 x 2.
                wall.transform.position = new Vector3(Number(w[1]) + Number(w[3]) / 2f, Number(w[2]) + Number(w[4]) / 2f, 0f);
                wall.AddComponent<Collider2D>().size = new Vector2(Number(w[3]), Number(w[4]));
                return $"wall from ({w[1]}, {w[2]}) size {w[3]} x {w[4]}";
            case "wait":
                // Seconds become whole 60 Hz frames: "wait 0.5" runs 30 steps; zero or a negative
                // time runs none.
                int frames = (int)Math.Round(Number(w[1]) * 60f);
                for (int i = 0; i < frames; i++) Engine.Step(1f / 60f);
                return $"waited {w[1]} s, time {Time.time:0.###}";
            case "seed":
                // Seeding first makes later draws from UnityEngine.Random repeat from run to run.
                UnityEngine.Random.InitState(int.Parse(w[1]));
                return "seeded " + w[1];
            case "show":
                return Show(PlayerAt(w[1]));
            default:
                return "error: unknown command " + w[0];
        }
    }

    /// <summary>
    /// Writes everything on one line; F prints at most three decimals in the invariant culture,
    /// e.g. 0.33333 as "0.333" and 1.5 as "1.5".
    /// </summary>
    static string Show(Player p)
    {
        Gun gun = p.GetComponent<Holding>().holdable.GetComponent<Gun>();
        Block block = p.GetComponent<Block>();
        CharacterStatModifiers stats = p.GetComponent<CharacterStatModifiers>();
        string F(float v) => v.ToString("0.###", CultureInfo.InvariantCulture);
        return $"player {p.playerID} team {p.teamID}: position {p.transform.position}, velocity {p.GetComponent<Rigidbody2D>().velocity}, scale {p.transform.localScale}, "
            + $"health {F(p.data.health)}/{F(p.data.maxHealth)}, dead {p.data.dead}, damage {F(gun.damage)}, attackSpeed {F(gun.attackSpeed)}, projectileSpeed {F(gun.projectileSpeed)}, "
            + $"spread {F(gun.spread)}, reloadTimeAdd {F(gun.reloadTimeAdd)}, cdMultiplier {F(block.cdMultiplier)}, cdAdd {F(block.cdAdd)}, on cooldown {block.IsOnCD()}, "
            + $"movementSpeed {F(stats.movementSpeed)}, jump {F(stats.jump)}, stun left {F(p.GetComponent<StunHandler>().StunTimeLeft)}, cards [{string.Join(", ", p.data.currentCards.Select(c => c.cardName))}]";
    }
}
