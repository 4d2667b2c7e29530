using UnboundLib;
using UnboundLib.Cards;
using UnityEngine; 

namespace evdaRex
{
    // Карточка Run as Admin. Наследуется от базового класса CustomCard
    public class AdminPrivilegesCard : CustomCard 
    {
        // Метод настройки статистики карточки. Вызывается при создании карты. 
        public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
            // Множитель урона: gun.damage = 1.15f (+15% урона)
            gun.damage = 1.15f;
        }

        // Метод, выполняющийся при подборе карточки. 
        public override void OnAddCard(Player player, Gun gun, GunAmmo gunAmmo, CharacterData data, HealthHandler health, Gravity gravity, Block block, CharacterStatModifiers characterStats)
        {
            // Добавляем обработчик логики "AdminPrivilegesHandler" к игровому объекту игрока (такой вариант позволяет суммировать эффекты при подборе нескольких карт)
            AdminPrivilegesHandler handler = player.gameObject.GetOrAddComponent<AdminPrivilegesHandler>();
            
            // 1. Отдаем логике все необходимые компоненты для применения скрипта
            handler.Init(data, health, gun, block);
            
            // 2. Увеличиваем стаки (логическое хранилище для суммирования эффектов при подборе нескольких копий карт)
            handler.AddStack();
        }

        // Метод, выполняющийся при удалении карточки. 
        public override void OnRemoveCard(Player player, Gun gun, GunAmmo gunAmmo, CharacterData data, HealthHandler health, Gravity gravity, Block block, CharacterStatModifiers characterStats)
        {
            // Получаем доступ к обработчику логики у игрока
            AdminPrivilegesHandler handler = player.GetComponent<AdminPrivilegesHandler>();
            
            // Если обработчик существует - уменьшаем стаки
            if (handler != null)
            {
                // The handler is never removed. RemoveStack clamps at zero, and Update does
                // nothing while the count is zero.
                handler.RemoveStack();
            }
        }

        // Метод возвращает название карточки
        protected override string GetTitle()
        {
            return "Run as Admin";
        }

        // Метод возвращает подробное описание карты. Возможно построчное и с тегами.
        protected override string GetDescription()
        {
            // The figures match a single copy in the handler: it triggers at or below 20% of max
            // HP, heals 35% of max HP, bursts for 2.5s and has a 15s cooldown. Each extra copy
            // shortens the cooldown by 3s, down to 6s, which this text leaves out.
            return "When dropping below 20% HP, grants UAC Override: heals +35% HP, triggers Block, and doubles Attack Speed for 2.5s (15s CD).";
        }

        // Метод возвращает изображение карточки. Возвращаем null (изображения нет)
        protected override GameObject GetCardArt()
        {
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
            // Display only. "+15%" corresponds to gun.damage = 1.15 set in SetupCard. The second
            // entry describes the handler's heal and the halving of attackSpeed.
            return new CardInfoStat[]
            {
                new CardInfoStat
                {
                    positive = true,                     // positive: true - из плюса (✅), false - из минуса (❌)
                    stat = "Damage",                     // stat: Заголовок параметра
                    amount = "+15%",                     // amount: Значение с единицами измерения
                    simepleAmount = CardInfoStat.SimpleAmount.notAssigned // simepleAmount: Тип значения
                },
                new CardInfoStat
                {
                    positive = true,                     // positive: true - из плюса (✅), false - из минуса (❌)
                    stat = "Low HP Override",            // stat: Заголовок параметра
                    amount = "+35% Heal & +100% Fire Rate", // amount: Значение с единицами измерения
                    simepleAmount = CardInfoStat.SimpleAmount.notAssigned // simepleAmount: Тип значения
                }
            };
        }

        // Метод возвращает тему карточки, ее текст и цвет обводки
        protected override CardThemeColor.CardThemeColorType GetTheme()
        {
            return CardThemeColor.CardThemeColorType.FirepowerYellow;
        }

        // Метод возвращает название мода, которому принадлежит карточка
        public override string GetModName()
        {
            return "PC Mod"; 
        }
    }
}
