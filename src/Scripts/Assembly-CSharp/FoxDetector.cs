/*
 * Collects enemies whose "TriggerForFox" colliders enter this trigger, then hands them out one per
 * frame to whichever character's skill is running, newest first. DataSaver.SelectedCharacter
 * chooses the character: 0 is naruto, 2 is sasuke and 3 is kakashi. Each hit teleports the
 * character, tells the enemy it was attacked and drops it from the list. Clearing on enable means
 * enemies gathered before a disable don't carry over.
 */
using System.Collections.Generic;
using UnityEngine;

public class FoxDetector : MonoBehaviour {    

	public CharacterController naruto;

    public CharacterController sasuke;
    public CharacterController kakashi;

    /// <summary>
    /// Used as a stack: the last enemy added is the first one attacked and removed.
    /// </summary>
    private List<Enemy> _enemies;

    private void Awake()
    {
        // Built here because Unity runs Awake before the first OnEnable, which clears this list.
        _enemies = new List<Enemy>();
    }

    private void Update()
    {
        // Values other than 0, 2 and 3 do nothing, and the list keeps growing.
        switch (DataSaver.SelectedCharacter)
        {
            case 0:
                if (!naruto.isNarutoSkill3Execution)
                {
                    return;
                }
                // The teleport flags block a new hit while the previous teleport or return is
                // still underway.
                if (_enemies.Count > 0 && !naruto.isFoxTeleport && !naruto.isFoxBackTeleport)
                {
                    naruto.API_FoxTeleport();
                    _enemies[_enemies.Count - 1].API_FoxAttacked();
                    _enemies.RemoveAt(_enemies.Count - 1);
                }
                break;
            case 2:
                if (!sasuke.isSasukeSkill2Execution)
                {
                    return;
                }
                if (_enemies.Count > 0 && !sasuke.isSasukeSkill2Teleport && !sasuke.isSasukeSkill2BackTeleport)
                {
                    sasuke.API_SasukeTeleport();
                    _enemies[_enemies.Count - 1].API_SasukeSkill2Attacked();
                    _enemies.RemoveAt(_enemies.Count - 1);
                }
                break;
            case 3:
                if (kakashi.isKakashiSkill1Execution)
                {
                    if (_enemies.Count > 0 && !kakashi.isKakashiSkill1Teleport && !kakashi.isKakashiSkill1BackTeleport)
                    {
                        kakashi.API_KakashiTeleport();
                        _enemies[_enemies.Count - 1].API_KakashiSkill1Attacked();
                        _enemies.RemoveAt(_enemies.Count - 1);
                    }
                }
                else if (kakashi.isKakashiSkill3Execution)
                {
                    // Skill 3 has no teleport step, so it takes one enemy every frame the skill
                    // runs.
                    if (_enemies.Count > 0)
                    {
                        _enemies[_enemies.Count - 1].API_KakashiSkill3Attacked();
                        _enemies.RemoveAt(_enemies.Count - 1);
                    }
                }
                else
                {
                    return;
                }
                break;
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        // Only colliders named exactly "TriggerForFox" are queued.
        if (other.name == "TriggerForFox")
        {
            _enemies.Add(other.GetComponent<TriggerForFox>().enemy);
        }
    }

    private void OnEnable()
    {
        _enemies.Clear();
    }
}
