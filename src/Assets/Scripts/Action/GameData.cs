using UnityEngine.UI;
using UnityEngine;

/// <summary>
/// Даные игры
/// </summary>
public class GameData : MonoBehaviour
{
    public static AudioSource enemy4AttackSound;
    public static AudioSource enemy5AttackSound;
    public static AudioSource enemy6AttackSound;
    public static AudioSource enemy7AttackSound;
    public static AudioSource enemy8AttackSound;

    public static int money; //Заработанные за сессию
    public static int scored; //Заработанные за сессию очки
    public static int killed; //Убитых за сессию
    public static bool isLose; //Проиграл ли
    public static CurrentScene currentScene; //Сцена

    public static float _maxHP; //Максимальное здоровье
    public static float _currentHP; //Текущее здоровье
    public static float _maxChakra; //Максимальная чакра
    public static float _currentChakra; //Текущая чакра
    public float _restore; //Скорость регенерации здоровья и чакры

    public Image imageLives; //Изображение шкалы здоровья
    public Image imageChakra; //Изображение шкалы чакры
    public Text textScored; //Тест для вывода очков (начальный экран)
    public Text textScored2; //Тест для вывода очков (конечный экран)
    public Text textKilled; //Тест для вывода убитых (конечный экран)
    public Text textRecord; //Тест для вывода рекорда (конечный экран)
    public Text textMoney; //Текст для вывода заработанных монет
    public Text textLives; //Текст для вывода текущего здоровья
    public Text textChakra; //Текст для вывода текущей чакры
    public Menu menu; //Скрипт меню
    public GameObject worldShifter; //Позиция мира
    public GameObject canvasLoose; //Канвас при проигрыше
    public CharacterController[] cc; //Скрипт всех перонажей


    /// <summary>
    /// Выполняется при запуске программы
    /// </summary>
    void Awake()
    {
        // Static fields keep their values across scene loads, so the session counters are reset
        // here.
        money = 0;
        scored = 0;
        killed = 0;
        isLose = false;
        //Звуки
        enemy4AttackSound = GameObject.FindWithTag("Enemy4AttackSound").GetComponent<AudioSource>();
        enemy5AttackSound = GameObject.FindWithTag("Enemy5AttackSound").GetComponent<AudioSource>();
        enemy6AttackSound = GameObject.FindWithTag("Enemy6AttackSound").GetComponent<AudioSource>();        
        enemy7AttackSound = GameObject.FindWithTag("Enemy7AttackSound").GetComponent<AudioSource>();        
        enemy8AttackSound = GameObject.FindWithTag("Enemy8AttackSound").GetComponent<AudioSource>();

        // SelectedCharacter indexes both menu._characters and cc, so the two arrays must list
        // characters in the same order.
        _maxHP = menu._characters[DataSaver.SelectedCharacter].HP;
        _currentHP = _maxHP;
        _maxChakra = menu._characters[DataSaver.SelectedCharacter].ChakraVolume;
        _currentChakra = _maxChakra;
        _restore = menu._characters[DataSaver.SelectedCharacter].ChakraSpeed;
        // Runs first after 1 s, then every 0.1 s, so ten ticks per second.
        InvokeRepeating("_RestoreChakra", 1f, 0.1f);
    }

    /// <summary>
    /// Выполняется каждый кадр
    /// </summary>
    void Update()
    {
        textMoney.text = string.Empty + money;

        if(!isLose)
        {
            // _Lose fires 1.5 s later. Checking IsInvoking keeps the death handling from repeating
            // every frame during that delay.
            if (_currentHP <= 0 && !IsInvoking("_Lose"))
            {
                cc[DataSaver.SelectedCharacter].API_Killed();               
                worldShifter.SetActive(false);
                Invoke("_Lose", 1.5f);

            }
            textScored.text = string.Empty + scored;
            imageLives.fillAmount = _currentHP / _maxHP;
            imageChakra.fillAmount = _currentChakra / _maxChakra;

            textScored2.text = scored + string.Empty;
            textKilled.text = killed + string.Empty;
        }
    }

    private bool _isIncremented;

    /// <summary>
    /// Проиграл, отвечает за включение канваса с характеристиками и рекордом
    /// </summary>
    private void _Lose()
    {
        // Setting this stops the HUD updates in Update.
        isLose = true;

        // The record is kept by kills, not by score.
        if (killed > DataSaver.Record)
            DataSaver.Record = killed;
        textRecord.text = string.Empty + DataSaver.Record;

        // При первом проигрыше выполняем код
        if (!_isIncremented)
        {
            // This flag belongs to the instance, so the rating counter goes up at most once per
            // loaded scene.
            _isIncremented = true; 

            // Увеличение счетчика показа рейтинга
            if (DataSaver.LastRatingShow < 100) { DataSaver.LastRatingShow = DataSaver.LastRatingShow +1; }

            // Если счетчичк дошел до 11, то включаем канвас с предложением зарейтить игру
            if (DataSaver.LastRatingShow == 11) { canvasRating.SetActive(true); } 

        }
               
        canvasLoose.SetActive(true);
    }

    /// <summary>
    /// Восстановление здоровья и чакры
    /// </summary>
    private void _RestoreChakra()
    {
        // Stopping at zero HP keeps regeneration from undoing a death while _Lose is pending.
        if (_currentHP <= 0) { return; }

        // With _restore = 3, HP gains 0.02 per tick (0.2/s) and chakra gains 0.2 per tick (2/s),
        // so chakra refills ten times faster.
        if (_currentHP < _maxHP)
            _currentHP += _restore / 150f;
        else
            _currentHP = _maxHP;

        if (_currentChakra < _maxChakra)
            _currentChakra += _restore / 15f;
        else
            _currentChakra = _maxChakra;

        textLives.text = (int)_currentHP + "/" + _maxHP;
        textChakra.text = (int)_currentChakra + "/" + _maxChakra;
    }

    public GameObject canvasRating; // Ивент с рейтингом.
}
