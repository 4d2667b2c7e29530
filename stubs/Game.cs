// Stand-in for the host game's own classes (Rounds.exe): players with their gun, block and stats, cards, picks and the card offer.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnboundLib.Cards;
using UnityEngine;

public class Player : Component
{
    public int playerID;
    public int teamID;
    public CharacterData data;
}

public class PlayerManager : Component
{
    public static PlayerManager instance;
    public List<Player> players = new List<Player>();

    private void Awake() => instance = this;

    /// <summary>Spawns a player as the game does: its components, and a held gun.</summary>
    public Player CreatePlayer(int teamID)
    {
        GameObject body = new GameObject();
        Player player = body.AddComponent<Player>();
        player.playerID = players.Count;
        player.teamID = teamID;
        player.data = body.AddComponent<CharacterData>();
        body.AddComponent<HealthHandler>();
        body.AddComponent<Block>();
        body.AddComponent<GunAmmo>();
        body.AddComponent<Gravity>();
        body.AddComponent<StunHandler>();
        body.AddComponent<CharacterStatModifiers>();
        body.AddComponent<Rigidbody2D>();
        GameObject held = new GameObject();
        held.AddComponent<Gun>();
        body.AddComponent<Holding>().holdable = held.AddComponent<Holdable>();
        players.Add(player);
        return player;
    }
}

public class CharacterData : Component
{
    public bool dead;
    public float health = 100f;
    public float maxHealth = 100f;
    public Vector2 aimDirection;
    public List<CardInfo> currentCards = new List<CardInfo>();
}

public class HealthHandler : Component
{
    public void Heal(float healAmount)
    {
        CharacterData data = GetComponent<CharacterData>();
        data.health = Mathf.Min(data.maxHealth, data.health + healAmount);
    }
}

public class BlockTrigger
{
    public enum BlockTriggerType { Default }
}

public class Block : Component
{
    public float cooldown = 4f;
    public float cdMultiplier = 1f;
    public float cdAdd;
    public Action<BlockTrigger.BlockTriggerType> BlockAction;
    public Action<GameObject, Vector3, Vector3> BlockProjectileAction;
    float lastBlockTime = float.NegativeInfinity;

    public float Cooldown() => (cooldown + cdAdd) * cdMultiplier;

    public bool IsOnCD() => Time.time < lastBlockTime + Cooldown();

    public void RPCA_DoBlock(bool firstBlock, bool dontSetCD, BlockTrigger.BlockTriggerType triggerType, Vector3 useBlockPos, bool onlyBlockEffects)
    {
        if (!dontSetCD) lastBlockTime = Time.time;
        BlockAction?.Invoke(triggerType);
    }
}

public class Gun : Component
{
    public float damage = 1f;
    public float attackSpeed = 1f;
    public float projectileSpeed = 1f;
    public float spread;
    public float reloadTimeAdd;
    public Action<GameObject> ShootPojectileAction;
}

public class GunAmmo : Component { }

public class Gravity : Component { }

public class Holdable : Component { }

public class Holding : Component
{
    public Holdable holdable;
}

public class StunHandler : Component
{
    float stunnedUntil;

    public void AddStun(float duration) => stunnedUntil = Mathf.Max(stunnedUntil, Time.time + duration);

    public float StunTimeLeft => Mathf.Max(0f, stunnedUntil - Time.time);
}

public class CharacterStatModifiers : Component
{
    public float movementSpeed = 1f;
    public float jump = 1f;
}

public class CardInfo : Component
{
    public enum Rarity { Common, Uncommon, Rare }
    public string cardName;
    public string cardDescription;
    public Rarity rarity;
    public CardThemeColor.CardThemeColorType colorTheme;
    public CardInfoStat[] cardStats;
    public string modName;
}

public class CardInfoStat
{
    public enum SimpleAmount { notAssigned }
    public bool positive;
    public string stat;
    public string amount;
    public SimpleAmount simepleAmount;
}

public class CardThemeColor
{
    public enum CardThemeColorType { DestructiveRed, FirepowerYellow, ColdBlue, EvilPurple, MagicPink }
}

/// <summary>
/// A pick: the card's template (its Gun, Block and CharacterStatModifiers) goes onto the player's,
/// multipliers multiplied and additive values added; removal undoes it.
/// </summary>
public class ApplyCardStats : Component
{
    public void Pick(Player player) => Apply(player, true);

    public void Remove(Player player) => Apply(player, false);

    static float Scale(float value, float factor, bool add) => add ? value * factor : value / factor;

    void Apply(Player player, bool add)
    {
        Gun template = GetComponent<Gun>(), gun = player.GetComponent<Holding>().holdable.GetComponent<Gun>();
        Block templateBlock = GetComponent<Block>(), block = player.GetComponent<Block>();
        CharacterStatModifiers templateStats = GetComponent<CharacterStatModifiers>(), stats = player.GetComponent<CharacterStatModifiers>();
        float sign = add ? 1f : -1f;
        gun.damage = Scale(gun.damage, template.damage, add);
        gun.attackSpeed = Scale(gun.attackSpeed, template.attackSpeed, add);
        gun.projectileSpeed = Scale(gun.projectileSpeed, template.projectileSpeed, add);
        gun.spread += sign * template.spread;
        gun.reloadTimeAdd += sign * template.reloadTimeAdd;
        block.cdMultiplier = Scale(block.cdMultiplier, templateBlock.cdMultiplier, add);
        block.cdAdd += sign * templateBlock.cdAdd;
        stats.movementSpeed = Scale(stats.movementSpeed, templateStats.movementSpeed, add);
        stats.jump = Scale(stats.jump, templateStats.jump, add);

        CustomCard card = GetComponent<CustomCard>();
        GunAmmo gunAmmo = player.GetComponent<GunAmmo>();
        HealthHandler health = player.GetComponent<HealthHandler>();
        Gravity gravity = player.GetComponent<Gravity>();
        if (add)
        {
            player.data.currentCards.Add(GetComponent<CardInfo>());
            card.OnAddCard(player, gun, gunAmmo, player.data, health, gravity, block, stats);
        }
        else
        {
            player.data.currentCards.Remove(GetComponent<CardInfo>());
            card.OnRemoveCard(player, gun, gunAmmo, player.data, health, gravity, block, stats);
        }
    }
}

/// <summary>The card offer. The three methods Harmony patches are kept from inlining.</summary>
public class CardChoice : Component
{
    public static CardChoice instance;
    public int pickrID = -1;
    public CardInfo[] cards = new CardInfo[0];

    private void Awake() => instance = this;

    /// <summary>Spawns a hand of cards for the picker, as the game does at each pick.</summary>
    public List<GameObject> SpawnHand(int pickerID, int count)
    {
        pickrID = pickerID;
        List<GameObject> hand = new List<GameObject>();
        for (int i = 0; i < count; i++) hand.Add(SpawnUniqueCard(new Vector3(i, 0f, 0f), Quaternion.identity));
        return hand;
    }

    /// <summary>
    /// This stub never checks the hand for repeats, while the game's SpawnUniqueCard draws again
    /// when a card is already in the hand.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public GameObject SpawnUniqueCard(Vector3 pos, Quaternion rot) => Spawn(GetRandomCard(), pos, rot);

    /// <summary>
    /// This stub picks uniformly, while the game weights its draw by each card's rarity.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public GameObject GetRandomCard() => cards[UnityEngine.Random.Range(0, cards.Length)].gameObject;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public GameObject Spawn(GameObject objToSpawn, Vector3 pos, Quaternion rot) => UnityEngine.Object.Instantiate(objToSpawn, pos, rot);
}
