/*
 * Holds references to an enemy's collider, rigidbody and Enemy component.
 */
using UnityEngine;

public class AttackedTrigger : MonoBehaviour
{
  public Collider2D enemyC2;
  public Rigidbody2D enemyR2;
  public Enemy enemy;
}
