/*
 * Registers the mod's cards when the plugin starts, and limits which cards a player can be offered
 * based on the cards they already hold. Awake applies the assembly's Harmony patches, including
 * the postfix on CardChoice.SpawnUniqueCard below. Start builds each card through UnboundLib and
 * then fills PersonalCardFilter's static name table with lock/unlock pairs. Each time a card is
 * spawned for a pick, the postfix checks that table against the picking player's current cards. If
 * the spawned card is locked, the postfix rerolls from the choice pool, up to 200 times, and swaps
 * the object for a permitted card.
 */
using BepInEx; // Библиотека для работы с модами (BepInEx)
using BepInEx.Configuration;
using HarmonyLib; // Библиотека Harmony, используемая для динамического изменения нативного кода игры
using UnityEngine;  // Подключаем стандартный игровой движок Unity для работы с графикой и объектами
using System;
using System.Collections.Generic;
using System.Linq;
using UnboundLib.Cards; // Подключение библиотеки для работы с кастомными карточками

namespace evdaRex // Пространство имен нашего мода. Оно предотвращает конфликты имен классов с другими модами или самой игрой
{
    // Указываем зависимость мода. Наш мод корректно активируется, только при загруженном моде UnboundLib
    [BepInDependency("com.willis.rounds.unbound")]
    // Атрибут, указывающий BepInEx считать данный класс модом. Указываем уникальный ID, читаемое имя и версию
    [BepInPlugin("com.garvovel.evdarex", "PC Mod", "1.0.0")]
    // Принудительно запускаем мод только для исполняемого файла игры (Rounds.exe)
    [BepInProcess("Rounds.exe")]
    public class evdarex : BaseUnityPlugin // BaseUnityPlugin — это главный класс в BepInEx, который позволяет моду встраиваться в цикл игры Unity
    {
        // Метод Awake вызывается один раз при первом запуске игры (до отрисовки главного меню)
        private void Awake()
        {
            // A patching failure is caught and only logged, so the plugin stays alive and Start
            // still registers the cards.
            try
            {
                // Создаем экземпляр Harmony с уникальным ID нашего мода
                var harmony = new Harmony("com.garvovel.evdarex");
                
                // Автоматически применяем все Harmony-патчи сборки
                harmony.PatchAll();
            }
            catch (Exception e)
            {
                Logger.LogError($"Ошибка при применении Harmony-патчей: {e}");
            }
        }

