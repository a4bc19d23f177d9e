using UnityEngine;

public class Resengan : MonoBehaviour
{

	public AudioSource blockSuriken;

    private void OnTriggerEnter2D(Collider2D other)
    {
        var atteckedTrigger = other.gameObject.GetComponent<AttackedTrigger>();
        if (!atteckedTrigger)
        {
			if (other.tag == "Suriken")
			{
				blockSuriken.Play();
				Destroy(other.gameObject);
			}
            return;
        }
        atteckedTrigger.enemy.API_Die();
    }
}
