/*
 * Each Update while started and not paused moves every platform left by speed × deltaTime. It
 * passes any platform marked isInvisible to Shifting with platformsWidth, clears the mark, and
 * writes the truncated total distance to GameData.scored. Awake puts this instance in the static
 * self.
 */
using UnityEngine;

public class WorldShifter : MonoBehaviour {

	public static WorldShifter self;

	public Platform[] platforms;

	public float speed;

	public float platformsWidth;

	public bool isStarted;

	public bool isPaused;

	private float _shifted;

	private void Awake()
	{
		self = this;
	}

	private void Update()
	{
		if (!isStarted || isPaused)
		{
			return;
		}

		float shift = speed * Time.deltaTime;
		foreach (Platform platform in platforms)
		{
			platform.transform.position = new Vector3(platform.transform.position.x - shift, platform.transform.position.y, platform.transform.position.z);
			if (platform.isInvisible)
			{
				platform.Shifting(platformsWidth);
				platform.isInvisible = false;
			}
		}

		_shifted += shift;
		GameData.scored = (int)_shifted;
	}

	public void Pause()
	{
		isPaused = true;
	}

	public void Resume()
	{
		isPaused = false;
	}
}
