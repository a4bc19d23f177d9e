/*
 * Clears the jump flag of any colliding CharacterController, ignoring other objects.
 */
using UnityEngine;

public class TopCollider : MonoBehaviour
{
	private void OnCollisionEnter2D(Collision2D coll)
	{
        var character = coll.gameObject.GetComponent<CharacterController>();
        if (!character)
        {
            return;
        }
        character.isJump = false;
	}
}
