/*
 * Makes the enemy attack when a collider carrying a CharacterController enters this trigger.
 */
using UnityEngine;

public class DetectorTrigger : MonoBehaviour
{
  public Enemy enemy;

  private void OnTriggerEnter2D(Collider2D other)
  {
    var character = other.GetComponent<CharacterController>();
    if (!character)
    {
      return;
    }

    enemy.API_Attack();
  }
}
