/*
 * Off hides the renderer by deactivating its GameObject.
 */
using UnityEngine;

public class BlackHoleRenderer : MonoBehaviour {

	public void Off()
	{
		gameObject.SetActive(false);
	}
}
