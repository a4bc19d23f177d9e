/*
 * Kills enemies whose AttackedTrigger enters it and destroys Suriken-tagged objects with a block
 * sound, with no finish state.
 */
using UnityEngine;

public class Resengan : MonoBehaviour
{

	public AudioSource blockSuriken;

    private void OnTriggerEnter2D(Collider2D other)
    {
        var attackedTrigger = other.gameObject.GetComponent<AttackedTrigger>();
        if (!attackedTrigger)
        {
			if (other.tag == "Suriken")
			{
				blockSuriken.Play();
				Destroy(other.gameObject);
			}
            return;
        }
        attackedTrigger.enemy.API_Die();
    }
}
