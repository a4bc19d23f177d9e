using UnityEngine;
using UnityEngine.UI;

public class AttackTrigger : MonoBehaviour
{
  public Text textMoney;
  public AudioSource blockSuriken;

  private void OnTriggerEnter2D(Collider2D other)
  {
    var got = other.GetComponent<AttackedTrigger>();
    if (!got)
    {
      var got_ = other.GetComponent<Suriken>();
      if (!got_)
      {
        var got2 = other.GetComponent<Suriken2>();
        if (!got2)
        {
          return;
        }

        blockSuriken.Play();
        got2.API_Destroy();
        return;
      }

      blockSuriken.Play();
      got_.API_Destroy();
      return;
    }

    got.enemy.API_Die();
  }
}
