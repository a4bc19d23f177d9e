using UnityEngine;

public class Enemy6 : Enemy {

	public GameObject suriken;

	public static AudioSource soundGoal;

    // Start
    void Start ()
    {

        // Set some properties
        if (Random.Range(0, 10) > 1 || GameData.killed < 7)
        {
            _damageValue = 16;
        } else
        {
            _damageValue = (int)GameData._maxHP;
            particleBoss.SetActive (true);
        }
        _priceValue = 24;

        // Initializing attack sound
        _attackSound = GameData.enemy6AttackSound;

		if (soundGoal == null) {
			soundGoal = GameObject.FindWithTag ("SoundSurikenGoal").GetComponent <AudioSource> ();
		}
    }

	void _SwitchOnSuriken() {
		suriken.SetActive (true);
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

		// Play attack 
		_attackSound.Play ();

		// Send suriken
		Invoke ("_SwitchOnSuriken", 0.1f);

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
}
