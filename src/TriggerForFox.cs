/*
 * Only holds a target transform and an enemy reference, with no behaviour.
 */
using UnityEngine;

public class TriggerForFox : MonoBehaviour {

    public Transform target;
    public Enemy enemy;

}
