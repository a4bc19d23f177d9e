/*
 * Activates the floor object once a collider carrying a CharacterController enters this trigger.
 */
using UnityEngine;

public class FloorTrigger : MonoBehaviour {

	public GameObject floor;

	void OnTriggerEnter2D(Collider2D other) {

		if (!other.gameObject.GetComponent <CharacterController> ()) {
			return;
		}

		floor.SetActive (true);
	}
}
