/*
 * Runs the character-selection menu and the in-game skill buttons from one MonoBehaviour. MyAwake
 * or MyRestartAwake builds four Character objects and parallel arrays of cube rotations, name
 * colours, names and skill sprites, all indexed by DataSaver.SelectedCharacter, and starts two
 * timers that tick every 0.1 seconds: one counts down skill cooldowns, the other drains the
 * execution bar. Menu buttons change the selection and buy characters, skills and stat upgrades
 * with DataSaver.Money, while Update keeps turning the character cube toward the chosen rotation.
 * Action_Play gives the chosen Character to a CharacterController and sets _isStarted. After that,
 * the Action_Skill methods spend GameData._currentChakra, restart cooldowns and schedule the
 * matching _ResetExecutionSkill call.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

using _Ads;

/// <summary>
/// MyAwake or MyRestartAwake must run before any button handler, because the arrays they fill are
/// read everywhere through DataSaver.SelectedCharacter, whose valid values are 0 to 3.
/// </summary>
public class Menu : MonoBehaviour 
{
    // константы -----------------------------------------------
    private const float TIME_RESTART = 20f;
    /// <summary>
    /// These are the execution lengths in seconds for skills 1, 2 and 3. Each Action_Skill method
    /// schedules its _ResetExecutionSkill call after the matching value, and _TimeOutSkill drains
    /// imageCurrentSkill over the same span. Character 2's skill 3 uses 52.5 seconds instead of
    /// TIME_EXECUTION3.
    /// </summary>
    private const float TIME_EXECUTION1 = 12f;
    private const float TIME_EXECUTION2 = 21f;
    private const float TIME_EXECUTION3 = 35f;
    // ---------------------------------------------------------

    // приватные данные класса ---------------------------------
    private float _waitingSkill1Execution;
    /// <summary>
    /// Seconds left in each skill's execution. The Action_Skill methods set them, and each
    /// _TimeOutSkill tick lowers them by 0.1.
    /// </summary>
    private float _waitingSkill2Execution;
    private float _waitingSkill3Execution;

    /// <summary>
    /// Seconds left in each skill's cooldown. They start at TIME_RESTART (20), and each
    /// _WaitingSkills tick lowers them by 0.1. At or below zero the block overlay is hidden.
    /// </summary>
    private float _waitingSkill1;
    private float _waitingSkill2;
    private float _waitingSkill3;
    // ---------------------------------------------------------

    // Публичные данные класса ---------------------------------
    public bool isExecutionSkill1;
    /// <summary>
    /// True while the matching skill runs. The Action_Skill methods set them and the
    /// _ResetExecutionSkill methods clear them. While any of them is true, _WaitingSkills shows the
    /// close overlay on every ready skill.
    /// </summary>
    public bool isExecutionSkill2;
    public bool isExecutionSkill3;

    /// <summary>
    /// Holds four entries, one per character, indexed by DataSaver.SelectedCharacter. MyAwake,
    /// MyRestartAwake and API_ReinitCharacters replace them with fresh Character1 to Character4
    /// objects.
    /// </summary>
    [HideInInspector]
	public Character[] _characters;                                            		// Список Персонажей

    public GameObject characterStatus;

    /// <summary>
    /// Action_Play gives it the selected character's CharacterController.
    /// </summary>
    public UserInterface ui;

    /// <summary>
    /// Action_Play enables it and marks it started.
    /// </summary>
    public WorldShifter ws;
    // ---------------------------------------------------------

    private Vector3[] _characterCubeRotations;
    /// <summary>
    /// The cube is slerped toward these Euler angles every frame. The value is copied from
    /// _characterCubeRotations whenever the selection changes.
    /// </summary>
    private Vector3 _targetRotation;

    /// <summary>
    /// Fill bars for the selected character's stats, set by _ChangeName.
    /// </summary>
    public Image imageAttackSlider;
    public Image imageHPSlider;
    public Image imageChakraSlider;
    public Image imageChakraRestSlider;
    public Image imageImproving;
    public Image imageLives;
    public Image imageInskillsCanvas;

    public Image characterIcon;

    /// <summary>
    /// Action_Play stops audioMenu and starts audioGame. audioSkill plays when a skill is used.
    /// audioVeter plays from _SwitchOnCloud until _ResetExecutionSkill3 stops it.
    /// </summary>
    public AudioSource audioMenu;
    public AudioSource audioGame;
    public AudioSource audioSkill;
    public AudioSource audioVeter;

    /// <summary>
    /// Localized display names, parallel to _namesColors and _characters.
    /// </summary>
    private string[] names;
    private Color[] _namesColors;

    // UI
    public GameObject[] goCharacters;                                   		// Список Игровых Объектов типа Character0
	/// <summary>
	/// One game object per character. Action_Play activates the selected one and takes its
	/// CharacterController.
	/// </summary>
	public GameObject menuCanvas;
	public GameObject skillsCanvas;
    public GameObject skillNoMoneyCanvas;
    public GameObject noInternetCanvas;
    public GameObject tutorialCanvas;
	public GameObject characterCube;
	public GameObject imageCharacteristics;
	public GameObject ImageImproveCharacteristics;

    public Text textName;
    public Text textMoney;
	public Text textSkillName;
	public Text textSkillDescription;
	public Text textButtonBuy;
	public Text textButtonBuySkill;
	public Text textImproving;
	public Text textNeedChakra1;
	public Text textNeedChakra2;
	public Text textNeedChakra3;

	public GameObject buttonBuy;
	public GameObject buttonPlay;
	public Button buttonBuySkill;

	/// <summary>
	/// Menu skill icons. _ChangeName and Action_BuySkill give slot i the allowed or denied sprite
	/// for skill i.
	/// </summary>
	public Image[] imagesSkills;

	/// <summary>
	/// Indexed by character, like names and _characters.
	/// </summary>
	public Sprite[] characterIcons;
	/// <summary>
	/// Indexed by characteristic number 0 to 3, the same number Action_ShowImproveCharacteristic
	/// receives.
	/// </summary>
	public Sprite[] spritesCharacteristics;
	public Sprite[] spritesSkillsNaruto;
	public Sprite[] spritesSkillsSakura;
	public Sprite[] spritesSkillsSasuke;
    public Sprite[] spritesSkillsKakashi;
    public Sprite[] spritesSkillsNarutoDeny;
	public Sprite[] spritesSkillsSakuraDeny;
	public Sprite[] spritesSkillsSasukeDeny;
    public Sprite[] spritesSkillsKakashiDeny;
    /// <summary>
    /// Built in MyAwake in character order 0 to 3, so the outer index matches
    /// DataSaver.SelectedCharacter and the inner index is the skill number.
    /// </summary>
    private List<Sprite[]> listOfSpritesSkills;
    private List<Sprite[]> listOfSpritesSkillsDeny;

	// In Game	
	public Image imageCurrentSkill;
    /// <summary>
    /// A skill handler sets this text to full alpha when chakra is short, and _TimeOutSkill fades
    /// it out.
    /// </summary>
    public Text textDontEnoughChakra;

	/// <summary>
	/// Each in-game skill slot has a button, its icon, a block overlay whose fillAmount shows the
	/// remaining cooldown, and a close overlay shown while the skill is locked out.
	/// </summary>
	public GameObject buttonSkill1;
	public Image imageButtonSkill1;
	public GameObject blockSkill1;
	public Image imageBlockSkill1;
	public GameObject closeSkill1;
	
	public GameObject buttonSkill2;
	public Image imageButtonSkill2;
	public GameObject blockSkill2;
	public Image imageBlockSkill2;
	public GameObject closeSkill2;
	
	public GameObject buttonSkill3;
	public Image imageButtonSkill3;
	public GameObject blockSkill3;
	public Image imageBlockSkill3;
	public GameObject closeSkill3;

	/// <summary>
	/// Indexed by character. The same sprite serves the button and imageCurrentSkill while the
	/// skill runs.
	/// </summary>
	public Sprite[] imageButtonSkill1Sprites;
	public Sprite[] imageButtonSkill2Sprites;
	public Sprite[] imageButtonSkill3Sprites;

    // Privated Data
    private CharacterController _characterController;
    /// <summary>
    /// One Animator per character on the menu cube. _ChangeName enables only the selected one.
    /// </summary>
    public Animator[] charactersMenuAnimations;

	// Current Const (Menu)
	private int _currentSkillNumber;
	/// <summary>
	/// Action_ShowSkill and Action_ShowImproveCharacteristic remember the chosen number, so that
	/// Action_BuySkill and Action_Improve know which item to charge for.
	/// </summary>
	private int _currentCharacteristicNumber;

    //// after death
    private bool _isStarted;

    // for resengan
    public GameObject resengan;

    // for sasuke
    public FoxDetector foxDetector;
    /// <summary>
    /// Helpers that the skill handlers switch on. The fox detector and its collider are enabled on
    /// the second press of several skills and disabled in the matching reset. The suriken detector
    /// serves character 1's skill 1.
    /// </summary>
    public BoxCollider2D foxDetectorCollider;
    public SpawnSakuraSuriken surikenDetector;
    public BoxCollider2D surikenDetectorCollider;
    public Katon katon;

    // for kakashi
    public BlackHoleRenderer blackHoleRenderer;
    /// <summary>
    /// Action_Play and _StartBlackHole activate it, and _OffBH deactivates it.
    /// </summary>
    public GameObject blackHolePoint;
    /// <summary>
    /// _SwitchOnCloud shows it one second after character 3 starts skill 3, and
    /// _ResetExecutionSkill3 hides it.
    /// </summary>
    public GameObject cloud;

    /// <summary>
    /// Set by the first MyAwake or by MyRestartAwake. Once it is set, MyAwake only shows the menu
    /// again.
    /// </summary>
    private bool _wasHere;


    
    /// <summary>
    /// The first call builds all menu state and starts the timers. Every later call only
    /// reactivates the menu canvas and cube through MyResumeAwake, without rebuilding characters or
    /// adding timers.
    /// </summary>
    public void MyAwake()
    {
        if (_wasHere)
        {
            MyResumeAwake();
            return;
        }

        _wasHere = true;

        // _isStarted stays false until Action_Play, so both repeating timers return at once while
        // the menu is shown.
        _isStarted = false;

        menuCanvas.SetActive(true);

        // Cooldowns start full, so every skill stays blocked for the first 20 seconds of play once
        // the timers begin ticking.
        _waitingSkill1 = TIME_RESTART;
        _waitingSkill2 = TIME_RESTART;
        _waitingSkill3 = TIME_RESTART;

        _characters = new Character[4];
        _characterCubeRotations = new Vector3[4];

        names = new string[4];
        _namesColors = new Color[4];

        // init characters params
        _characters[0] = new Character1();
        _characters[1] = new Character2();
        _characters[2] = new Character3();
        _characters[3] = new Character4();

        // init characters rotations
        _characterCubeRotations[0] = new Vector3(-12f, 370f, 3f);
        // Each cube rotation's y angle is about 90 degrees past the previous one, turning a
        // different face of the cube toward the camera for each character.
        _characterCubeRotations[1] = new Vector3(357.205f, 101.3245f, 347.9929f);
        _characterCubeRotations[2] = new Vector3(13.03593f, 190.8543f, 357.1176f);
        _characterCubeRotations[3] = new Vector3(2.949802f, 280.9835f, 12.05408f);

        // init characters names colors
        _namesColors[0] = new Color(0.945f, 0.505f, 0.341f);
        _namesColors[1] = new Color(0.611f, 0.255f, 0.286f);
        _namesColors[2] = new Color(0f, 0.2705f, 0.451f);
        _namesColors[3] = new Color(0.4745f, 0.525f, 0.435f);

        names[0] = Localizer.Character1Name;
        names[1] = Localizer.Character2Name;
        names[2] = Localizer.Character3Name;
        names[3] = Localizer.Character4Name;

        // Money is shown as a plain integer string.
        textMoney.text = DataSaver.Money + string.Empty;

        characterCube.SetActive(true);
        // Points the cube at the saved selection. A saved index outside 0 to 3 would throw here.
        _targetRotation = _characterCubeRotations[DataSaver.SelectedCharacter];

        // The list order must follow the character indices, because _ChangeName and
        // Action_ShowSkill index it with DataSaver.SelectedCharacter.
        listOfSpritesSkills = new List<Sprite[]>();
        listOfSpritesSkills.Add(spritesSkillsNaruto);
        listOfSpritesSkills.Add(spritesSkillsSakura);
        listOfSpritesSkills.Add(spritesSkillsSasuke);
        listOfSpritesSkills.Add(spritesSkillsKakashi);

        listOfSpritesSkillsDeny = new List<Sprite[]>();
        listOfSpritesSkillsDeny.Add(spritesSkillsNarutoDeny);
        listOfSpritesSkillsDeny.Add(spritesSkillsSakuraDeny);
        listOfSpritesSkillsDeny.Add(spritesSkillsSasukeDeny);
        listOfSpritesSkillsDeny.Add(spritesSkillsKakashiDeny);

        // buttons init render
        _RenderBuyButton();

        // _ChangeName runs 0.4 seconds later. Invoke finds it by its name string, so renaming the
        // method breaks this call without a compile error.
        Invoke("_ChangeName", 0.4f);

        // Both timers start after one second and then tick every 0.1 seconds. Their 0.1 decrements
        // assume this period, so changing only the rate changes how long cooldowns and executions
        // last.
        InvokeRepeating("_WaitingSkills", 1f, 0.1f);
        InvokeRepeating("_TimeOutSkill", 1f, 0.1f);
    }

    /// <summary>
    /// Rebuilds the same state as the first MyAwake, but calls _ChangeName at once and leaves
    /// menuCanvas as it is. It also sets _wasHere, so a following MyAwake only resumes.
    /// </summary>
    public void MyRestartAwake()
    {
        _wasHere = true;

        _isStarted = false;

        _waitingSkill1 = TIME_RESTART;
        _waitingSkill2 = TIME_RESTART;
        _waitingSkill3 = TIME_RESTART;

        _characters = new Character[4];
        _characterCubeRotations = new Vector3[4];

        names = new string[4];
        _namesColors = new Color[4];

        // init characters params
        _characters[0] = new Character1();
        _characters[1] = new Character2();
        _characters[2] = new Character3();
        _characters[3] = new Character4();

        // init characters rotations
        _characterCubeRotations[0] = new Vector3(-12f, 370f, 3f);
        _characterCubeRotations[1] = new Vector3(357.205f, 101.3245f, 347.9929f);
        _characterCubeRotations[2] = new Vector3(13.03593f, 190.8543f, 357.1176f);
        _characterCubeRotations[3] = new Vector3(2.949802f, 280.9835f, 12.05408f);

        // init characters names colors
        _namesColors[0] = new Color(0.945f, 0.505f, 0.341f);
        _namesColors[1] = new Color(0.611f, 0.255f, 0.286f);
        _namesColors[2] = new Color(0f, 0.2705f, 0.451f);
        _namesColors[3] = new Color(0.4745f, 0.525f, 0.435f);

        names[0] = Localizer.Character1Name;
        names[1] = Localizer.Character2Name;
        names[2] = Localizer.Character3Name;
        names[3] = Localizer.Character4Name;

        textMoney.text = DataSaver.Money + string.Empty;

        characterCube.SetActive(true);
        _targetRotation = _characterCubeRotations[DataSaver.SelectedCharacter];

        listOfSpritesSkills = new List<Sprite[]>();
        listOfSpritesSkills.Add(spritesSkillsNaruto);
        listOfSpritesSkills.Add(spritesSkillsSakura);
        listOfSpritesSkills.Add(spritesSkillsSasuke);
        listOfSpritesSkills.Add(spritesSkillsKakashi);

        listOfSpritesSkillsDeny = new List<Sprite[]>();
        listOfSpritesSkillsDeny.Add(spritesSkillsNarutoDeny);
        listOfSpritesSkillsDeny.Add(spritesSkillsSakuraDeny);
        listOfSpritesSkillsDeny.Add(spritesSkillsSasukeDeny);
        listOfSpritesSkillsDeny.Add(spritesSkillsKakashiDeny);

        // buttons init render
        _RenderBuyButton();

        _ChangeName();

        InvokeRepeating("_WaitingSkills", 1f, 0.1f);
        InvokeRepeating("_TimeOutSkill", 1f, 0.1f);
    }

    /// <summary>
    /// Hides the menu canvas and the character cube. MyResumeAwake shows both again.
    /// </summary>
    public void MyDisAwake()
    {
        menuCanvas.SetActive(false);
        characterCube.SetActive(false);
    }

    public void MyResumeAwake()
    {
        menuCanvas.SetActive(true);
        characterCube.SetActive(true);
    }

	// Update is called once per frame
	void Update () 
	{
		// Not gated by scene or _isStarted, so the cube transform keeps easing toward
		// _targetRotation even while the cube is hidden.
		_RotateCharactersCube();
	}

    /// <summary>
    /// Creating a  cloud.
    /// </summary>
    private void _SwitchOnCloud()
    {
        // Invoked one second after character 3's skill 3 starts. _ResetExecutionSkill3 hides the
        // cloud and stops audioVeter.
        cloud.SetActive(true);
        audioVeter.Play();
    }
	
    /// <summary>
    /// Counts down the skills' recharge and shows it on their buttons.
    /// </summary>
    private void _WaitingSkills()
    {
        // Nothing ticks in the menu or after a loss, so cooldowns freeze in those states.
        if (!_isStarted || GameData.isLose)
            return;

        // While isStartNarutoSkill2 is true, slots 1 and 3 are closed and no cooldown advances
        // that tick. isStartNarutoSkill3 does the same for slots 1 and 2.
        if (_characterController.isStartNarutoSkill2)
        {
            closeSkill1.SetActive(true);
            closeSkill3.SetActive(true);
            return;
        }
        else if (_characterController.isStartNarutoSkill3)
        {
            closeSkill1.SetActive(true);
            closeSkill2.SetActive(true);
            return;
        }

		// Each tick lowers the cooldown by 0.1 and sets the overlay to the remaining share. For
		// example, after 5 seconds 15/20 gives a fill of 0.75.
		if (_waitingSkill1 > 0)
        {
			_waitingSkill1 -= 0.1f;

			blockSkill1.SetActive(true);
			imageBlockSkill1.fillAmount = _waitingSkill1 / TIME_RESTART;
		} 
        else
        {
			// Once a skill is ready, its slot is still covered by the close overlay while any
			// skill is executing.
			blockSkill1.SetActive(false);

                // блокировка, если используется скилл
                if(isExecutionSkill1 || isExecutionSkill2 || isExecutionSkill3)
                    closeSkill1.SetActive(true);
                else
				    closeSkill1.SetActive(false);
		}

		// Slots 2 and 3 are updated only when the character owns them. IsSkillAllow takes a
		// zero-based index, so 1 and 2 here mean slots 2 and 3. Slot 1 is updated without this
		// check.
		if (_characters[DataSaver.SelectedCharacter].IsSkillAllow(1))
        {
			if (_waitingSkill2 > 0)
            {
				_waitingSkill2 -= 0.1f;
				
				blockSkill2.SetActive(true);
				imageBlockSkill2.fillAmount = _waitingSkill2 / TIME_RESTART;
			}
            else
            {
				blockSkill2.SetActive(false);
				
                    // блокировка, если используется скилл
                    if (isExecutionSkill1 || isExecutionSkill2 || isExecutionSkill3)
                        closeSkill2.SetActive(true);
                    else
				        closeSkill2.SetActive(false);
			}
		}

		if (_characters[DataSaver.SelectedCharacter].IsSkillAllow(2))
        {
			if (_waitingSkill3 > 0)
            {
				_waitingSkill3 -= 0.1f;
				
				blockSkill3.SetActive(true);
				imageBlockSkill3.fillAmount = _waitingSkill3 / TIME_RESTART;
			}
            else
            {
				blockSkill3.SetActive(false);

					// блокировка, если используется скилл
					if (isExecutionSkill1 || isExecutionSkill2 || isExecutionSkill3)
						closeSkill3.SetActive(true);
					else
						closeSkill3.SetActive(false);
			}
		}
	}

    /// <summary>
    /// Timeouts the skills visual.
    /// </summary>
	private void _TimeOutSkill()
    {
        // для после смерти
        if (!_isStarted || GameData.isLose)
            return;

		// While the bar is above zero, each running skill lowers its own remaining time and
		// rewrites the one shared bar. If several flags are set, the last assignment, skill 3,
		// decides what is shown. For example, skill 2 after 10.5 seconds shows 10.5/21 = 0.5.
		if (imageCurrentSkill.fillAmount > 0)
        {
			if (isExecutionSkill1)
            {
				_waitingSkill1Execution -= 0.1f;
				imageCurrentSkill.fillAmount = _waitingSkill1Execution / TIME_EXECUTION1;
			}

			if (isExecutionSkill2)
            {
				_waitingSkill2Execution -= 0.1f;
				imageCurrentSkill.fillAmount = _waitingSkill2Execution / TIME_EXECUTION2;
			}

			// Character 2's skill 3 is measured against 52.5 seconds, the same time Action_Skill3
			// sets for it.
			if (isExecutionSkill3 && DataSaver.SelectedCharacter == 2)
            {
				_waitingSkill3Execution -= 0.1f;
				imageCurrentSkill.fillAmount = _waitingSkill3Execution / 52.5f;
			}
            else if(isExecutionSkill3)
            {
                _waitingSkill3Execution -= 0.1f;
                imageCurrentSkill.fillAmount = _waitingSkill3Execution / TIME_EXECUTION3;
            }
		}
        else
        {
			// Once the bar reaches zero it stays there until the next skill start sets it back to
			// 1.
			imageCurrentSkill.fillAmount = 0;
		}
        // The not-enough-chakra text loses 0.05 alpha per tick. From full alpha it fades out in 20
        // ticks, about 2 seconds.
        if (textDontEnoughChakra.color.a > 0f)
        {
            textDontEnoughChakra.color = new Color(textDontEnoughChakra.color.r, textDontEnoughChakra.color.g, textDontEnoughChakra.color.b, textDontEnoughChakra.color.a - 0.05f);
        }
	}

    /// <summary>
    /// Ends the execution of skill1.
    /// </summary>
	private void _ResetExecutionSkill1()
    {
		// Action_Skill1 schedules this TIME_EXECUTION1 seconds after the skill starts. It clears
		// the flag first, then undoes per-character effects. Character 0 has nothing to undo.
		isExecutionSkill1 = false;

        switch (DataSaver.SelectedCharacter)
        {
            case 0:
                break; // naruto

            case 1:
			    //sakura
		        surikenDetector.enabled = false;
		        surikenDetectorCollider.enabled = false;
                break;

            case 2:
			    // sasuke
                katon.API_Finish();
                _characterController.API_StopSasukeSkill1();
                break;

            case 3:
			    // kakashi
                foxDetector.enabled = false;
                foxDetectorCollider.enabled = false;
                _characterController.API_StopKakashiSkill1();
                break;
        }
	}

    /// <summary>
    /// Ends the execution of skill2.
    /// </summary>
	private void _ResetExecutionSkill2()
    {
		// Action_Skill2 schedules this after TIME_EXECUTION2. Character 1 never reaches it,
		// because its Action_Skill2 path schedules no reset.
		isExecutionSkill2 = false;

        switch (DataSaver.SelectedCharacter)
        {
            case 0:
			    // naruto
                resengan.SetActive(false);
                _characterController.API_StopNarutoSkill2();
                break;

            case 1:
                break; // sakura
            
            case 2:
			    // sasuke
                foxDetector.enabled = false;
                foxDetectorCollider.enabled = false;
                _characterController.API_StopSasukeSkill2();
                break;

            case 3:
			    // kakashi
                blackHoleRenderer.Off();
                _characterController.API_StopKakashiSkill2();
                break;
        }
	}

    /// <summary>
    /// Ends the execution of skill3.
    /// </summary>
	private void _ResetExecutionSkill3()
    {
		// Action_Skill3 schedules this after TIME_EXECUTION3, or after 52.5 seconds for character
		// 2. Each case stops its controller skill, and cases 0 and 3 also disable the fox
		// detector.
		isExecutionSkill3 = false;

        switch (DataSaver.SelectedCharacter)
        {
            case 0:
			    // naruto
                foxDetector.enabled = false;
                foxDetectorCollider.enabled = false;
                _characterController.API_StopNarutoSkill3();
                break;
            case 1:
			    // sakura
                _characterController.API_StopSakuraSkill3();
                break;
            case 2:
			    // sasuke
                _characterController.API_StopSasukeSkill3();
                break;
            case 3:
			    // kakashi
                foxDetector.enabled = false;
                foxDetectorCollider.enabled = false;
                _characterController.API_StopKakashiSkill3();

                // Quite кастыль!
                cloud.SetActive(false);
                audioVeter.Stop();
                break;
        }
	}

    /// <summary>
    /// Inits the skills in game condition
    /// </summary>
	private void _InitSkillsInGame()
    {
        // Shows each in-game skill button only if DataSaver records that skill as unlocked for the
        // selected character, gives it that character's icon, and starts its block overlay
        // visible. Locked skills have both the button and the overlay hidden. The four cases
        // differ only in which DataSaver flags they read.
        switch (DataSaver.SelectedCharacter)
        {
            case 0:
			    // Наруто
                if (DataSaver.IsAllowNarutoSkill1)
                {
                    imageButtonSkill1.sprite = imageButtonSkill1Sprites[DataSaver.SelectedCharacter];
                    buttonSkill1.SetActive(true);
                    blockSkill1.SetActive(true);
                }
                else
                {
                    buttonSkill1.SetActive(false);
                    blockSkill1.SetActive(false);
                }

                if (DataSaver.IsAllowNarutoSkill2)
                {
                    imageButtonSkill2.sprite = imageButtonSkill2Sprites[DataSaver.SelectedCharacter];
                    buttonSkill2.SetActive(true);
                    blockSkill2.SetActive(true);
                }
                else
                {
                    buttonSkill2.SetActive(false);
                    blockSkill2.SetActive(false);
                }

                if (DataSaver.IsAllowNarutoSkill3)
                {
                    imageButtonSkill3.sprite = imageButtonSkill3Sprites[DataSaver.SelectedCharacter];
                    buttonSkill3.SetActive(true);
                    blockSkill3.SetActive(true);
                }
                else
                {
                    buttonSkill3.SetActive(false);
                    blockSkill3.SetActive(false);
                }
                break;

            case 1:
			    // Сакура
                if (DataSaver.IsAllowSakuraSkill1)
                {
                    imageButtonSkill1.sprite = imageButtonSkill1Sprites[DataSaver.SelectedCharacter];
                    buttonSkill1.SetActive(true);
                    blockSkill1.SetActive(true);
                }
                else
                {
                    buttonSkill1.SetActive(false);
                    blockSkill1.SetActive(false);
                }

                if (DataSaver.IsAllowSakuraSkill2)
                {
                    imageButtonSkill2.sprite = imageButtonSkill2Sprites[DataSaver.SelectedCharacter];
                    buttonSkill2.SetActive(true);
                    blockSkill2.SetActive(true);
                }
                else
                {
                    buttonSkill2.SetActive(false);
                    blockSkill2.SetActive(false);
                }

                if (DataSaver.IsAllowSakuraSkill3)
                {
                    imageButtonSkill3.sprite = imageButtonSkill3Sprites[DataSaver.SelectedCharacter];
                    buttonSkill3.SetActive(true);
                    blockSkill3.SetActive(true);
                }
                else
                {
                    buttonSkill3.SetActive(false);
                    blockSkill3.SetActive(false);
                }
                break;

            case 2:
			    // Sasuke
                if (DataSaver.IsAllowSasukeSkill1)
                {
                    imageButtonSkill1.sprite = imageButtonSkill1Sprites[DataSaver.SelectedCharacter];
                    buttonSkill1.SetActive(true);
                    blockSkill1.SetActive(true);
                }
                else
                {
                    buttonSkill1.SetActive(false);
                    blockSkill1.SetActive(false);
                }

                if (DataSaver.IsAllowSasukeSkill2)
                {
                    imageButtonSkill2.sprite = imageButtonSkill2Sprites[DataSaver.SelectedCharacter];
                    buttonSkill2.SetActive(true);
                    blockSkill2.SetActive(true);
                }
                else
                {
                    buttonSkill2.SetActive(false);
                    blockSkill2.SetActive(false);
                }

                if (DataSaver.IsAllowSasukeSkill3)
                {
                    imageButtonSkill3.sprite = imageButtonSkill3Sprites[DataSaver.SelectedCharacter];
                    buttonSkill3.SetActive(true);
                    blockSkill3.SetActive(true);
                }
                else
                {
                    buttonSkill3.SetActive(false);
                    blockSkill3.SetActive(false);
                }
                break;

            case 3:
			    // Kakashi
                if (DataSaver.IsAllowKakashiSkill1)
                {
                    imageButtonSkill1.sprite = imageButtonSkill1Sprites[DataSaver.SelectedCharacter];
                    buttonSkill1.SetActive(true);
                    blockSkill1.SetActive(true);
                }
                else
                {
                    buttonSkill1.SetActive(false);
                    blockSkill1.SetActive(false);
                }

                if (DataSaver.IsAllowKakashiSkill2)
                {
                    imageButtonSkill2.sprite = imageButtonSkill2Sprites[DataSaver.SelectedCharacter];
                    buttonSkill2.SetActive(true);
                    blockSkill2.SetActive(true);
                }
                else
                {
                    buttonSkill2.SetActive(false);
                    blockSkill2.SetActive(false);
                }

                if (DataSaver.IsAllowKakashiSkill3)
                {
                    imageButtonSkill3.sprite = imageButtonSkill3Sprites[DataSaver.SelectedCharacter];
                    buttonSkill3.SetActive(true);
                    blockSkill3.SetActive(true);
                }
                else
                {
                    buttonSkill3.SetActive(false);
                    blockSkill3.SetActive(false);
                }
                break;
        }

	}

    /// <summary>
    /// Renders the state of the buy button.
    /// </summary>
	private void _RenderBuyButton()
    {
		// Play is visible only for an owned character, and Buy (with its price) only for one not
		// owned, so exactly one of the two shows.
		buttonPlay.SetActive(_characters[DataSaver.SelectedCharacter].IsAllow);

		textButtonBuy.text = string.Empty + _characters[DataSaver.SelectedCharacter].CharacterPrice;
		buttonBuy.SetActive(!_characters[DataSaver.SelectedCharacter].IsAllow);

        // Also refreshes the in-game skill buttons, which keeps them in step with selection
        // changes and purchases.
        _InitSkillsInGame();
    }

    /// <summary>
    /// Hides the some menu UI
    /// </summary>
    private void _HideSomeUI()
    {
        // Used while the skill panel or the improvement panel covers the menu.
        buttonPlay.SetActive(false);
        buttonBuy.SetActive(false);

        imageCharacteristics.SetActive(false);

    }

    /// <summary>
    /// Shows some menu UI
    /// </summary>
    private void _ShowSomeUI()
    {
        // Recomputes Play and Buy visibility instead of simply showing them again, so a purchase
        // made in a panel is reflected.
        _RenderBuyButton();

        imageCharacteristics.SetActive(true);
    }

    /// <summary>
    /// Rotates character cube
    /// </summary>
	private void _RotateCharactersCube()
    {
		// Slerps a fixed fraction of the remaining angle each frame. At 60 frames per second the
		// step is about 0.083, so the cube covers roughly 8 percent of the gap per frame and slows
		// as it nears the target.
		float step = 5f * Time.deltaTime;

		Quaternion targetRotation = Quaternion.Euler(_targetRotation);

		characterCube.transform.rotation = Quaternion.Slerp(characterCube.transform.rotation, targetRotation, System.Math.Abs(step));
	}

    /// <summary>
    /// Renders every icon/UI when changing character
    /// </summary>
	private void _ChangeName()
	{
        // Enables only the selected character's menu animation (the select handlers switched the
        // others off), then copies its name, colour and icon.
        charactersMenuAnimations[DataSaver.SelectedCharacter].enabled = true;
 		textName.text = names[DataSaver.SelectedCharacter];
		textName.color = _namesColors[DataSaver.SelectedCharacter];
		imageLives.color = _namesColors[DataSaver.SelectedCharacter];
		characterIcon.sprite = characterIcons[DataSaver.SelectedCharacter];

		// полоска атаки (скорости)
		if (_characters[DataSaver.SelectedCharacter].TimeShot == ShotTime.ONE)
        {
			// Each ShotTime value maps to n/15 of the attack bar. For example, SEVEN gives 7/15 ≈
			// 0.47 and FIFTEEN fills it. Any other value leaves the previous fill unchanged.
			imageAttackSlider.fillAmount = (1f/15f);
		}
		if (_characters[DataSaver.SelectedCharacter].TimeShot == ShotTime.TWO)
        {
			imageAttackSlider.fillAmount = (2f/15f);
		}
		if (_characters[DataSaver.SelectedCharacter].TimeShot == ShotTime.THREE)
        {
			imageAttackSlider.fillAmount = (3f/15f);
		}
		if (_characters[DataSaver.SelectedCharacter].TimeShot == ShotTime.FOUR)
        {
			imageAttackSlider.fillAmount = (4f/15f);
		}
		if (_characters[DataSaver.SelectedCharacter].TimeShot == ShotTime.FIVE)
        {
			imageAttackSlider.fillAmount = (5f/15f);
		}
		if (_characters[DataSaver.SelectedCharacter].TimeShot == ShotTime.SIX)
        {
			imageAttackSlider.fillAmount = (6f/15f);
		}
		if (_characters[DataSaver.SelectedCharacter].TimeShot == ShotTime.SEVEN)
        {
			imageAttackSlider.fillAmount = (7f/15f);
		}
		if (_characters[DataSaver.SelectedCharacter].TimeShot == ShotTime.EIGHT)
        {
			imageAttackSlider.fillAmount = (8f/15f);
		}
		if (_characters[DataSaver.SelectedCharacter].TimeShot == ShotTime.NINE)
        {
			imageAttackSlider.fillAmount = (9f/15f);
		}
		if (_characters[DataSaver.SelectedCharacter].TimeShot == ShotTime.TEN)
        {
			imageAttackSlider.fillAmount = (10f/15f);
		}
		if (_characters[DataSaver.SelectedCharacter].TimeShot == ShotTime.ELEVEN)
        {
			imageAttackSlider.fillAmount = (11f/15f);
		}
		if (_characters[DataSaver.SelectedCharacter].TimeShot == ShotTime.TWELVE)
        {
			imageAttackSlider.fillAmount = (12f/15f);
		}
		if (_characters[DataSaver.SelectedCharacter].TimeShot == ShotTime.THIRTEEN)
        {
			imageAttackSlider.fillAmount = (13f/15f);
		}
		if (_characters[DataSaver.SelectedCharacter].TimeShot == ShotTime.FOURTEEN)
        {
			imageAttackSlider.fillAmount = (14f/15f);
		}
		if (_characters[DataSaver.SelectedCharacter].TimeShot == ShotTime.FIFTEEN)
        {
			imageAttackSlider.fillAmount = 1f;
		}

		// полоска hp
		imageHPSlider.fillAmount = _characters[DataSaver.SelectedCharacter].HP / Character.MAX_HP;

		// полоска запаса чакры
		imageChakraSlider.fillAmount = _characters[DataSaver.SelectedCharacter].ChakraVolume / Character.MAX_CHAKRA_VOLUME;

		// полоска скорости восстановления чакры
		imageChakraRestSlider.fillAmount = _characters[DataSaver.SelectedCharacter].ChakraSpeed / (float)Character.MAX_CHAKRA_SPEED;

		// Each skill slot shows the normal sprite if the skill is owned, otherwise the denied one.
		// Every per-character sprite array needs at least imagesSkills.Length entries.
		for (int i = 0; i < imagesSkills.Length; i++)
        {
			imagesSkills[i].sprite = _characters[DataSaver.SelectedCharacter].IsSkillAllow(i) ? listOfSpritesSkills[DataSaver.SelectedCharacter][i] : listOfSpritesSkillsDeny[DataSaver.SelectedCharacter][i];
		}

		// These are the same chakra costs that Action_Skill1 to Action_Skill3 compare against
		// GameData._currentChakra.
		textNeedChakra1.text = _characters[DataSaver.SelectedCharacter].skill1NeedChakra.ToString();
		textNeedChakra2.text = _characters[DataSaver.SelectedCharacter].skill2NeedChakra.ToString();
		textNeedChakra3.text = _characters[DataSaver.SelectedCharacter].skill3NeedChakra.ToString();
	}

    /// <summary>
    /// Katon animation frame event
    /// </summary>
	private void _SwitchOnKaton()
    {
		// Action_Skill1 also schedules this 1.75 seconds after character 2's skill 1 start
		// animation begins.
		katon.API_SwitchOn();
	}

    /// <summary>
    /// Plays the skill sound.
    /// </summary>
    private void _PlaySkillSound()
    {
        // Action_Skill2 schedules this 1.2 seconds after character 1 uses skill 2.
        audioSkill.Play();
    }
	
    /// <summary>
    /// Switches off the menu animations.
    /// </summary>
    private void _SwitchOffMenuAnimations()
    {
        // Disables every menu Animator, so after a selection change only the one _ChangeName
        // re-enables plays.
        for (int i = 0; i < charactersMenuAnimations.Length; i++)
            charactersMenuAnimations[i].enabled = false;
    }
  
	/// <summary>
	/// Characters 0 and 1 apply skill 1 at once. Characters 2 and 3 need two presses. The first,
	/// while the controller's execution flag is false, only starts the animation and fills the
	/// overlay, spending no chakra and setting no cooldown. A press once that flag is true resets
	/// the start animation and falls through to the shared charge below.
	/// </summary>
	public void Action_Skill1()
    {
        // No activation skill on die
        if (_characterController._isKilled)
            return;

		// With too little chakra the warning is set to full alpha for _TimeOutSkill to fade, and
		// nothing else changes. For example, with 30 chakra and a cost of 50, the press stops
		// here.
		if (GameData._currentChakra < _characters[DataSaver.SelectedCharacter].skill1NeedChakra)
        {
			textDontEnoughChakra.color = new Color(textDontEnoughChakra.color.r, textDontEnoughChakra.color.g, textDontEnoughChakra.color.b, 1f);
			return;
		}

		switch (DataSaver.SelectedCharacter)
        {
            case 0:
                // Naruto
                break;

            case 1:
			    //sakura
                surikenDetector.enabled = true;
                surikenDetectorCollider.enabled = true;
                break;

            case 2:
                if (!_characterController.isSasukeSkill1Execution)
                {
				    if (_characterController.API_StartSasukeSkill1())
                    {
					    imageBlockSkill1.fillAmount = 1f;

                        // The katon switches on 1.75 seconds into the start animation.
                        Invoke("_SwitchOnKaton", 1.75f);
				    }
                    return;
                }
                else
                {
                    _characterController.API_ResetStartSasukeSkill1Animation();
                }
                break;

            case 3:
                if (!_characterController.isKakashiSkill1Execution)
                {
				    if (_characterController.API_StartKakashiSkill1())
                    {
					    imageBlockSkill1.fillAmount = 1f;
				    }
                    return;
                }
                else
                {
			        foxDetector.enabled = true;
			        foxDetectorCollider.enabled = true;

                    _characterController.API_ResetStartKakashiSkill1Animation();
                }
                break;
        }

        // Shared charge for every path that reaches this point: spend the chakra, restart the
        // 20-second cooldown, mark the skill running and schedule its reset.
        GameData._currentChakra -= _characters[DataSaver.SelectedCharacter].skill1NeedChakra;

		imageBlockSkill1.fillAmount = 1f;
		_waitingSkill1 = TIME_RESTART;

		isExecutionSkill1 = true;

        // Character 3 plays no skill sound for skill 1.
        if(DataSaver.SelectedCharacter != 3)
            audioSkill.Play();

		_waitingSkill1Execution = TIME_EXECUTION1;
		imageCurrentSkill.sprite = imageButtonSkill1Sprites[DataSaver.SelectedCharacter];
		imageCurrentSkill.fillAmount = 1f;

		// Invoke runs on scaled time, so a pause with Time.timeScale 0 also delays this reset.
		Invoke("_ResetExecutionSkill1", TIME_EXECUTION1);
	}
	
    /// <summary>
    /// Characters 0, 2 and 3 follow the same two-press pattern as Action_Skill1. Character 1 is
    /// charged on its single press and returns before the shared tail, so isExecutionSkill2 stays
    /// false and no reset is scheduled for it.
    /// </summary>
    public void Action_Skill2()
    {
        // No activation skill on die
        if (_characterController._isKilled)
            return;

		if (GameData._currentChakra < _characters[DataSaver.SelectedCharacter].skill2NeedChakra)
        {
			textDontEnoughChakra.color = new Color(textDontEnoughChakra.color.r, textDontEnoughChakra.color.g, textDontEnoughChakra.color.b, 1f);
			return;
		}

		switch (DataSaver.SelectedCharacter)
        {
            case 0:
                if (!_characterController.isNarutoSkill2Execution)
                {
				    if (_characterController.API_StartNarutoSkill2())
                    {
				        imageBlockSkill2.fillAmount = 1f;
				    }
                    return;
                }
                else
                {
                    resengan.SetActive(true);
                    _characterController.API_ResetStartNarutoSkill2Animation();
                }
                break;

            case 1:
                if (!_characterController.isSakuraSkill2Execution)
                {
                    // Character 1 pays and starts its cooldown here, and the sound waits 1.2
                    // seconds for the animation.
                    GameData._currentChakra -= _characters[DataSaver.SelectedCharacter].skill2NeedChakra;

                    _characterController.API_StartSakuraSkill2();

                    imageBlockSkill2.fillAmount = 1f;
			        _waitingSkill2 = TIME_RESTART;

                    // после анимации
                    Invoke("_PlaySkillSound", 1.2f);
                }
                // Also reached while character 1's skill 2 is already running, in which case the
                // press has no effect.
                return;

            case 2:
                if (!_characterController.isSasukeSkill2Execution)
                {
				    if (_characterController.API_StartSasukeSkill2())
                    {
				        imageBlockSkill2.fillAmount = 1f;
				    }
                    return;
                }
                else
                {
					foxDetector.enabled = true;
					foxDetectorCollider.enabled = true;

                    _characterController.API_ResetStartSasukeSkill2Animation();
                }
                break;

            case 3:
                if (!_characterController.isKakashiSkill2Execution)
                {
					if (_characterController.API_StartKakashiSkill2())
                    {
						// The black hole appears one second after the start animation begins.
						Invoke("_StartBlackHole", 1f);
					    imageBlockSkill2.fillAmount = 1f;
                    }
                    return;
                }
                else
                {
                    _characterController.API_ResetStartKakashiSkill2Animation();
                }
                break;
        }

        GameData._currentChakra -= _characters[DataSaver.SelectedCharacter].skill2NeedChakra;

		imageBlockSkill2.fillAmount = 1f;
		_waitingSkill2 = TIME_RESTART;

		isExecutionSkill2 = true;

        // Character 2 plays no skill sound for skill 2.
        if (DataSaver.SelectedCharacter != 2)
            audioSkill.Play();

		_waitingSkill2Execution = TIME_EXECUTION2;
		imageCurrentSkill.sprite = imageButtonSkill2Sprites[DataSaver.SelectedCharacter];
		imageCurrentSkill.fillAmount = 1f;

		Invoke("_ResetExecutionSkill2", TIME_EXECUTION2);      
	}

	/// <summary>
	/// Characters 0, 1 and 3 follow the two-press pattern into the shared tail. Character 2 always
	/// returns from its own case, and its second press does its own charge with a 52.5-second
	/// execution instead of TIME_EXECUTION3.
	/// </summary>
	public void Action_Skill3()
    {
        // No activation skill on die
        if (_characterController._isKilled)
            return;

		if (GameData._currentChakra < _characters[DataSaver.SelectedCharacter].skill3NeedChakra)
        {
			textDontEnoughChakra.color = new Color(textDontEnoughChakra.color.r, textDontEnoughChakra.color.g, textDontEnoughChakra.color.b, 1f);
			return;
		}

		switch (DataSaver.SelectedCharacter)
        {
            case 0:
                if (DataSaver.SelectedCharacter == 0 && !_characterController.isNarutoSkill3Execution)
                {
				    if (_characterController.API_StartNarutoSkill3())
                    {
					    imageBlockSkill3.fillAmount = 1f;
				    }
                    return;
                }
                else
                {
			        foxDetector.enabled = true;
			        foxDetectorCollider.enabled = true;

                    _characterController.API_ResetStartNarutoSkill3Animation();
                }
                break;

            case 1:
                if (!_characterController.isSakuraSkill3Execution)
                {
                    if (_characterController.API_StartSakuraSkill3())
                    {
					    imageBlockSkill3.fillAmount = 1f;
                    }
                    return;
                }
                else
                {
                    _characterController.API_ResetStartSakuraSkill3Animation();
                }
                break;

            case 2:
                // The first press has no return of its own here, but the return after this if/else
                // ends both presses.
                if (!_characterController.isSasukeSkill3Execution)
                {
                    if (_characterController.API_StartSasukeSkill3())
                    {
                        imageBlockSkill3.fillAmount = 1f;
                    }
                }
                else
                {
                    _characterController.API_ResetStartSasukeSkill3Animation();

                    // Now for after animation
                    GameData._currentChakra -= _characters[DataSaver.SelectedCharacter].skill3NeedChakra;

                    imageBlockSkill3.fillAmount = 1f;
                    _waitingSkill3 = TIME_RESTART;

                    isExecutionSkill3 = true;

                    audioSkill.Play();

                    // Execution here lasts 52.5 seconds. _TimeOutSkill divides by the same number
                    // for this character, so after 26.25 seconds the bar shows 0.5.
                    _waitingSkill3Execution = 52.5f;
                    imageCurrentSkill.sprite = imageButtonSkill3Sprites[DataSaver.SelectedCharacter];
                    imageCurrentSkill.fillAmount = 1f;

                    Invoke("_ResetExecutionSkill3", 52.5f);
                }
                return;

            case 3:
                if (!_characterController.isKakashiSkill3Execution)
                {
                    if (_characterController.API_StartKakashiSkill3())
                    {
					    imageBlockSkill3.fillAmount = 1f;
                        // The cloud and its sound follow one second after the start animation
                        // begins.
                        Invoke("_SwitchOnCloud", 1f);
                    }
                    return;
                }
                else
                {
			        foxDetector.enabled = true;
			        foxDetectorCollider.enabled = true;

                    _characterController.API_ResetStartKakashiSkill3Animation();
                }
                break;
        }

		GameData._currentChakra -= _characters[DataSaver.SelectedCharacter].skill3NeedChakra;

		imageBlockSkill3.fillAmount = 1f;
		_waitingSkill3 = TIME_RESTART;

		isExecutionSkill3 = true;

        // Unlike skills 1 and 2, skill 3 plays the sound for every character that reaches this
        // point.
        audioSkill.Play();

		_waitingSkill3Execution = TIME_EXECUTION3;
		imageCurrentSkill.sprite = imageButtonSkill3Sprites[DataSaver.SelectedCharacter];
		imageCurrentSkill.fillAmount = 1f;

		Invoke("_ResetExecutionSkill3", TIME_EXECUTION3);
	}

	/// <summary>
	/// Wraps from the first character to the last. At 0 the selection becomes 3 (the rotation array
	/// length minus one), otherwise it drops by one. The buttons update at once, while name and
	/// stats follow 0.5 seconds later as the cube turns.
	/// </summary>
	public void Action_SelectLeft()
    {
        _SwitchOffMenuAnimations();
	    
        if (DataSaver.SelectedCharacter <= 0)
        {
	        DataSaver.SelectedCharacter = _characterCubeRotations.Length - 1;
    		_targetRotation = _characterCubeRotations[DataSaver.SelectedCharacter];
            Invoke("_ChangeName", 0.5f);
	    }
        else
        {
		    DataSaver.SelectedCharacter--;
    		_targetRotation = _characterCubeRotations[DataSaver.SelectedCharacter];
            Invoke("_ChangeName", 0.5f);
	    }
        _RenderBuyButton();
    }
	
    /// <summary>
    /// Mirror of Action_SelectLeft: at 3 the selection wraps to 0, otherwise it rises by one.
    /// </summary>
    public void Action_SelectRight()
    {
        _SwitchOffMenuAnimations();

        if (DataSaver.SelectedCharacter >= _characterCubeRotations.Length - 1)
        {
			DataSaver.SelectedCharacter = 0;
			_targetRotation = _characterCubeRotations[DataSaver.SelectedCharacter];
            Invoke("_ChangeName", 0.5f);
        }
        else
        {
			DataSaver.SelectedCharacter++;
			_targetRotation = _characterCubeRotations[DataSaver.SelectedCharacter];
            Invoke("_ChangeName", 0.5f);
        }
        _RenderBuyButton();
	}

    /// <summary>
    /// Runs 0.001 seconds after Action_Play switched the black hole on, so the black hole is
    /// visible only briefly. If the tutorial was never shown, the game is paused with timeScale 0
    /// until Action_CloseTutorialCanvas.
    /// </summary>
    private void _OffBH()
    {
        blackHoleRenderer.Off();
        blackHolePoint.SetActive(false);
        
        // Блок туториала
        if (!DataSaver.IsTutorialShowed)
        {
            Time.timeScale = 0;
            _ShowTutorialCanvas();
        }
    }

    public void Action_CloseTutorialCanvas()
    {
        tutorialCanvas.SetActive(false);
        // Marks the tutorial as seen before resuming, so _OffBH does not pause for it again.
        DataSaver.IsTutorialShowed = true;
        Time.timeScale = 1f;
    }

    private void _ShowTutorialCanvas()
    {
        tutorialCanvas.SetActive(true);
    }

    /// <summary>
    /// Does nothing for a character that is not owned. Otherwise it wires up the selected
    /// character's controller, swaps the menu for the game UI and music, and sets _isStarted so the
    /// repeating timers begin working.
    /// </summary>
    public void Action_Play()
    {
		if (!_characters[DataSaver.SelectedCharacter].IsAllow)
			return;
		
		GameData.currentScene = CurrentScene.GAME;

        blackHolePoint.SetActive(true);
        blackHoleRenderer.gameObject.SetActive(true);
        Invoke("_OffBH", 0.001f);

		goCharacters[DataSaver.SelectedCharacter].SetActive(true);

        // The Character must be handed to the controller and _characterController set before any
        // skill handler or timer reads them.
        ui.characterController = goCharacters[DataSaver.SelectedCharacter].GetComponent<CharacterController>();
        ui.characterController.character = _characters[DataSaver.SelectedCharacter];
        _characterController = ui.characterController;

		menuCanvas.SetActive(false);
		ws.enabled = true;
        ws.isStarted = true;
		characterCube.SetActive(false);
        characterStatus.SetActive(true);

		audioMenu.Stop();
		audioGame.Play();

        _isStarted = true;

        // Resets timeScale to 1. The tutorial pause from _OffBH, if any, comes after this.
        Time.timeScale = 1f;

	}
	
    /// <summary>
    /// The reward callback is set before the video is tried, so it is already in place when the ad
    /// controller reports the video finished. If no video can be shown, the no-internet panel opens
    /// instead.
    /// </summary>
    public void Action_GetMoney()
    {
        AdsController.Instance().onVideoFinished = _GetMoney;

        if (!AdsController.Instance().TryToShowVideoBanner())
        {
            noInternetCanvas.SetActive(true);
        }
    }

    private void _GetMoney()
    {
        // Each finished video adds 15000 and refreshes the money label.
        DataSaver.Money += 15000;
        textMoney.text = DataSaver.Money + string.Empty;
    }

    public void Action_CloseInternetConnection()
    {
        noInternetCanvas.SetActive(false);
    }
	
    /// <summary>
    /// Fills the skill panel for the selected character's skill skillNumber and disables the buy
    /// button if that skill is already owned. The number is kept for Action_BuySkill.
    /// </summary>
    public void Action_ShowSkill(int skillNumber)
    {
		_currentSkillNumber = skillNumber;

		imageInskillsCanvas.sprite = listOfSpritesSkills[DataSaver.SelectedCharacter][skillNumber];
		textSkillName.text = _characters[DataSaver.SelectedCharacter].GetSkillName(skillNumber);
		textSkillDescription.text = _characters[DataSaver.SelectedCharacter].GetSkillDescription(skillNumber);

		buttonBuySkill.interactable = !_characters[DataSaver.SelectedCharacter].IsSkillAllow(skillNumber);

		textButtonBuySkill.text = Localizer.Buy + " (" + _characters[DataSaver.SelectedCharacter].GetSkillPrice(skillNumber) + ")";

        _HideSomeUI();
        skillsCanvas.SetActive(true);
	}

    public void Action_CloseShowSkills()
    {
		skillsCanvas.SetActive(false);
		_ShowSomeUI();
    }

    /// <summary>
    /// A price of zero or less means the stat cannot be improved further, so the method returns
    /// without opening the panel. The sprite and _currentCharacteristicNumber have already been
    /// updated by then.
    /// </summary>
    public void Action_ShowImproveCharacteristic(int characteristicNumber)
    {
		imageImproving.sprite = spritesCharacteristics[characteristicNumber];
		_currentCharacteristicNumber = characteristicNumber;
		switch (characteristicNumber)
        {
			case 0:
                int priceImproveSpeed = _characters[DataSaver.SelectedCharacter].GetTimeSpeedPrice();
                if (priceImproveSpeed <= 0)
                    return;
                textImproving.text = Localizer.Improve + " (" + priceImproveSpeed + ")";
				break;
			
            case 1:
                int priceImproveHP = _characters[DataSaver.SelectedCharacter].GetHPPrice();
                if (priceImproveHP <= 0)
                    return;
                textImproving.text = Localizer.Improve + " (" + priceImproveHP + ")";
				break;
			
            case 2:
                int priceImproveChakraVolume = _characters[DataSaver.SelectedCharacter].GetChakraVolumePrice();
                if (priceImproveChakraVolume <= 0)
                    return;
                textImproving.text = Localizer.Improve + " (" + priceImproveChakraVolume + ")";
				break;
			
            case 3:
                int priceImproveChakraSpeed = _characters[DataSaver.SelectedCharacter].GetChakraSpeedPrice();
                if (priceImproveChakraSpeed <= 0)
                    return;
                textImproving.text = Localizer.Improve + " (" + priceImproveChakraSpeed + ")";
				break;
		}

        ImageImproveCharacteristics.SetActive(true);
        _HideSomeUI();
	}

    /// <summary>
    /// Redraws the stat bars, so improvements made in the panel show in the menu.
    /// </summary>
    public void Action_CloseImproveCharacteristic()
    {
		_ChangeName();

        ImageImproveCharacteristics.SetActive(false);
        _ShowSomeUI();
	}

    public void Action_CloseSkillNoMoneyCanvas()
    {
        skillNoMoneyCanvas.SetActive(false);
    }

    /// <summary>
    /// With too little money the no-money panel opens and nothing else changes. Otherwise the skill
    /// is marked owned and paid for, the buy button is disabled and the menu skill icons are
    /// redrawn. For example, with 1000 money and a price of 400, 600 remains.
    /// </summary>
    public void Action_BuySkill()
    {
		int price = _characters[DataSaver.SelectedCharacter].GetSkillPrice(_currentSkillNumber);

		if (DataSaver.Money < price)
        {
			skillNoMoneyCanvas.SetActive(true);
		} 
        else
        {
			_characters[DataSaver.SelectedCharacter].SetIsSkillAllow(_currentSkillNumber, true);
			
            DataSaver.Money -= price;
			textMoney.text = DataSaver.Money + string.Empty;
			
            buttonBuySkill.interactable = !_characters[DataSaver.SelectedCharacter].IsSkillAllow(_currentSkillNumber);

			for (int i = 0; i < imagesSkills.Length; i++)
            {
				imagesSkills[i].sprite = _characters[DataSaver.SelectedCharacter].IsSkillAllow(i) ? listOfSpritesSkills[DataSaver.SelectedCharacter][i] : listOfSpritesSkillsDeny[DataSaver.SelectedCharacter][i];
			}
		}
	}
	
    /// <summary>
    /// After a purchase, _RenderBuyButton swaps Buy for Play and refreshes the skill buttons.
    /// </summary>
    public void Action_BuyCharacter()
    {
		int price = _characters[DataSaver.SelectedCharacter].CharacterPrice;
		
        if (DataSaver.Money < price)
        {
			skillNoMoneyCanvas.SetActive(true);
		} 
        else
        {
			_characters[DataSaver.SelectedCharacter].SetIsAllow(true);
			
            DataSaver.Money -= price;
			textMoney.text = DataSaver.Money + string.Empty;

            _RenderBuyButton();
		}
	}

    /// <summary>
    /// Looks up the current price of the chosen stat. For a number outside 0 to 3 the price stays
    /// 0.
    /// </summary>
    public void Action_Improve()
    {
        int priceImprove = 0;
        switch (_currentCharacteristicNumber)
        {
            case 0:
                priceImprove = _characters[DataSaver.SelectedCharacter].GetTimeSpeedPrice();
                break;
            case 1:
                priceImprove = _characters[DataSaver.SelectedCharacter].GetHPPrice();
                break;
            case 2:
                priceImprove = _characters[DataSaver.SelectedCharacter].GetChakraVolumePrice();
                break;
            case 3:
                priceImprove = _characters[DataSaver.SelectedCharacter].GetChakraSpeedPrice();
                break;
        }

		if (DataSaver.Money < priceImprove)
        {
			skillNoMoneyCanvas.SetActive(true);
		} 
        else
        {
			// Pays before improving, then redraws the bars and reads the next price. If the stat
			// has no further price the panel closes, otherwise the label shows the new cost.
			DataSaver.Money -= priceImprove;
			textMoney.text = DataSaver.Money + string.Empty;

			_ChangeName();
	    
            switch (_currentCharacteristicNumber)
            {
			    case 0:
				    _characters[DataSaver.SelectedCharacter].ImproveTimeSpeed();

                    int priceTimeSpeed = _characters[DataSaver.SelectedCharacter].GetTimeSpeedPrice();
                    if (priceTimeSpeed <= 0)
                    {
                        // Reaching the top level closes the panel through
                        // Action_CloseImproveCharacteristic, which redraws the bars again.
                        Action_CloseImproveCharacteristic();
                        return;
                    }
                    textImproving.text = Localizer.Improve + " (" + priceTimeSpeed + ")";
				    break;
			
                case 1:
				    _characters[DataSaver.SelectedCharacter].ImproveHP();

                    int currentPriceHP = _characters[DataSaver.SelectedCharacter].GetHPPrice();
                    if (currentPriceHP <= 0)
                    {
                        Action_CloseImproveCharacteristic();
                        return;
                    }
                    textImproving.text = Localizer.Improve + " (" + currentPriceHP + ")";

				    break;
			
                case 2:
				    _characters[DataSaver.SelectedCharacter].ImproveChakraVolume();

                    int priceChakraVolume = _characters[DataSaver.SelectedCharacter].GetChakraVolumePrice();
                    if (priceChakraVolume <= 0)
                    {
                        Action_CloseImproveCharacteristic();
                        return;
                    }
                    textImproving.text = Localizer.Improve + " (" + priceChakraVolume + ")";
				    break;
			
                case 3:
				    _characters[DataSaver.SelectedCharacter].ImproveChakraSpeed();
				    
                    int priceChakraSpeed = _characters[DataSaver.SelectedCharacter].GetChakraSpeedPrice();
                    if (priceChakraSpeed <= 0)
                    {
                        Action_CloseImproveCharacteristic();
                        return;
                    }
                    textImproving.text = Localizer.Improve + " (" + priceChakraSpeed + ")";
				    break;
		    }
        }
    }

    /// <summary>
    /// Starts the black hole (kakashi second skill).
    /// </summary>
    private void _StartBlackHole()
    {
        // Invoked one second after character 3 starts skill 2. _ResetExecutionSkill2 later turns
        // the renderer off.
        blackHolePoint.SetActive(true);
        blackHoleRenderer.gameObject.SetActive(true);
    }

    /// <summary>
    /// Acts only in the menu scene. It re-reads the four localized names, replaces the Character
    /// objects with new ones and redraws through _ChangeName.
    /// </summary>
    public void API_ReinitCharacters()
    {
        if (GameData.currentScene == CurrentScene.MENU)
        {
            names[0] = Localizer.Character1Name;
            names[1] = Localizer.Character2Name;
            names[2] = Localizer.Character3Name;
            names[3] = Localizer.Character4Name;

            _characters[0] = new Character1();
            _characters[1] = new Character2();
            _characters[2] = new Character3();
            _characters[3] = new Character4();

            _ChangeName();
        }
    }
}
