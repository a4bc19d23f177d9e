using UnityEngine;

public class Suriken : MonoBehaviour {

	private float _shiftingSpeed;
	private Transform _characterTransform;
	/// <summary>
	/// target holds the character centre, moved onto this object's own z plane so that aiming stays
	/// in 2D.
	/// </summary>
	private Vector3 target, _direction;

	private Menu _menu;
	private GameObject _blackHole;
	protected CharacterController _cc;

	public Enemy6 enemy;
	public GameObject narutoClone, sparksDie;
	protected bool _isDenyAll, _isCatchedSkills;

	void Awake(){
		_shiftingSpeed = 1.5f;

		_isDenyAll = false;
		_isCatchedSkills = false;

		_menu = GameObject.FindWithTag ("Menu").GetComponent<Menu> ();

		target = GameObject.FindWithTag ("CharacterCenter").GetComponent<Transform> ().position;

		_cc = GameObject.FindWithTag ("Character").GetComponent<CharacterController>();

		target.z = transform.position.z;
		transform.LookAt (target);
		transform.Rotate (0f,-90f,0f);

		// When skill 3 is already running for selected character 3, the projectile shows its
		// sparks and removes itself after 0.4 seconds.
		if(_menu.isExecutionSkill3 && DataSaver.SelectedCharacter == 3){
			sparksDie.SetActive(true);
			Invoke("_Off", 0.4f);
		}
	}

	void _Off(){
		Destroy (gameObject);
	}

	void Start () {

		_direction = new Vector3(target.x, target.y, 0) - transform.position;
		_blackHole = GameObject.FindWithTag ("BlackHole");
		// A black hole, when present, replaces the character as the aim point.
		if (_blackHole) {
			_direction = _blackHole.transform.position - transform.position;
		}
		_direction.z = 0;
		// The force is applied once here. With the direction normalized, its size is 1.5 times the
		// fixed step, e.g. 0.03 for a 0.02 step.
		GetComponent<Rigidbody2D> ().AddForce (_direction.normalized * _shiftingSpeed * Time.fixedDeltaTime);
	}

	void _DestroyInBH(){
		Destroy (gameObject);
	}

	void Update () {
		// Once a skill has caught this projectile, _isDenyAll stays true, so any later collision
		// destroys it without scoring.
		if (_isCatchedSkills) {
			return;
		}

		_isDenyAll = _menu.isExecutionSkill1 || _menu.isExecutionSkill2 || _cc.isStartNarutoSkill2 || _cc.isStartNarutoSkill3 || _cc.isStartKakashiSkill2 || _menu.isExecutionSkill3;

		if (_isDenyAll) {
			
			_isCatchedSkills = true;
			
			//naruto---------------------------
			if (_menu.isExecutionSkill1) {
				switch (DataSaver.SelectedCharacter) {
				case 0:
					_NarutoSkill1 ();
					break;
				case 1:
					break;
				case 2:		
					break;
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

	protected void _NarutoSkill1(){		
		narutoClone.SetActive (true);
		// The clone stays visible for 0.35 seconds before it and the projectile are destroyed.
		Invoke ("_NarutoSkill1_2", 0.35f);
	}

	protected void _NarutoSkill1_2(){
		Destroy (narutoClone);
		Destroy (gameObject);
	}

	void OnBecameInvisible(){
		Destroy(gameObject); 
	}

	public void API_Destroy(){
		Destroy (gameObject);
	}

	void OnCollisionEnter2D(Collision2D coll){
		if (_isDenyAll) {			
			Destroy (gameObject);
		} else {
			// A hit outside any skill plays the shared goal sound and reports to the enemy before
			// the projectile is removed.
			Enemy6.soundGoal.Play ();
			enemy.API_SurikenGoal ();
			Destroy (gameObject);
		}
	}
}
