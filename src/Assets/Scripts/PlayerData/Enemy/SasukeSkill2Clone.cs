/*
 * Holds an animator and an attack sound, with no behaviour of its own.
 */
using UnityEngine;

public class SasukeSkill2Clone : MonoBehaviour
{
  public Animator animator;
  public AudioSource soundAttack;
}
