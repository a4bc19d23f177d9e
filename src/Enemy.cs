/*
 * Drives one spawned enemy. Awake registers it with the current platform and starts a poll for
 * active player skills every 0.1 s. API_Attack hurts or kills the character once. The
 * API_*Attacked entry points start timed chains of Invoke calls that show a skill effect, call
 * API_Die and clean up. API_Die credits the kill and money to GameData and picks a death animation
 * from the black hole state, the running Menu skill and DataSaver.SelectedCharacter. Subclasses
 * must set _damageValue, _priceValue and _attackSound before API_Attack runs.
 */
using UnityEngine;

public class Enemy : MonoBehaviour {

	// Starting attributes
	protected CharacterController _cc;
	protected Menu _menu;
	protected Animator _animator;
	/// <summary>
	/// Every scene object tagged Scream, found once in Awake; a death picks one at random to play.
	/// </summary>
	protected GameObject[] _screams;

	protected AudioSource _dieFromKamui;

	protected bool _isDie;
	/// <summary>
	/// Set by the first API_Attack that passes its checks and not cleared anywhere in these files,
	/// so each enemy attacks at most once.
	/// </summary>
	protected bool _isShoted;
	/// <summary>
	/// Subtracted from GameData._currentHP; subclasses set it in Start, either to a fixed value or
	/// to the full max HP for a boss.
	/// </summary>
	protected int _damageValue;
	protected int _priceValue;
	protected AudioSource _attackSound;

	/// <summary>
	/// When set, API_Attack returns early; it holds whatever the skill poll saw when it latched.
	/// </summary>
	protected bool _isDenyAll;

	public bool isVisible;

	public bool isDie { get { return _isDie; } }

	/// <summary>
	/// Latches after the first poll that sees a skill, so later polls return at once and _isDenyAll
	/// keeps its value.
	/// </summary>
	protected bool _isCatchedSkills;

	/// <summary>
	/// Shared index into sparks and sparks2, so a Kakashi spark attack shows a matching pair.
	/// </summary>
	protected int _sparkRandom;

	public GameObject narutoClone;
	public NarutoCloneAttack narutoCloneAttack;
	public GameObject narutoFoxEnemyGameObject;
	public NarutoFoxEnemy narutoFoxEnemy;

	public GameObject sasukeSkill2CloneGameObject;
	public SasukeSkill2Clone sasukeSkill2Clone;

	public GameObject kakashiSkill1CloneGameObject;
	public KakashiSkill1Clone kakashiSkill1Clone;

	public SakuraSuriken sakuraSuriken;
	
	public ObjectToBlackHole objectToBlackHole;

	public GameObject[] sparks;
	public GameObject[] sparks2;
	public GameObject sparksDie;

	public GameObject explosion;

	public GameObject particleBoss;


	// Checking player visible

	void OnBecameVisible() {
		// Until the first camera sees the enemy, _CheckSkills returns early because isVisible is
		// false.
		_animator.enabled = true;
		isVisible = true;
	}


	void OnBecameInvisible() {
		Destroy (gameObject);
	}

	// Starting methods

	void Awake () {

		// Initializing properties
		_cc = GameObject.FindWithTag ("Character").GetComponent <CharacterController> ();

		_menu = GameObject.FindWithTag ("Menu").GetComponent <Menu> ();

		_screams = GameObject.FindGameObjectsWithTag ("Scream");

		_dieFromKamui = GameObject.FindWithTag ("DieFromKamui").GetComponent <AudioSource> ();


		// Setting as children
		transform.parent = PlatformChecker.spawnedPlatform;


		// Adding to enemies collection
		PlatformChecker.enemies.Add (gameObject.GetComponent <Enemy> ());

	
		// Get animator
		_animator = GetComponent <Animator> ();

		// Setting some properties to start
		_isDenyAll = false;

		isVisible = false;

		_isCatchedSkills = false;

		// The int overload excludes the upper bound, so with 3 sparks this gives 0, 1 or 2;
		// sparks2 needs at least as many entries because _SparkAttack uses the same index.
		_sparkRandom = Random.Range (0, sparks.Length);



		// Start tracking
		InvokeRepeating ("_CheckSkills", 1.0f, 0.1f);

	}

	// Private methods

