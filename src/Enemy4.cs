/*
 * Sets this enemy's stats: 10 damage and price 16, or after 7 kills a 20% roll (0 or 1 of 0–9)
 * makes a boss dealing full max HP.
 */
using UnityEngine;

public class Enemy4 : Enemy {

    // Start
    void Start ()
    {

        // Set some properties
        if (Random.Range(0, 10) > 1 || GameData.killed < 7)
        {
            _damageValue = 10;
        } else
        {
            _damageValue = (int)GameData._maxHP;
            particleBoss.SetActive (true);
        }
        _priceValue = 16;

        // Initializing attack sound
        _attackSound = GameData.enemy4AttackSound;
    }
}