        // Метод Start вызывается непосредственно перед первым апдейтом игрового кадра
        private void Start()
        {
            // ИНИЦИАЛИЗАЦИЯ: Регистрируем карточки через UnboundLib
            CustomCard.BuildCard<DoubleBootCard>();
            CustomCard.BuildCard<OverclockCard>();
            CustomCard.BuildCard<BsodCard>();
            CustomCard.BuildCard<DdosCard>();
            CustomCard.BuildCard<AltF4Card>();
            CustomCard.BuildCard<FirewallCard>();
            CustomCard.BuildCard<SsdUpgradeCard>();
            CustomCard.BuildCard<FiberOpticCard>();
            CustomCard.BuildCard<RamExpansionCard>();
            CustomCard.BuildCard<LiquidCoolingCard>();
            CustomCard.BuildCard<FullStackCard>();
            CustomCard.BuildCard<NotFound404Card>();
            CustomCard.BuildCard<MainframeCard>();
            CustomCard.BuildCard<ZipBombCard>();
            CustomCard.BuildCard<AntiVirusCard>();
            CustomCard.BuildCard<OpenSourceCard>();
            CustomCard.BuildCard<CheatEngineCard>();
            CustomCard.BuildCard<SteamCard>();
            CustomCard.BuildCard<DiscordCard>();
            CustomCard.BuildCard<AndroidCard>();
            CustomCard.BuildCard<WindowsXpCard>();
            CustomCard.BuildCard<WindowsVistaCard>();
            CustomCard.BuildCard<Windows11Card>();
            CustomCard.BuildCard<UbuntuCard>();
            CustomCard.BuildCard<ArchLinuxCard>();
            CustomCard.BuildCard<KaliLinuxCard>();
            CustomCard.BuildCard<CopyPasteCard>();
            CustomCard.BuildCard<PrintScreenCard>();
            CustomCard.BuildCard<CtrlZCard>();
            CustomCard.BuildCard<AltTabCard>();
            CustomCard.BuildCard<WinLockCard>();
            CustomCard.BuildCard<CapsLockCard>();
            CustomCard.BuildCard<F5RefreshCard>();
            CustomCard.BuildCard<DarkModeCard>();
            CustomCard.BuildCard<RgbBacklightCard>();
            CustomCard.BuildCard<HddDefragCard>();
            CustomCard.BuildCard<BluetoothCard>();
            CustomCard.BuildCard<AirplaneModeCard>();
            CustomCard.BuildCard<AimbotCfgCard>();
            CustomCard.BuildCard<NoClipPacketCard>();
            CustomCard.BuildCard<ThrottlingCard>();
            CustomCard.BuildCard<LanCableCard>();
            CustomCard.BuildCard<ForceFeedbackCard>();
            CustomCard.BuildCard<SurgeProtectorCard>();
            CustomCard.BuildCard<CloudStorageCard>();
            CustomCard.BuildCard<FullTowerCard>();
            CustomCard.BuildCard<LiquidNitrogenCard>();
            CustomCard.BuildCard<DataScraperCard>();
            CustomCard.BuildCard<HighDpiCard>();
            CustomCard.BuildCard<FastBootCard>();
            CustomCard.BuildCard<MiniItxCard>();
            CustomCard.BuildCard<SystemRestoreCard>();
            CustomCard.BuildCard<DdosReflectorCard>();
            CustomCard.BuildCard<VpnTunnelCard>();
            CustomCard.BuildCard<PacketSnifferCard>();
            CustomCard.BuildCard<PingSpikeCard>();
            CustomCard.BuildCard<PopUpAdsCard>();
            CustomCard.BuildCard<KeyloggerCard>();
            CustomCard.BuildCard<RansomwareCard>();
            CustomCard.BuildCard<BloatwareCard>();
            CustomCard.BuildCard<AdwareCard>();
            CustomCard.BuildCard<DdosFirewallCard>();
            CustomCard.BuildCard<BandwidthCapCard>();
            // These two cards do their work through handler components they attach to the player
            // in OnAddCard. Building them here only makes them available as cards.
            CustomCard.BuildCard<SwapFileCard>(); // Регистрация Swap File Card
            CustomCard.BuildCard<AdminPrivilegesCard>(); // Регистрация Run as Admin Card

            // Регистрация карточек, связанных требованиями ниже
            CustomCard.BuildCard<ExeNotRespondingCard>();
            CustomCard.BuildCard<SpamClickerCard>();
            CustomCard.BuildCard<IosCard>();
            CustomCard.BuildCard<ItunesCard>();
            CustomCard.BuildCard<GreenSteamCard>();
            CustomCard.BuildCard<PirateFlagCard>();
            CustomCard.BuildCard<ValidCrackCard>();
            CustomCard.BuildCard<VirusCrackCard>();
            CustomCard.BuildCard<XatabRepackCard>();
            CustomCard.BuildCard<FitGirlRepackCard>();
            CustomCard.BuildCard<DodiRepackCard>();
            CustomCard.BuildCard<ModManagerCard>();
            CustomCard.BuildCard<OptiFineCard>();
            CustomCard.BuildCard<ShaderPackCard>();
            CustomCard.BuildCard<ThomasTankModCard>();
            CustomCard.BuildCard<ModConflictCard>();

            // Each call locks the first name behind the second: the first card passes the filter
            // only for a player who already holds a card named like the second. The names must
            // match each card's cardName, ignoring case. Pirate Flag is itself locked behind Green
            // Steam, so Game_Crack.exe and the three repacks form a two-step chain: Green Steam,
            // then Pirate Flag, then any of them.
            PersonalCardFilter.AddRequirementByName("150x Program.exe", "Exe Not Responding");
            PersonalCardFilter.AddRequirementByName("iTunes", "iOS");
            PersonalCardFilter.AddRequirementByName("Pirate Flag", "Green Steam");
            PersonalCardFilter.AddRequirementByName("Game_Crack.exe", "Pirate Flag");
            PersonalCardFilter.AddRequirementByName("Repack by xatab", "Pirate Flag");
            PersonalCardFilter.AddRequirementByName("FitGirl Repack", "Pirate Flag");
            PersonalCardFilter.AddRequirementByName("DODI Repack", "Pirate Flag");
            PersonalCardFilter.AddRequirementByName("OptiFine", "Mod Manager");
            PersonalCardFilter.AddRequirementByName("RTX Shaders", "Mod Manager");
            PersonalCardFilter.AddRequirementByName("Thomas Tank Mod", "Mod Manager");
            PersonalCardFilter.AddRequirementByName("Mod Conflict", "Mod Manager"); 

        }
    }

