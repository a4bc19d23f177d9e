using UnityEngine;

public class Enemy8 : Enemy {

	public GameObject suriken;

	public static AudioSource soundGoal2;

    // Start
    void Start ()
    {

        // Set some properties
        if (Random.Range(0, 10) > 1 || GameData.killed < 7)
        {
            _damageValue = 50;
        } else
        {
            _damageValue = (int)GameData._maxHP;
            particleBoss.SetActive (true);
        }
        _priceValue = 32;

        // Initializing attack sound
        _attackSound = GameData.enemy8AttackSound;

		if (soundGoal2 == null) {
			soundGoal2 = GameObject.FindWithTag ("SoundSurikenGoal2").GetComponent <AudioSource> ();
		}
    }

	void _SwitchOnSuriken() {
		suriken.SetActive (true);
	}

	void _PlaySound() {
		_attackSound.Play ();
	}

	public override void API_Attack()
	{

		// Checking is dead or alerady shooted
		if (_isDie) {
			return;
		}

		if (_isShoted) {
			return;
		}

		// Checking narutoSkill2
		if (_cc.isStartNarutoSkill2) {
			return;
		}

		_isShoted = true;

		// Send suriken
		Invoke ("_SwitchOnSuriken", 0.1f);
		Invoke ("_PlaySound", 0.3f);

		if (GameData._currentHP <= _damageValue) {

			// Clean animation flags
			_ResetAnimationFlags();

			// Animation shot
			_animator.SetBool ("IsIdle", false);
			_animator.SetBool ("IsShot", true);

			Invoke ("_ResetAnimationFlags", 0.25f);

		} else {

			// Clean animation flags
			_ResetAnimationFlags();

			// Animation shot
			_animator.SetBool ("IsIdle", false);
			_animator.SetBool ("IsShot", true);

			Invoke ("_ResetAnimationFlags", 0.25f);
		}
	}

	public void API_SurikenGoal() {
		if (_cc.isStartNarutoSkill2) {
			return;
		}

		if ((int)GameData._currentHP <= _damageValue) {

			// To zero
			GameData._currentHP = 0;

			// Die it so much
			_cc.API_Killed ();

		} else {

			// Minus live
			Invoke ("_MinusLive", 0.3f);

			_cc.API_Damaged ();

		}
	}

	public override void API_DieSakura() {

		explosion.SetActive (true);

		// Set global killed
		GameData.killed++;

		// Plus money
		GameData.money += _priceValue;

		// Start die
		_isDie = true;

		if(Random.Range(0, 4) > 1) {
			_screams[Random.Range(0, _screams.Length)].GetComponent <AudioSource> ().Play();
		}

		// Clean animation flags
		_ResetAnimationFlags ();
		_animator.SetBool ("IsIdle", false);

		_animator.SetBool ("IsDie", true);

		particleBoss.SetActive (false);

	}

	public override void API_Die() {

		// Set global killed
		GameData.killed++;

		// Plus money
		GameData.money += _priceValue;

		// Start die
		_isDie = true;

		if(Random.Range(0, 4) > 1) {
			_screams[Random.Range(0, _screams.Length)].GetComponent <AudioSource> ().Play();
		}

		// Clean animation flags
		_ResetAnimationFlags ();
		_animator.SetBool ("IsIdle", false);

		if (objectToBlackHole.enabled) {

			// Animation blackhole
			_animator.SetBool ("IsDieBlackHole", true);

		} else {
			_animator.SetBool ("IsDie", true);
		}

		particleBoss.SetActive (false);

	}
}
