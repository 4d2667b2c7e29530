using UnityEngine; 

namespace evdaRex
{
    /// <summary>
    /// There is one instance per player, shared by all Swap File copies. Copies only raise _stacks,
    /// which widens the swap radius.
    /// </summary>
    public class SwapFileHandler : MonoBehaviour
    {
        private Player _owner;           // Локальная переменная для хранения ссылки на игрока
        private Block _block;            // Локальная переменная для хранения ссылки на систему игровой блокировки урона
        private int _stacks = 0;         // Локальный счетчик стаков (копий карточки, чтобы увеличить радиус для свапа)

        // Метод инициализации данных
        public void Init(Player owner, Block block)
        {
            _owner = owner;              // инициализация игрока
            _block = block;              // инициализация системы блокировки
        }

        // Метод увеличения стака карточки
        public void AddStack()
        {
            // Subscribe only on the first copy, so OnBlock runs once per block however many copies
            // are held. Init has to set _block before this call.
            if (_stacks == 0)
            {
                if (_block != null) // Подписываемся на событие блокировки
                {
                    _block.BlockAction += OnBlock; // Подписка на событие блокировки атак
                }
            }
            _stacks++;
        }

        // Метод уменьшения стака карточки.
        public void RemoveStack()
        {
            _stacks--;
            // The count is clamped at zero so an extra removal can't push it negative. Removing a
            // handler that is not attached has no effect on a C# event.
            if (_stacks <= 0)
            {
                _stacks = 0;
                if (_block != null) // Отписываемся от события блокировки
                {
                    _block.BlockAction -= OnBlock; // Отписка
                }
            }
        }

        // Метод обработки события блокировки атаки
        private void OnBlock(BlockTrigger.BlockTriggerType trigger)
        {
            // Проверка на случай null игрока либо отсутствия стаков
            if (_owner == null || _stacks <= 0) return; 

            // Вычисляем радиус поиска цели по формуле "10м + 5м за каждый стак"
            float searchRadius = 10f + (5f * _stacks);

            Player closestEnemy = null;                     // Ближайший враг
            // The search radius doubles as the best distance so far, so farther players never
            // replace it. With <=, an enemy exactly at the radius qualifies, and on a tie the
            // later player in the list wins.
            float closestDistance = searchRadius;           // Дистанция до врага

            // Перебираем всех существующих игроков на карте
            foreach (Player player in PlayerManager.instance.players)
            {
                // Пропускаем если: объект null, это владелец карточки, союзник либо игрок мертв
                if (player == null || player == _owner || player.teamID == _owner.teamID || player.data == null || player.data.dead)
                {
                    continue;
                }
                // Вычисляем дистанцию от игрока владельца до (врага)
                float distance = Vector3.Distance(_owner.transform.position, player.transform.position);
                
                // Если дистанция до врага больше расстояния поиска - пропускаем. Если нет - обновляем значения
                if (distance <= closestDistance)
                {
                    closestDistance = distance;         // Запоминаем минимальную дистанцию
                    closestEnemy = player;              // Определяем данного врага как ближайшего
                }
            }

            // Проверяем что ближайший враг точно определен
            if (closestEnemy != null)
            {
                // Меняем местами позиции в мире
                Vector3 ownerPos = _owner.transform.position;
                Vector3 enemyPos = closestEnemy.transform.position;
                
                // Both positions were read above before either is written. Otherwise the second
                // assignment would copy the already moved value.
                _owner.transform.position = enemyPos;
                closestEnemy.transform.position = ownerPos;

                // Меняем местами скорости (Rigidbody2D)
                Rigidbody2D ownerRb = _owner.GetComponent<Rigidbody2D>();
                Rigidbody2D enemyRb = closestEnemy.GetComponent<Rigidbody2D>();

                // If either player lacks a Rigidbody2D, positions are still swapped but velocities
                // stay as they were.
                if (ownerRb != null && enemyRb != null)
                {
                    Vector2 tempVelocity = ownerRb.velocity;
                    ownerRb.velocity = enemyRb.velocity;
                    enemyRb.velocity = tempVelocity;
                }
            }
        }

        // Метод отписывания от событий при уничтожении скрипта
        private void OnDestroy()
        {
            // Stops Block from calling into a destroyed component.
            if (_block != null)
            {
                _block.BlockAction -= OnBlock;
            }
        }
    }
}
