/*
 * Holds only a death sound, with no behaviour of its own.
 */
using UnityEngine;

public class NarutoCloneAttack : MonoBehaviour
{
  public AudioSource soundDie;
}
