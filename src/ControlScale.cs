/*
 * Each frame, pins this object's scale and world position to fixed values.
 */
using UnityEngine;

public class ControlScale : MonoBehaviour {

    void Update()
    {
        transform.localScale = new Vector3(4, 4, 1);
        transform.position = new Vector3(-3.68f, -2.866f, -0.2f);
    }
}
