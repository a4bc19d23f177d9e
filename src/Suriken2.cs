/*
 * Moves a shuriken thrown by an Enemy8. Awake aims it at the character centre, and 0.4 s later
 * _Fly pushes it once with a force, toward a black hole instead if one exists. Update latches a
 * deny state when any player skill is running. A later collision then just removes the shuriken;
 * otherwise the collision plays the goal sound and calls the owner's API_SurikenGoal to damage the
 * character.
 */
using UnityEngine;

public class Suriken2 : MonoBehaviour {

    // Attributes

    private float _shiftingSpeed;
    private Transform _characterTransform;
    private Vector3 target;
    private Vector3 _direction;

	private Menu _menu;
	private GameObject _blackHole;

	protected CharacterController _cc;

	public Enemy8 enemy;

    public GameObject narutoClone;
	public GameObject sparksDie;

	protected bool _isDenyAll;
	protected bool _isCatchedSkills;


    // Methods

    void Awake()
    {
        // _Fly scales this by Time.fixedDeltaTime and applies it once as a force.
        _shiftingSpeed = 1.85f;

		_isDenyAll = false;

		_isCatchedSkills = false;

		_menu = GameObject.FindWithTag ("Menu").GetComponent <Menu> ();

        target = GameObject.FindWithTag("CharacterCenter").GetComponent <Transform> ().position;

		_cc = GameObject.FindWithTag ("Character").GetComponent <CharacterController> ();

        // Moving the target onto the shuriken's own z plane keeps LookAt turning it within the 2D
        // plane before the fixed -90° turn about y.
        target.z = transform.position.z;

        transform.LookAt(target);
        transform.Rotate(0f, -90f, 0f);

		// Spawned during character 3's third skill, it shows sparks and is destroyed at the same
		// 0.4 s mark when _Fly is due.
		if (_menu.isExecutionSkill3 && DataSaver.SelectedCharacter == 3) {
			sparksDie.SetActive (true);
			Invoke ("_Off", 0.4f);
		}
    }


	private void _Off() {
        Destroy(gameObject);
	}

	private void Update () {

		if (_isCatchedSkills) {
			return;
		}

		// Start tracking
		_isDenyAll = _menu.isExecutionSkill1 || _menu.isExecutionSkill2 || _cc.isStartNarutoSkill2 || _cc.isStartNarutoSkill3 || _cc.isStartKakashiSkill2 || _menu.isExecutionSkill3;

		// Unlike Enemy, this checks every frame and also counts the character's Naruto and Kakashi
		// skill flags; the first hit latches.
		if (_isDenyAll) {

			_isCatchedSkills = true;

			if (_menu.isExecutionSkill1) {

				switch (DataSaver.SelectedCharacter) {

				// Naruto skill 1 
				case 0: 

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
		Invoke ("_NarutoSkill1_2", 0.35f);
	}

	/// <summary>
	/// Removes both the clone and the shuriken 0.35 s after the clone appears.
	/// </summary>
	protected void _NarutoSkill1_2() {
		Destroy (narutoClone);

		Destroy (gameObject);
	}

    void Start()
    {
		Invoke ("_Fly", 0.4f);
    }

	void _Fly() {
		_direction = new Vector3(target.x, target.y, 0.0f) - transform.position;

		_blackHole = GameObject.FindWithTag ("BlackHole");

		// An object tagged BlackHole replaces the character as the target, and the shuriken is
		// destroyed 0.5 s later.
		if (_blackHole) {
			_direction = _blackHole.transform.position - transform.position;
			Invoke ("_DestroyInBH", 0.5f);
		}

		_direction.z = 0.0f;

		GetComponent <Rigidbody2D>().AddForce(_direction.normalized * _shiftingSpeed * Time.fixedDeltaTime);
	}

	void _DestroyInBH() {
		Destroy (gameObject);
	}

    void OnBecameInvisible()
    {
        Destroy(gameObject);
    }


    // External methods
    public void API_Destroy()
    {
        Destroy(gameObject);
    }

    void OnCollisionEnter2D(Collision2D coll)
    {
		// With a latched skill, a hit does no damage and the shuriken just disappears.
		if(_isDenyAll) {
			Destroy(gameObject);
			return;
		}
		Enemy8.soundGoal2.Play();
		// Damage goes through the owning Enemy8, which compares HP with its _damageValue.
		enemy.API_SurikenGoal();
        Destroy(gameObject);
    }
}