	protected void _CheckSkills() {
		// Runs every 0.1 s from 1 s after Awake, and reacts only after the enemy has been seen and
		// before any skill has been caught.
		if (!isVisible || _isCatchedSkills) {
			return;
		}

		_isDenyAll = _menu.isExecutionSkill1 || _menu.isExecutionSkill2 || _menu.isExecutionSkill3;

		// Character 2's third skill is excluded, so the enemy can still attack during it;
		// _MinusLive separately skips the HP loss in that case.
		if (_menu.isExecutionSkill3 && DataSaver.SelectedCharacter == 2) {
			_isDenyAll = false;
		}

		if (_isDenyAll) {

			// Latched before dispatch, so the reaction below runs once per enemy.
			_isCatchedSkills = true;

			if (_menu.isExecutionSkill1) {

				switch (DataSaver.SelectedCharacter) {

				// Naruto skill 1 
				case 0: 

					// Clone appears at 0.5 s, the enemy dies at 0.6 s and the clone is destroyed
					// at 0.85 s.
					Invoke ("_NarutoSkill1", 0.5f);

					break;

				// Sakura skill 1
				case 1:
									
					break;

				// Sasuke skill 1

				case 2:


					break;

				// Kakashi skill 1

				case 3:


					break;

				}

			}

			if (_menu.isExecutionSkill2) {



			}

			if (_menu.isExecutionSkill3) {
				

			}

		}
	}

	// Skill methods
	protected void _NarutoSkill1() {
		narutoClone.SetActive (true);
		Invoke ("_NarutoSkill1_1", 0.1f);
	}

	protected void _NarutoSkill1_1() {
		API_Die ();
		narutoCloneAttack.soundDie.Play ();
		Invoke ("_NarutoSkill1_2", 0.25f);
	}

	protected void _NarutoSkill1_2() {
		Destroy (narutoClone);
	}

	// End skill methods


	// Private methods

	protected void _ResetAnimationFlags() {
		// API_Attack calls this before setting IsShot and again 0.25 s later to end the shot pose.
		_animator.SetBool ("IsIdle", true);
		_animator.SetBool ("IsShot", false);
		_animator.SetBool ("IsDie", false);
	}

	protected void _MinusLive() {

		// Checking is sasuke skill3 execution now?
		if (_menu.isExecutionSkill3 && DataSaver.SelectedCharacter == 2) {
			// Checked when the delayed call fires, not when the attack started.
			return;
		}

		// With HP 40 and _damageValue 13, HP becomes 27 0.3 s after the attack.
		GameData._currentHP -= _damageValue;
	}

	protected void _FoxAttack() {

		// Play attack
		narutoFoxEnemy.animator.SetBool ("Shot " + CharacterController.foxShotNumber, true);

		// The bool name is built from the counter, so 3 gives "Shot 3". Shot 0 plays soundResengan
		// and waits 0.35 s; the others play the common attack sound and wait 0.1 to 0.2 s.
		switch (CharacterController.foxShotNumber) {

            case 0:
				narutoFoxEnemy.soundResengan.Play ();
				Invoke ("_FinishAttack", 0.35f);
                break;

            case 1: 
				narutoFoxEnemy.soundAttack.Play ();
				Invoke ("_FinishAttack", 0.15f);
                break;

            case 2: 
				narutoFoxEnemy.soundAttack.Play ();
				Invoke ("_FinishAttack", 0.15f);
                break;

            case 3: 
				narutoFoxEnemy.soundAttack.Play ();
				Invoke ("_FinishAttack", 0.15f);
                break;

            case 4: 
				narutoFoxEnemy.soundAttack.Play ();
				Invoke ("_FinishAttack", 0.15f);
                break;

            case 5: 
				narutoFoxEnemy.soundAttack.Play ();
				Invoke ("_FinishAttack", 0.1f);
                break;

            case 6: 
				narutoFoxEnemy.soundAttack.Play ();
				Invoke ("_FinishAttack", 0.2f);
                break;

		}

	}

	/// <summary>
	/// The enemy dies at once while the sound plays, and the clone is removed 0.35 s later.
	/// </summary>
	protected void _SasukeAttack() {
		sasukeSkill2Clone.soundAttack.Play ();
		Invoke ("_FinishSasukeAttack", 0.35f);
		API_Die ();
	}

