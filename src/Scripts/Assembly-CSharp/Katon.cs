/*
 * Kills the enemy behind any AttackedTrigger that enters this trigger, and destroys objects tagged
 * Suriken while playing a block sound. API_SwitchOn activates the object and plays the start
 * state, then moves to the IsKaton state after 0.857 seconds. API_Finish plays the finish state,
 * makes contacts no-ops and deactivates the object after the same delay.
 */
using UnityEngine;

public class Katon : MonoBehaviour {

	public AudioSource blockSuriken;
	public Animator animatorController;

	public bool isFinish;

    private void OnTriggerEnter2D(Collider2D other)
    {
		// Once finishing, every contact is ignored until API_SwitchOn resets the flag.
		if (isFinish)
		{
			return;
		}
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

	private void _SetKatonAnimation()
	{
		animatorController.SetBool("IsStart", false);
		animatorController.SetBool("IsKaton", true);
		animatorController.SetBool("IsFinish", false);
	}

	private void _SwitchOff()
	{
		gameObject.SetActive(false);
	}

	public void API_Finish()
	{
		isFinish = true;
		animatorController.SetBool("IsStart", false);
		animatorController.SetBool("IsKaton", false);
		animatorController.SetBool("IsFinish", true);
		Invoke("_SwitchOff", 0.857f);
	}

	public void API_SwitchOn()
	{
		gameObject.SetActive(true);
		isFinish = false;
		animatorController.SetBool("IsStart", true);
		animatorController.SetBool("IsKaton", false);
		animatorController.SetBool("IsFinish", false);
		Invoke("_SetKatonAnimation", 0.857f);
    }
}
