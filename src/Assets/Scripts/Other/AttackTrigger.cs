/*
 * Handles 2D trigger entries. A collider with AttackedTrigger kills its enemy. Otherwise, a
 * Suriken or Suriken2 plays the block sound and is destroyed. Any other collider is ignored.
 */
using UnityEngine;
using UnityEngine.UI;

public class AttackTrigger : MonoBehaviour
{
  public Text textMoney;
  public AudioSource blockSuriken;

  private void OnTriggerEnter2D(Collider2D other)
  {
    var attackedTrigger = other.GetComponent<AttackedTrigger>();
    // The checks run in order, so AttackedTrigger wins if a collider carries several of these
    // components.
    if (!attackedTrigger)
    {
      var suriken = other.GetComponent<Suriken>();
      if (!suriken)
      {
        var suriken2 = other.GetComponent<Suriken2>();
        if (!suriken2)
        {
          return;
        }

        blockSuriken.Play();
        suriken2.API_Destroy();
        return;
      }

      blockSuriken.Play();
      suriken.API_Destroy();
      return;
    }

    attackedTrigger.enemy.API_Die();
  }
}
