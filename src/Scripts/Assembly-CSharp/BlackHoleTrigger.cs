/*
 * When a collider named TriggerForFox enters, calls API_BlackHoleAttacked on its enemy.
 */
using UnityEngine;

public class BlackHoleTrigger : MonoBehaviour
{
	private void OnTriggerEnter2D(Collider2D other)
	{
		if (other.name == "TriggerForFox")
		{
			other.GetComponent<TriggerForFox>().enemy.API_BlackHoleAttacked();
        }
    }
}
