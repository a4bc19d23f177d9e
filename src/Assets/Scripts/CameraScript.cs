/*
 * Eases the camera back toward x = 0, y = 0 every frame, then jitters it while blackHole is active
 * or isShaking is set. Awake sets frame pacing, keeps the screen awake and turns off multi-touch.
 */
using UnityEngine;

public class CameraScript : MonoBehaviour
{
	float xVelocity;
	float yVelocity;
	float _startDistance;
	public GameObject blackHole;
	public bool isShaking;

	void Awake () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		QualitySettings.vSyncCount = 2;
		Application.targetFrameRate = 30;
		Input.multiTouchEnabled = false;
	}
	void Update()
	{
		float newPosX = Mathf.SmoothDamp(transform.position.x, 0, ref xVelocity, smoothTime);
		float newPosY = Mathf.SmoothDamp(transform.position.y, 0, ref yVelocity, smoothTime);
		transform.position = new Vector3(newPosX, newPosY, transform.position.z);
		// The shake runs after smoothing, so the random offset sits on top of the eased position
		// and SmoothDamp pulls it back on the next frame.
		_Shaking ();
	}
	void _Shaking () {
		if (blackHole.activeSelf || isShaking) {
			float randomX = Random.Range (-0.1f, 0.1f);
			float randomY = Random.Range (-0.1f, 0.1f);
			transform.position = new Vector3 (transform.position.x + randomX, transform.position.y + randomY, transform.position.z);
		}
	}
	float smoothTime = 0.3f;
}
