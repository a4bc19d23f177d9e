/*
 * A spinning shuriken projectile. SetFromTo places it and aims it at a target in the XY plane.
 * When it hits something, it disables that object's TriggerForFox box collider, kills the linked
 * enemy and destroys itself.
 */
using UnityEngine;

public class SakuraSuriken : MonoBehaviour
{
    public Rigidbody2D _rigidbody2d;

    private Vector3 _target;
    private Vector3 _direction;

    float _shiftingSpeed = 10f;

    private void Awake()
    {
        // Detaching lets it move in world space independently of its spawner.
        transform.parent = null;
        _rigidbody2d.AddForce(_direction.normalized * _shiftingSpeed * Time.deltaTime);
    }

    void Update()
    {
        _Rotation();
    }

    private void _Rotation()
    {
        transform.Rotate(Vector3.forward, -Time.deltaTime * 500, Space.World);
    }

    public void SetFromTo(Vector3 from, Vector3 to)
    {
        transform.position = from;
        _target = to;
        _target.z = transform.position.z;
        transform.LookAt(_target);
        transform.Rotate(0, -90, 0);

        // Flattened to XY so the 2D physics push has no depth component.
        _direction = new Vector3(_target.x, _target.y, 0) - transform.position;
        _direction.z = 0;
    }

    private void OnCollisionEnter2D(Collision2D coll)
    {
        var fox = coll.gameObject.GetComponent<TriggerForFox>();
        fox.GetComponent<BoxCollider2D>().enabled = false;
        var enemy = fox.enemy;
        enemy.API_Die();

        Destroy(gameObject);
    }
}
