/*
 * Sets this enemy's stats: 13 damage and price 20, or after 7 kills a 20% roll makes a boss
 * dealing full max HP.
 */
using UnityEngine;

public class Enemy5 : Enemy {

    // Start
    void Start ()
    {

        // Set some properties
        if (Random.Range(0, 10) > 1 || GameData.killed < 7)
        {
            _damageValue = 13;
        } else
        {
            _damageValue = (int)GameData._maxHP;
            particleBoss.SetActive (true);
        }
        _priceValue = 20;

        // Initializing attack sound
        _attackSound = GameData.enemy5AttackSound;
    }
}
