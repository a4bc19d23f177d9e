/*
 * Triggers a shuriken attack on each TriggerForFox enemy entering, aimed at its target.
 */
using UnityEngine;

public class SpawnSakuraSuriken : MonoBehaviour {

	public Menu menu;

	private void OnTriggerEnter2D(Collider2D other)
	{
		if (other.name == "TriggerForFox")
		{
			var fox = other.GetComponent<TriggerForFox>();
			fox.enemy.API_SakuraSurikenAttacked(fox.target.position);
		}
	}
}