	protected void _KakashiAttack() {
		kakashiSkill1Clone.soundAttack.Play ();
		Invoke ("_FinishKakashiAttack", 0.35f);
		API_Die ();
	}

	protected void _SparkAttack() {
		// Shows the pair picked in Awake and kills the enemy in the same step.
		sparks[_sparkRandom].SetActive(true);
		sparks2[_sparkRandom].SetActive(true);

		API_Die ();
	}

	protected void _FinishKakashiAttack() {
		kakashiSkill1Clone.animator.SetBool ("IsTeleport", true);
		_cc.API_KakashiBackTeleport ();
		Destroy (kakashiSkill1CloneGameObject);
	}

	protected void _FinishSasukeAttack() {
		sasukeSkill2Clone.animator.SetBool ("IsTeleport", true);
		_cc.API_SasukeBackTeleport ();
		Destroy (sasukeSkill2CloneGameObject);
	}

	protected void _FinishAttack() {

		// Shots 4 to 6 keep the fox on screen longer before _FinishAttack2, while API_Die below
		// runs right away in every case.
		switch (CharacterController.foxShotNumber) {

            case 0:
				_FinishAttack2 ();
                break;

            case 1: 
				_FinishAttack2 ();
                break;

            case 2: 
				_FinishAttack2 ();
                break;

            case 3: 
				_FinishAttack2 ();
                break;

            case 4: 
				Invoke ("_FinishAttack2", 0.15f);
                break;

            case 5: 
				Invoke ("_FinishAttack2", 0.15f);
                break;

            case 6: 
				Invoke ("_FinishAttack2", 0.3f);
                break;

		}

		API_Die ();

	}

	protected void _FinishAttack2() {

		// Set off fox animation attack
		narutoFoxEnemy.animator.SetBool ("Shot " + CharacterController.foxShotNumber, false);
		narutoFoxEnemy.animator.SetBool ("IsTeleport", true);

		// The shared counter must still match _FoxAttack so the same Shot bool is cleared above.
		// Values 0 to 5 step up by one and 6 wraps to 1, so shot 0 is not chosen again.
		if (CharacterController.foxShotNumber < 6) {
			CharacterController.foxShotNumber++;
		} else {
			CharacterController.foxShotNumber = 1;
		}

		_cc.API_BackFoxTeleport ();

		Destroy (narutoFoxEnemyGameObject);

	}

	protected void _SwitchOffToBlackHoleObject() {
		// Runs 1 s after the black hole attack, which leaves time for the black hole death
		// animation.
		Destroy (gameObject);
	}


	// Public methods

	public virtual void API_Attack() 
	{

		// A latched skill, death or an earlier attack each make the call a no-op.
		if (_isDenyAll) {
			return;
		}

		// Checking is dead or alerady shooted
		if (_isDie) {
			return;
		}

		if (_isShoted) {
			return;
		}

		_isShoted = true;

		// Play attack 
		_attackSound.Play ();

		// The int cast drops any fraction before comparing. HP 10 against damage 10 ends the
		// character at once, while HP 11 takes the delayed _MinusLive path.
		if ((int)GameData._currentHP <= _damageValue) {

			// To zero
			GameData._currentHP = 0;

			// Die it so much
			_cc.API_Killed ();

			// Clean animation flags
			_ResetAnimationFlags ();

			// Animation shot
			_animator.SetBool ("IsIdle", false);
			_animator.SetBool ("IsShot", true);

			Invoke ("_ResetAnimationFlags", 0.25f);

		} else {


			// Minus live
			Invoke ("_MinusLive", 0.3f);

			// Clean animation flags
			_ResetAnimationFlags ();

			// Animation shot
			_animator.SetBool ("IsIdle", false);
			_animator.SetBool ("IsShot", true);

			// The character is notified at once, though HP drops only when _MinusLive fires 0.3 s
			// later.
			_cc.API_Damaged ();

			Invoke ("_ResetAnimationFlags", 0.25f);
		}

	} // End  API_Attack

