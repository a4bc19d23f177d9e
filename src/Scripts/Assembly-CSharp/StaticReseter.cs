/*
 * Returns static game state to starting values and gives PlatformChecker fresh, empty enemy and
 * spawn-position lists.
 */
using System.Collections.Generic;
using UnityEngine;

public class StaticReseter : MonoBehaviour {

    public static void ResetAll()
    {
        CharacterController.foxShotNumber = 0;
        GameData.money = 0;
        GameData.scored = 0;
        GameData.killed = 0;
        GameData.isLose = false;
        GameData.currentScene = CurrentScene.BEGIN;
		PlatformChecker.enemies = new List<Enemy>();
		PlatformChecker.enemiesSpawn = new List<Vector3>();
    }
}
