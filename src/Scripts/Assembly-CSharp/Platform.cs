/*
 * Flags the platform once no camera renders it, and Shifting moves it along x by platformsWidth
 * minus 12, keeping y.
 */
using UnityEngine;

public class Platform : MonoBehaviour {

	public Vector3[] enemySpawnPoints;

	public bool isBottomOnly;

	public bool isInvisible;

	private void Awake()
	{
		isInvisible = false;
	}

	private void OnBecameInvisible()
	{
		isInvisible = true;
	}

	public void Shifting(float platformsWidth)
	{
		transform.position = new Vector2(transform.position.x + platformsWidth - 12, transform.position.y);
	}
}