	public virtual void API_DieSakura() {

		// Credits the kill like API_Die but always uses the IsDieSkill3 animation and shows the
		// explosion.
		explosion.SetActive (true);

		// Set global killed
		GameData.killed++;

		// Plus money

		GameData.money += _priceValue;

		// Start die
		_isDie = true;

		// Int Random.Range(0, 4) returns 0 to 3, so 2 and 3 give a scream on half of deaths.
		if(Random.Range(0, 4) > 1) {
			_screams[Random.Range(0, _screams.Length)].GetComponent <AudioSource> ().Play();
		}

		_ResetAnimationFlags ();

		// Animation die
		_animator.SetBool ("IsIdle", false);
		_animator.SetBool ("IsDieSkill3", true);

		particleBoss.SetActive (false);

	}

	public virtual void API_Die()
	{

        // Remove boss particle
        particleBoss.SetActive(false);

		// Set global killed
		GameData.killed++;

		// Plus money

		GameData.money += _priceValue;

		// Start die
		_isDie = true;

		// Clean animation flags
		_ResetAnimationFlags ();

		_animator.SetBool ("IsIdle", false);

		// API_BlackHoleAttacked enables this component before calling API_Die, which selects the
		// black hole animation here.
		if (objectToBlackHole.enabled) {

			particleBoss.SetActive(false);

			// Animation blackhole
			_animator.SetBool("IsDieBlackHole", true);

			// The shared Kamui source starts only if idle, so enemies dying together don't restart
			// it.
			if (!_dieFromKamui.isPlaying) {
				_dieFromKamui.Play();
			}

		} else {
		
			// Only the first running skill slot counts, checked from 1 to 3; with none running the
			// plain IsDie animation plays.
			if (_menu.isExecutionSkill1) {


				switch(DataSaver.SelectedCharacter) {

					case 0:
						_animator.SetBool("IsDie", true);
						break;

					case 1:
						_animator.SetBool ("IsDie", true);
						break;

					case 2:

						_animator.SetBool ("IsDieKaton", true);


						break;

					case 3:
						_animator.SetBool ("IsDieSkill3", true);

						break;

				}

			} else if (_menu.isExecutionSkill2) {

				switch (DataSaver.SelectedCharacter) {

					case 0:
					_animator.SetBool ("IsDieSkill3", true);
					break;

					case 1:
					_animator.SetBool ("IsDieSkill3", true);
					break;

					case 2:
					_animator.SetBool ("IsDieSkill3", true);
					break;

					case 3:
					_animator.SetBool("IsDieBlackHole", true);
					break;

				}

			} else if (_menu.isExecutionSkill3) {

				switch (DataSaver.SelectedCharacter) {

					case 0:
					_animator.SetBool ("IsDieSkill3", true);
					break;

					case 1:
					_animator.SetBool ("IsDieSkill3", true);
					break;

					case 2:
					_animator.SetBool ("IsDieSkill3", true);
					break;

					case 3:
					sparksDie.SetActive(true);
					_animator.SetBool("IsDie", true);
					break;

				}

			} else 
			{
				// Animation die
				_animator.SetBool ("IsDie", true);
			}

			// Only this branch rolls a scream; black hole deaths play the Kamui sound instead.
			if(Random.Range(0, 4) > 1) {
				_screams[Random.Range(0, _screams.Length)].GetComponent <AudioSource> ().Play();
			}

		}

	} // End API_Die

	/// <summary>
	/// Each entry point activates its effect object first and defers the attack by 0.1 s.
	/// </summary>
	public void API_FoxAttacked() {
		narutoFoxEnemyGameObject.SetActive (true);
		Invoke ("_FoxAttack", 0.1f);
	}

	public void API_SasukeSkill2Attacked() {
		sasukeSkill2CloneGameObject.SetActive (true);
		Invoke ("_SasukeAttack", 0.1f);
	}

	public void API_KakashiSkill1Attacked() {
		kakashiSkill1CloneGameObject.SetActive (true);
		Invoke ("_KakashiAttack", 0.1f);
	}

	public void API_KakashiSkill3Attacked() {
		Invoke ("_SparkAttack", 0.1f);
	}

	public void API_BlackHoleAttacked() {
		objectToBlackHole.enabled = true;
		API_Die ();
		Invoke ("_SwitchOffToBlackHoleObject", 1.0f);
	}

	public void API_SakuraSurikenAttacked(Vector3 to) {
		// The path runs from the character's position to the given point and is set before the
		// object is activated.
		sakuraSuriken.SetFromTo (_cc.GetComponent <Transform> ().position, to);
		sakuraSuriken.gameObject.SetActive (true);
	}
}
