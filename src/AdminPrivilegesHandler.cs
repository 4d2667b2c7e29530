using System.Collections;
using UnityEngine; 

namespace evdaRex
{
    // Класс отвечает за логику отслеживания здоровья и активации баффов
    public class AdminPrivilegesHandler : MonoBehaviour
    {
        private CharacterData _data;           // Ссылка на данные игрока (текущее HP, флаг смерти)
        private HealthHandler _health;         // Ссылка на систему хилов (для применения лечения)
        private Gun _gun;                      // Ссылка на оружие
        private Block _block;                  // Ссылка на блок
        private int _stacks = 0;               // Счетчик приобретенных карточек (для вычислений при наличии в колоде двойных копий карточки)
        /// <summary>
        /// This is the Time.time before which Update will not fire again. Starting at 0 lets the
        /// first trigger happen at once.
        /// </summary>
        private float _nextAvailableTime = 0f; // Время, когда способность снова станет доступна
        private bool _burstActive = false;     // Set while the burst's halving is applied

        // Метод инициализации компонентов
        public void Init(CharacterData data, HealthHandler health, Gun gun, Block block)
        {
            _data = data;           // Данные игрока
            _health = health;       // Данные о здоровье
            _gun = gun;             // Данные об оружии
            _block = block;         // Данные о блоке
        }

        // Инкремент счетчика приобретенных карт
        public void AddStack()
        {
            _stacks++;
        }

        // Декремент счетчика приобретенных карт
        public void RemoveStack()
        {
            _stacks = Mathf.Max(0, _stacks - 1);
        }

        // Игровой цикл. Выполняется каждый кадр
        private void Update()
        {
            // Проверка от ошибок при отсутствии стаков или компонентов
            if (_stacks <= 0 || _data == null || _health == null || _data.dead) return;

            // Проверка на наличие кулдауна 
            if (Time.time < _nextAvailableTime) return;

            // Логика срабатывания "UAC Override": Порог активации 20% от ХП
            if (_data.health > 0f && _data.health <= _data.maxHealth * 0.2f)
            {
                // КУЛДАУН: Базовый кулдаун 15 сек (минимум 6 сек при скейлинге)
                float baseCd = Mathf.Max(6f, 15f - (3f * (_stacks - 1)));
                // Cooldown by copy count: 1 gives 15s, 2 gives 12s, 3 gives 9s, and 4 or more give
                // 6s. It is set before the effects, so if the heal leaves HP still under 20%, the
                // next frame does not trigger again.
                _nextAvailableTime = Time.time + baseCd;

                // 1. ЭФФЕКТ: Восстановление HP (Эффективность +35% от Max HP)
                _health.Heal(_data.maxHealth * 0.35f);

                // 2. ЭФФЕКТ: Мгновенное срабатывание "Block" (Срабатывает без задержки)
                if (_block != null)
                {
                    // Without a Block the heal and the burst still apply.
                    _block.RPCA_DoBlock(true, false, BlockTrigger.BlockTriggerType.Default, Vector3.zero, false);
                }

                // 3. ЭФФЕКТ: Удвоение скорости атаки на время баффа
                StartCoroutine(AdminBurstRoutine());
            }
        }

        // Корутина временного ускорения атаки
        private IEnumerator AdminBurstRoutine()
        {
            // Временный бафф скорострельности
            if (_gun == null) yield break;
            // Halving attackSpeed is what the card text calls doubling fire rate.
            _gun.attackSpeed *= 0.5f;
            _burstActive = true;

            // Ждем 2.5 секунды (длительность баффа)
            yield return new WaitForSeconds(2.5f);

            // Сбрасываем бафф
            if (_gun != null) 
            {
                // Dividing by the same factor undoes only this burst and keeps any attackSpeed
                // changes made in the meantime. Bursts can't overlap, because the cooldown is at
                // least 6s against a 2.5s burst.
                _gun.attackSpeed /= 0.5f;
            }
            _burstActive = false;
        }

        // Death or deactivation stops the coroutine before its restore, so the burst is undone here.
        private void OnDisable()
        {
            if (_burstActive && _gun != null) _gun.attackSpeed /= 0.5f;
            _burstActive = false;
        }
    }
}
