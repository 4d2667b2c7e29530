using System;
using UnboundLib;
using UnboundLib.Cards;
using UnityEngine; 

namespace evdaRex
{
    // Карточка Swap File. Наследуется от базового класса CustomCard
    public class SwapFileCard : CustomCard 
    {
        // Метод настройки статистики карточки. Вызывается при создании карты. 
        // cardStats - базовые параметры карты, gun - настройки оружия, statModifiers - передвижение и хп игрока, block - системы блокировки
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // Увеличиваем время перезарядки блокирования (cdAdd) на 0.4 секунды
            block.cdAdd += 0.4f;
        }

        // Метод, выполняющийся при подборе карточки. 
        public override void OnAddCard(Player player, Gun gun, GunAmmo gunAmmo, CharacterData data, HealthHandler health, Gravity gravity, Block block, CharacterStatModifiers characterStats)
        {
            // Добавляем обработчик логики "SwapFileHandler" к игровому объекту игрока (такой вариант позволяет суммировать эффекты при подборе нескольких карт)
            SwapFileHandler handler = player.gameObject.GetOrAddComponent<SwapFileHandler>();
            
            // 1. Передаем игрока и систему блокировок в логику
            handler.Init(player, block);
            
            // 2. Увеличиваем значение бонуса (счетчик стаков)
            handler.AddStack();
        }

        // Метод, выполняющийся при удалении карточки. 
        public override void OnRemoveCard(Player player, Gun gun, GunAmmo gunAmmo, CharacterData data, HealthHandler health, Gravity gravity, Block block, CharacterStatModifiers characterStats)
        {
            // Получаем доступ к обработчику логики у игрока
            SwapFileHandler handler = player.GetComponent<SwapFileHandler>();
            
            // Если обработчик существует - уменьшаем счетчик бонуса
            if (handler != null)
            {
                // The handler stays on the player after the last copy is removed. RemoveStack only
                // lowers the count and unsubscribes at zero, so a later pickup subscribes again
                // through AddStack.
                handler.RemoveStack();
            }
        }

        // Метод возвращает название карточки
        protected override string GetTitle()
        {
            return "Swap File";
        }

        // Метод возвращает подробное описание карты. Возможно построчное и с тегами.
        protected override string GetDescription()
        {
            // The range is not fixed. It grows with the number of copies held; see the Swap Range
            // entry in GetStats.
            return "On Block: swaps positions and momentum with the nearest enemy within range.";
        }

        // Метод возвращает изображение карточки. Возвращаем null (изображения нет)
        protected override GameObject GetCardArt()
        {
            // No art is supplied, so the card is shown without an image.
            return null;
        }

        // Metod vozvrashhaet redkost kartochki. (0 = Common(Serebro), 1 = Uncommon(Zoloto), 2 = Rare(Almaz))
        protected override CardInfo.Rarity GetRarity()
        {
            return CardInfo.Rarity.Rare;
        }

        // Метод возвращает массив статистики для всплывающей подсказки.
        protected override CardInfoStat[] GetStats()
        {
            // These entries are tooltip text only and no code reads them. The swap radius in the
            // handler is 10 + 5 × copies: one copy gives 15m, and each further copy adds 5m (three
            // copies reach 25m). "+0.4s" is the block.cdAdd set in SetupCard.
            return new CardInfoStat[]
            {
                new CardInfoStat
                {
                    // positive only picks the plus or minus styling. The cooldown entry below is
                    // false because it is a penalty.
                    positive = true,                      // positive: true - из плюса (✅), false - из минуса (❌)
                    stat = "On Block",                    // stat: Заголовок параметра
                    amount = "Position Swap",             // amount: Значение с единицами измерения
                    simepleAmount = CardInfoStat.SimpleAmount.notAssigned // simepleAmount: Тип значения
                },
                new CardInfoStat
                {
                    positive = true,                      // positive: true - из плюса (✅), false - из минуса (❌)
                    stat = "Swap Range",                  // stat: Заголовок параметра
                    amount = "+5m (Base 15m)",            // amount: Значение с единицами измерения
                    simepleAmount = CardInfoStat.SimpleAmount.notAssigned          // simepleAmount: Тип значения
                },
                new CardInfoStat
                {
                    positive = false,                     // positive: true - из плюса (✅), false - из минуса (❌)
                    stat = "Block Cooldown",              // stat: Заголовок параметра
                    amount = "+0.4s",                     // amount: Значение с единицами измерения
                    simepleAmount = CardInfoStat.SimpleAmount.notAssigned          // simepleAmount: Тип значения
                }
            };
        }

        // Метод возвращает тему карточки, ее текст и цвет обводки
        protected override CardThemeColor.CardThemeColorType GetTheme()
        {
            return CardThemeColor.CardThemeColorType.MagicPink;
        }

        // Метод возвращает название мода, которому принадлежит карточка
        public override string GetModName()
        {
            return "PC Mod"; 
        }
    }
}
