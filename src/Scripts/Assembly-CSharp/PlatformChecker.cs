/*
 * Fills each newly entered platform with enemies. On each Platform contact after the first, it
 * picks a random layout, queues one spawn position per enemy in the static enemiesSpawn list and
 * instantiates a random prefab per position at (100, 100, 0). 0.1 seconds later _PlaceEnemies
 * pairs the i-th entry of the static enemies list with the i-th queued position, then clears both
 * lists. Update widens the pool of prefabs as GameData.killed grows.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlatformChecker : MonoBehaviour {

	/// <summary>
	/// Nothing in this class adds to it; _PlaceEnemies loops over its Count and reads enemiesSpawn
	/// at the same index, so it needs at least as many queued positions as entries.
	/// </summary>
	public static List<Enemy> enemies = new List<Enemy>();

	/// <summary>
	/// Local positions queued in the same order as the instantiations; cleared after each placement
	/// pass.
	/// </summary>
	public static List<Vector3> enemiesSpawn = new List<Vector3>();

	public static Transform spawnedPlatform;

	/// <summary>
	/// Overwritten on every contact after the first, and left null when the entering collider has
	/// no Platform.
	/// </summary>
	public static Platform platform;

	/// <summary>
	/// Indexed by Random.Range(0, _limitRandom), so it needs at least five prefabs once killed
	/// reaches 15.
	/// </summary>
	public GameObject[] enemiesGo;

	/// <summary>
	/// Every spawn uses one of these two heights and a fixed z of -0.01.
	/// </summary>
	public float yPositionGround;
	public float yPositionHouse;

	/// <summary>
	/// Four x slots for spawns; xPosition4 is only ever paired with yPositionHouse.
	/// </summary>
	public float xPosition1;
	public float xPosition2;
	public float xPosition3;
	public float xPosition4;

	/// <summary>
	/// Per instance, so each checker skips its own first contact.
	/// </summary>
	private bool _isFirst = true;

	/// <summary>
	/// Exclusive upper bound of the prefab index; 1 means only enemiesGo[0] can spawn.
	/// </summary>
	private int _limitRandom = 1;

	private void Awake()
	{
		_limitRandom = 1;
	}

	/// <summary>
	/// Maps kills to pool size each frame: 3–6 gives 2, 7–10 gives 3, 11–14 gives 4, 15 or more
	/// gives 5; below 3 the field keeps its current value, 1 after Awake. Example: killed = 9 gives
	/// 3, so indices 0 to 2.
	/// </summary>
	private void Update()
	{
		if (GameData.killed >= 15)
		{
			_limitRandom = 5;
			return;
		}

		if (GameData.killed >= 11)
		{
			_limitRandom = 4;
			return;
		}

		if (GameData.killed >= 7)
		{
			_limitRandom = 3;
			return;
		}

		if (GameData.killed >= 3)
		{
			_limitRandom = 2;
			return;
		}
	}

	private void OnTriggerEnter2D(Collider2D other)
	{
		// The first contact only clears the flag, so nothing spawns on it whether or not it was a
		// platform.
		if (_isFirst)
		{
			_isFirst = false;
			return;
		}

		platform = other.gameObject.GetComponent<Platform>();
		if (!platform)
		{
			return;
		}

		spawnedPlatform = other.transform;
		int num = 0;
		// Random.Range with ints excludes the upper bound: bottom-only platforms roll cases 0–14,
		// which use only ground height, while others roll 0–22.
		if (platform.isBottomOnly)
		{
			num = 15;
		}
		else
		{
			num = 23;
		}
		num = Random.Range(0, num);

		// Each case adds one to four positions and exactly as many instantiations, keeping both
		// lists in step. Cases 0 and 4–14 spawn a single enemy, so on a bottom-only platform 12 of
		// 15 rolls give one enemy, 2 give two and 1 gives three.
		switch (num)
		{
			case 0:
				enemiesSpawn.Add(new Vector3(xPosition1, yPositionGround, -0.01f));
				// Each call draws its own prefab index, so one layout can mix enemy types; every
				// instance starts at (100, 100, 0) until placed.
				Instantiate(enemiesGo[Random.Range(0, _limitRandom)], new Vector3(100, 100, 0), Quaternion.identity);
				break;
			case 1:
				enemiesSpawn.Add(new Vector3(xPosition1, yPositionGround, -0.01f));
				enemiesSpawn.Add(new Vector3(xPosition2, yPositionGround, -0.01f));
				Instantiate(enemiesGo[Random.Range(0, _limitRandom)], new Vector3(100, 100, 0), Quaternion.identity);
				Instantiate(enemiesGo[Random.Range(0, _limitRandom)], new Vector3(100, 100, 0), Quaternion.identity);
				break;
			case 2:
				enemiesSpawn.Add(new Vector3(xPosition1, yPositionGround, -0.01f));
				enemiesSpawn.Add(new Vector3(xPosition3, yPositionGround, -0.01f));
				Instantiate(enemiesGo[Random.Range(0, _limitRandom)], new Vector3(100, 100, 0), Quaternion.identity);
				Instantiate(enemiesGo[Random.Range(0, _limitRandom)], new Vector3(100, 100, 0), Quaternion.identity);
				break;
			case 3:
				enemiesSpawn.Add(new Vector3(xPosition1, yPositionGround, -0.01f));
				enemiesSpawn.Add(new Vector3(xPosition2, yPositionGround, -0.01f));
				enemiesSpawn.Add(new Vector3(xPosition3, yPositionGround, -0.01f));
				Instantiate(enemiesGo[Random.Range(0, _limitRandom)], new Vector3(100, 100, 0), Quaternion.identity);
				Instantiate(enemiesGo[Random.Range(0, _limitRandom)], new Vector3(100, 100, 0), Quaternion.identity);
				Instantiate(enemiesGo[Random.Range(0, _limitRandom)], new Vector3(100, 100, 0), Quaternion.identity);
				break;
			case 4:
				enemiesSpawn.Add(new Vector3(xPosition3, yPositionGround, -0.01f));
				Instantiate(enemiesGo[Random.Range(0, _limitRandom)], new Vector3(100, 100, 0), Quaternion.identity);
				break;
			case 5:
				enemiesSpawn.Add(new Vector3(xPosition2, yPositionGround, -0.01f));
				Instantiate(enemiesGo[Random.Range(0, _limitRandom)], new Vector3(100, 100, 0), Quaternion.identity);
				break;
			case 6:
				enemiesSpawn.Add(new Vector3(xPosition3, yPositionGround, -0.01f));
				Instantiate(enemiesGo[Random.Range(0, _limitRandom)], new Vector3(100, 100, 0), Quaternion.identity);
				break;
			case 7:
				enemiesSpawn.Add(new Vector3(xPosition1, yPositionGround, -0.01f));
				Instantiate(enemiesGo[Random.Range(0, _limitRandom)], new Vector3(100, 100, 0), Quaternion.identity);
				break;
			case 8:
				enemiesSpawn.Add(new Vector3(xPosition2, yPositionGround, -0.01f));
				Instantiate(enemiesGo[Random.Range(0, _limitRandom)], new Vector3(100, 100, 0), Quaternion.identity);
				break;
			case 9:
				enemiesSpawn.Add(new Vector3(xPosition3, yPositionGround, -0.01f));
				Instantiate(enemiesGo[Random.Range(0, _limitRandom)], new Vector3(100, 100, 0), Quaternion.identity);
				break;
			case 10:
				enemiesSpawn.Add(new Vector3(xPosition1, yPositionGround, -0.01f));
				Instantiate(enemiesGo[Random.Range(0, _limitRandom)], new Vector3(100, 100, 0), Quaternion.identity);
				break;
			case 11:
				enemiesSpawn.Add(new Vector3(xPosition2, yPositionGround, -0.01f));
				Instantiate(enemiesGo[Random.Range(0, _limitRandom)], new Vector3(100, 100, 0), Quaternion.identity);
				break;
			case 12:
				enemiesSpawn.Add(new Vector3(xPosition3, yPositionGround, -0.01f));
				Instantiate(enemiesGo[Random.Range(0, _limitRandom)], new Vector3(100, 100, 0), Quaternion.identity);
				break;
			case 13:
				enemiesSpawn.Add(new Vector3(xPosition1, yPositionGround, -0.01f));
				Instantiate(enemiesGo[Random.Range(0, _limitRandom)], new Vector3(100, 100, 0), Quaternion.identity);
				break;
			case 14:
				enemiesSpawn.Add(new Vector3(xPosition2, yPositionGround, -0.01f));
				Instantiate(enemiesGo[Random.Range(0, _limitRandom)], new Vector3(100, 100, 0), Quaternion.identity);
				break;
			// Cases 15–22 occur only on platforms without isBottomOnly and each puts at least one
			// enemy at house height.
			case 15:
				enemiesSpawn.Add(new Vector3(xPosition1, yPositionHouse, -0.01f));
				Instantiate(enemiesGo[Random.Range(0, _limitRandom)], new Vector3(100, 100, 0), Quaternion.identity);
				break;
			case 16:
				enemiesSpawn.Add(new Vector3(xPosition1, yPositionHouse, -0.01f));
				enemiesSpawn.Add(new Vector3(xPosition4, yPositionHouse, -0.01f));
				Instantiate(enemiesGo[Random.Range(0, _limitRandom)], new Vector3(100, 100, 0), Quaternion.identity);
				Instantiate(enemiesGo[Random.Range(0, _limitRandom)], new Vector3(100, 100, 0), Quaternion.identity);
				break;
			case 17:
				enemiesSpawn.Add(new Vector3(xPosition1, yPositionGround, -0.01f));
				enemiesSpawn.Add(new Vector3(xPosition1, yPositionHouse, -0.01f));
				Instantiate(enemiesGo[Random.Range(0, _limitRandom)], new Vector3(100, 100, 0), Quaternion.identity);
				Instantiate(enemiesGo[Random.Range(0, _limitRandom)], new Vector3(100, 100, 0), Quaternion.identity);
				break;
			case 18:
				enemiesSpawn.Add(new Vector3(xPosition1, yPositionGround, -0.01f));
				enemiesSpawn.Add(new Vector3(xPosition1, yPositionHouse, -0.01f));
				enemiesSpawn.Add(new Vector3(xPosition4, yPositionHouse, -0.01f));
				Instantiate(enemiesGo[Random.Range(0, _limitRandom)], new Vector3(100, 100, 0), Quaternion.identity);
				Instantiate(enemiesGo[Random.Range(0, _limitRandom)], new Vector3(100, 100, 0), Quaternion.identity);
				Instantiate(enemiesGo[Random.Range(0, _limitRandom)], new Vector3(100, 100, 0), Quaternion.identity);
				break;
			case 19:
				enemiesSpawn.Add(new Vector3(xPosition1, yPositionHouse, -0.01f));
				enemiesSpawn.Add(new Vector3(xPosition3, yPositionGround, -0.01f));
				Instantiate(enemiesGo[Random.Range(0, _limitRandom)], new Vector3(100, 100, 0), Quaternion.identity);
				Instantiate(enemiesGo[Random.Range(0, _limitRandom)], new Vector3(100, 100, 0), Quaternion.identity);
				break;
			case 20:
				enemiesSpawn.Add(new Vector3(xPosition3, yPositionGround, -0.01f));
				enemiesSpawn.Add(new Vector3(xPosition1, yPositionHouse, -0.01f));
				enemiesSpawn.Add(new Vector3(xPosition4, yPositionHouse, -0.01f));
				Instantiate(enemiesGo[Random.Range(0, _limitRandom)], new Vector3(100, 100, 0), Quaternion.identity);
				Instantiate(enemiesGo[Random.Range(0, _limitRandom)], new Vector3(100, 100, 0), Quaternion.identity);
				Instantiate(enemiesGo[Random.Range(0, _limitRandom)], new Vector3(100, 100, 0), Quaternion.identity);
				break;
			case 21:
				enemiesSpawn.Add(new Vector3(xPosition1, yPositionGround, -0.01f));
				enemiesSpawn.Add(new Vector3(xPosition2, yPositionGround, -0.01f));
				enemiesSpawn.Add(new Vector3(xPosition1, yPositionHouse, -0.01f));
				Instantiate(enemiesGo[Random.Range(0, _limitRandom)], new Vector3(100, 100, 0), Quaternion.identity);
				Instantiate(enemiesGo[Random.Range(0, _limitRandom)], new Vector3(100, 100, 0), Quaternion.identity);
				Instantiate(enemiesGo[Random.Range(0, _limitRandom)], new Vector3(100, 100, 0), Quaternion.identity);
				break;
			case 22:
				enemiesSpawn.Add(new Vector3(xPosition1, yPositionGround, -0.01f));
				enemiesSpawn.Add(new Vector3(xPosition3, yPositionGround, -0.01f));
				enemiesSpawn.Add(new Vector3(xPosition1, yPositionHouse, -0.01f));
				// The largest layout: two enemies on the ground and two at house height.
				enemiesSpawn.Add(new Vector3(xPosition4, yPositionHouse, -0.01f));
				Instantiate(enemiesGo[Random.Range(0, _limitRandom)], new Vector3(100, 100, 0), Quaternion.identity);
				Instantiate(enemiesGo[Random.Range(0, _limitRandom)], new Vector3(100, 100, 0), Quaternion.identity);
				Instantiate(enemiesGo[Random.Range(0, _limitRandom)], new Vector3(100, 100, 0), Quaternion.identity);
				Instantiate(enemiesGo[Random.Range(0, _limitRandom)], new Vector3(100, 100, 0), Quaternion.identity);
				break;
		}

		// If another platform is entered before this fires, its positions append to the same
		// lists; the first pending _PlaceEnemies places all of them and the later one finds both
		// lists empty.
		Invoke("_PlaceEnemies", 0.1f);
	}
	private void _PlaceEnemies()
	{
		for (int i = 0; i < enemies.Count; i++)
		{
			// localPosition equals world position for an object with no parent, as with instances
			// made by Instantiate without one.
			enemies[i].transform.localPosition = enemiesSpawn[i];
		}

		// Queued positions beyond enemies.Count are dropped here along with the rest.
		enemiesSpawn.Clear();
		enemies.Clear();
	}
}
