/*
 * Sets this object's scale and x position from the screen width, then moves the skills canvas
 * under the menu canvas.
 */
using UnityEngine;

public class CharacterCube : MonoBehaviour
{
  public Transform canvasSkills;
  public Transform canvasMenu;

  private void Awake()
  {
    var width = Screen.width;
    var ratio = width / 400f;
    transform.localScale = new Vector3(ratio, ratio, ratio);

    var newX = -(width / 504f);
    // This keeps x at -3 or lower. A width of 1008 gives -2, which becomes -3, while 2016 gives
    // -4.
    newX = newX > -3 ? -3 : newX;
    transform.position = new Vector3(newX
      , transform.position.y
      , transform.position.z);

    var pos = canvasSkills.position;
    canvasSkills.parent = canvasMenu;
    canvasSkills.position = pos;
  }
}
