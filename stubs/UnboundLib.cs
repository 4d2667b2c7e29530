// Stand-in for the card library UnboundLib: custom cards built into the game's card pool, and GetOrAddComponent.
using System.Linq;
using UnityEngine;

namespace UnboundLib
{
    public static class ExtensionMethods
    {
        public static T GetOrAddComponent<T>(this GameObject gameObject) where T : Component, new() => gameObject.GetComponent<T>() ?? gameObject.AddComponent<T>();
    }
}

namespace UnboundLib.Cards
{
    public abstract class CustomCard : MonoBehaviour
    {
        public virtual void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block) { }
        public virtual void OnAddCard(Player player, Gun gun, GunAmmo gunAmmo, CharacterData data, HealthHandler health, Gravity gravity, Block block, CharacterStatModifiers characterStats) { }
        public virtual void OnRemoveCard(Player player, Gun gun, GunAmmo gunAmmo, CharacterData data, HealthHandler health, Gravity gravity, Block block, CharacterStatModifiers characterStats) { }
        protected abstract string GetTitle();
        protected abstract string GetDescription();
        protected abstract GameObject GetCardArt();
        protected abstract CardInfo.Rarity GetRarity();
        protected abstract CardInfoStat[] GetStats();
        protected abstract CardThemeColor.CardThemeColorType GetTheme();
        public virtual string GetModName() => "Modded";

        /// <summary>Makes the card object, sets up its template, stores its texts on the CardInfo and puts it in the game's card pool.</summary>
        public static void BuildCard<T>() where T : CustomCard, new()
        {
            GameObject cardObject = new GameObject();
            CardInfo cardInfo = cardObject.AddComponent<CardInfo>();
            Gun gun = cardObject.AddComponent<Gun>();
            ApplyCardStats cardStats = cardObject.AddComponent<ApplyCardStats>();
            CharacterStatModifiers statModifiers = cardObject.AddComponent<CharacterStatModifiers>();
            Block block = cardObject.AddComponent<Block>();
            T card = cardObject.AddComponent<T>();
            card.SetupCard(cardInfo, gun, cardStats, statModifiers, block);
            // GetCardArt is never called in this stub, so the art is dropped, while UnboundLib's
            // BuildCard places the returned art on the card.
            cardInfo.cardName = card.GetTitle();
            cardInfo.cardDescription = card.GetDescription();
            cardInfo.rarity = card.GetRarity();
            cardInfo.colorTheme = card.GetTheme();
            cardInfo.cardStats = card.GetStats();
            cardInfo.modName = card.GetModName();
            CardChoice.instance.cards = CardChoice.instance.cards.Append(cardInfo).ToArray();
        }
    }
}
