/*
 * Holds an animator and two sound sources, soundAttack and soundResengan.
 */
using UnityEngine;

public class NarutoFoxEnemy : MonoBehaviour
{
  public Animator animator;
  public AudioSource soundAttack;
  public AudioSource soundResengan;
}
