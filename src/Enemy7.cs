using UnityEngine;

public class Enemy7 : Enemy {

    // Start
    void Start()
    {

        // Set some properties
        if (Random.Range(0, 10) > 1 || GameData.killed < 7)
        {
            _damageValue = 19;
        } else
        {
            _damageValue = (int)GameData._maxHP;
            particleBoss.SetActive (true);
        }

        _priceValue = 28;

        // Initializing attack sound
        _attackSound = GameData.enemy7AttackSound;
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

		// Animation die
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

		// Animation die
		_animator.SetBool ("IsIdle", false);

		if (objectToBlackHole.enabled) {

			// Animation die
			_animator.SetBool ("IsDieBlackHole", true);

		} else {
			_animator.SetBool ("IsDie", true);
		}

		particleBoss.SetActive (false);

	}
}
