/*
 * Flips the active state of objects chosen by number. Numbers 0 to 2 each toggle one fog object,
 * and 4 to 7 toggle every object in group1 to group4.
 */
using UnityEngine;

public class UI_Debug : MonoBehaviour
{
  public GameObject fog1;
  public GameObject fog2;
  public GameObject fog3;
  public GameObject[] group1;
  public GameObject[] group2;
  public GameObject[] group3;
  public GameObject[] group4;

  public void SwitchOff(int number)
  {
    // Any other number, 3 included, leaves everything unchanged.
    switch (number)
    {
      case 0:
        fog1.SetActive(!fog1.activeSelf);
        break;

      case 1:
        fog2.SetActive(!fog2.activeSelf);
        break;

      case 2:
        fog3.SetActive(!fog3.activeSelf);
        break;

      case 4:
        // Each item flips on its own, so a group with mixed active states stays mixed after
        // toggling.
        foreach (var item in group1)
        {
          item.SetActive(!item.activeSelf);
        }
        break;

      case 5:
        foreach (var item in group2)
        {
          item.SetActive(!item.activeSelf);
        }
        break;

      case 6:
        foreach (var item in group3)
        {
          item.SetActive(!item.activeSelf);
        }
        break;

      case 7:
        foreach (var item in group4)
        {
          item.SetActive(!item.activeSelf);
        }
        break;
    }
  }
}
