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
		this.gameObject.transform.position = (Vector3) new Vector2(this.gameObject.transform.position.x + platformsWidth - 12, this.gameObject.transform.position.y);
	}
}