    /// <summary>
    /// Holds a shared static map from a locked card's name to the names of the cards that unlock
    /// it. Any one listed card is enough to unlock it.
    /// </summary>
    public static class PersonalCardFilter
    {
        /// <summary>
        /// OrdinalIgnoreCase makes "optifine" and "OptiFine" the same key, and CanPlayerGetCard
        /// compares owned card names the same way.
        /// </summary>
        private static readonly Dictionary<string, List<string>> NameRequirements = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);

        public static void AddRequirement(CardInfo lockedCard, CardInfo requiredCard)
        {
            // Null cards are ignored. The pair is stored by cardName, so different CardInfo
            // objects that share a name share one entry.
            if (lockedCard == null || requiredCard == null) return;
            AddRequirementByName(lockedCard.cardName, requiredCard.cardName);
        }

        public static void AddRequirementByName(string lockedCardName, string requiredCardName)
        {
            // Null or empty names are skipped. A list is created the first time a name is locked,
            // and a required name is never added twice, so repeating a registration leaves the
            // table unchanged.
            if (string.IsNullOrEmpty(lockedCardName) || string.IsNullOrEmpty(requiredCardName)) return;
            if (!NameRequirements.ContainsKey(lockedCardName)) NameRequirements[lockedCardName] = new List<string>();
            if (!NameRequirements[lockedCardName].Contains(requiredCardName)) NameRequirements[lockedCardName].Add(requiredCardName);
        }

        public static bool CanPlayerGetCard(Player player, CardInfo card)
        {
            if (card == null) return true;
            // A null card, a name with no entry, or an empty list all mean the card is
            // unrestricted and allowed.
            if (!NameRequirements.TryGetValue(card.cardName, out var requiredNames) || requiredNames.Count == 0) return true;
            // For a locked card, a missing player, player data or card list counts as not owning
            // the requirement, so the card is refused.
            if (player == null || player.data == null || player.data.currentCards == null) return false;

            // Requirements are OR-ed: the card passes when any owned card's name equals any listed
            // name, ignoring case. Example: with "OptiFine" needing "Mod Manager", a player
            // holding a card named "mod manager" passes.
            return requiredNames.Any(reqName => 
                player.data.currentCards.Any(owned => owned != null && owned.cardName.Equals(reqName, StringComparison.OrdinalIgnoreCase))
            );
        }
    }

    /// <summary>
    /// Targets the game's method by its string name. The postfix runs after a card object has been
    /// spawned and can replace it through the ref result.
    /// </summary>
    [HarmonyPatch(typeof(CardChoice), "SpawnUniqueCard")]
    public static class CardChoice_SpawnUniqueCard_Patch
    {
        static void Postfix(CardChoice __instance, ref GameObject __result)
        {
            // If nothing was spawned, or there is no choice instance, the result is left
            // untouched.
            if (__result == null || __instance == null) return;

            // The picking player is found by matching playerID to the choice's pickrID. If no
            // player matches, the spawned card is kept without any filtering.
            Player pickrPlayer = PlayerManager.instance.players.FirstOrDefault(p => p.playerID == __instance.pickrID);
            if (pickrPlayer == null) return;

            CardInfo card = __result.GetComponent<CardInfo>();
            if (card == null) return;

            // Permitted cards return here unchanged, so everything below runs only for a locked
            // card.
            if (PersonalCardFilter.CanPlayerGetCard(pickrPlayer, card)) return;

            // Replacements are drawn from the choice's own card pool. A null or empty pool leaves
            // the locked card in place.
            CardInfo[] pool = __instance.cards;
            if (pool == null || pool.Length == 0) return;

            // Makes up to 200 independent random draws, and repeats are possible. If every draw is
            // also locked, the original locked card is kept. Example: if 60 of 80 pool cards pass,
            // each draw passes with chance 0.75.
            for (int i = 0; i < 200; i++)
            {
                CardInfo rolled = pool[UnityEngine.Random.Range(0, pool.Length)];
                if (rolled != null && PersonalCardFilter.CanPlayerGetCard(pickrPlayer, rolled))
                {
                    // The replacement takes the old card's position and rotation so it appears in
                    // the same slot. Destroy takes effect at the end of the frame, and assigning
                    // __result hands the new instance back to the caller in place of the destroyed
                    // one.
                    Vector3 pos = __result.transform.position;
                    Quaternion rot = __result.transform.rotation;
                    UnityEngine.Object.Destroy(__result);
                    __result = UnityEngine.Object.Instantiate(rolled.gameObject, pos, rot);
                    return;
                }
            }
        }
    }
}
