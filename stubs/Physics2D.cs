// Stand-in for Unity's 2D physics, plain: Rigidbody2D (gravity, AddForce, landing on the top of a
// static collider), BoxCollider2D contacts each fixed step (OnTriggerEnter2D / OnCollisionEnter2D
// once when two boxes start to overlap), layer collision ignoring, OverlapCircle.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float mass = 1f;
        public float gravityScale = 1f;

        public void AddForce(Vector2 force) { velocity = velocity + force / mass * Physics2D.step; }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1f, 1f);
        public Vector2 offset;

        internal Vector2 center { get { return (Vector2)transform.position + offset; } }
        internal float top { get { return center.y + size.y / 2; } }
        internal float bottom { get { return center.y - size.y / 2; } }

        internal bool Overlaps(BoxCollider2D other)
        {
            const float touch = 1e-3f;
            return Math.Abs(center.x - other.center.x) <= (size.x + other.size.x) / 2 + touch
                && Math.Abs(center.y - other.center.y) <= (size.y + other.size.y) / 2 + touch;
        }
    }

    public class Collision2D
    {
        public Collider2D collider;
        public GameObject gameObject { get { return collider.gameObject; } }
    }

    public struct LayerMask
    {
        public int value;

        public static implicit operator int(LayerMask mask) { return mask.value; }
        public static implicit operator LayerMask(int value) { return new LayerMask { value = value }; }
    }

    public static class Physics2D
    {
        public const float step = 0.02f;
        public const float gravity = -9.81f;
        static readonly HashSet<(int, int)> _ignored = new HashSet<(int, int)>();
        static HashSet<(BoxCollider2D, BoxCollider2D)> _touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();

        internal static void Reset()
        {
            _ignored.Clear();
            _touching.Clear();
        }

        public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true)
        {
            if (ignore)
            {
                _ignored.Add((layer1, layer2));
                _ignored.Add((layer2, layer1));
            }
            else
            {
                _ignored.Remove((layer1, layer2));
                _ignored.Remove((layer2, layer1));
            }
        }

        public static bool GetIgnoreLayerCollision(int layer1, int layer2) { return _ignored.Contains((layer1, layer2)); }

        static List<BoxCollider2D> Colliders()
        {
            return Object.FindObjectsOfType<BoxCollider2D>().Where(c => c.enabled).ToList();
        }

        static bool IsAncestor(Transform a, Transform b)
        {
            for (var t = b.parent; t != null; t = t.parent)
                if (t == a)
                    return true;
            return false;
        }

        static bool Meet(BoxCollider2D a, BoxCollider2D b)
        {
            return a.gameObject != b.gameObject && !IsAncestor(a.transform, b.transform) && !IsAncestor(b.transform, a.transform)
                && !GetIgnoreLayerCollision(a.gameObject.layer, b.gameObject.layer);
        }

        public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask)
        {
            foreach (var c in Colliders())
            {
                if ((layerMask & (1 << c.gameObject.layer)) == 0)
                    continue;
                var center = c.center;
                float dx = Math.Max(Math.Abs(point.x - center.x) - c.size.x / 2, 0), dy = Math.Max(Math.Abs(point.y - center.y) - c.size.y / 2, 0);
                if (dx * dx + dy * dy <= radius * radius)
                    return c;
            }
            return null;
        }

        // One fixed step: bodies move, fall and land; then contacts that began are reported.
        internal static void Simulate()
        {
            var colliders = Colliders();
            foreach (var body in Object.FindObjectsOfType<Rigidbody2D>())
            {
                body.velocity = body.velocity + new Vector2(0, gravity * body.gravityScale * step);
                var box = body.GetComponent<BoxCollider2D>();
                float before = box ? box.bottom : 0f;
                body.transform.position = body.transform.position + (Vector3)(body.velocity * step);
                // A body lands only on the top of a collider without a Rigidbody2D, and only while
                // falling; nothing blocks it sideways or from below and bodies never push each
                // other, unlike Unity's solver, which resolves contacts on every side.
                if (!box || !box.enabled || box.isTrigger || body.velocity.y >= 0)
                    continue;
                var ground = colliders.Where(c => !c.isTrigger && !c.GetComponent<Rigidbody2D>() && Meet(box, c)
                    && before >= c.top - 1e-3f && box.Overlaps(c)).OrderByDescending(c => c.top).FirstOrDefault();
                if (ground == null)
                    continue;
                body.transform.position = body.transform.position + new Vector3(0, ground.top - box.bottom, 0);
                body.velocity = new Vector2(body.velocity.x, 0);
            }

            // Only the start of a contact is reported, with no stay or exit messages, and pairs
            // where neither side has a Rigidbody2D are reported too, while Unity needs a
            // Rigidbody2D on at least one side.
            var touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();
            var began = new List<(BoxCollider2D, BoxCollider2D)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    var pair = colliders[i].id < colliders[j].id ? (colliders[i], colliders[j]) : (colliders[j], colliders[i]);
                    if (!Meet(pair.Item1, pair.Item2) || !pair.Item1.Overlaps(pair.Item2))
                        continue;
                    touching.Add(pair);
                    if (!_touching.Contains(pair))
                        began.Add(pair);
                }
            _touching = touching;
            foreach (var (a, b) in began.OrderBy(p => p.Item1.id).ThenBy(p => p.Item2.id))
            {
                bool trigger = a.isTrigger || b.isTrigger;
                Report(a, b, trigger);
                Report(b, a, trigger);
            }
        }

        static void Report(BoxCollider2D self, BoxCollider2D other, bool trigger)
        {
            if (self.destroyed || other.destroyed)
                return;
            foreach (var mb in self.gameObject.components.OfType<MonoBehaviour>().ToList())
                if (trigger)
                    Engine.Send(mb, "OnTriggerEnter2D", other);
                else
                    Engine.Send(mb, "OnCollisionEnter2D", new Collision2D { collider = other });
        }
    }

    // The view of the object tagged MainCamera: orthographic, 5 units up and down.
    static class Camera2D
    {
        /// <summary>
        /// Unity sends these messages only to objects with a Renderer, by its bounds against any
        /// camera; here any script declaring them counts, with the box collider or the bare
        /// position as bounds and only the MainCamera view.
        /// </summary>
        internal static void UpdateVisibility()
        {
            var camera = GameObject.FindWithTag("MainCamera");
            if (camera == null)
                return;
            var at = camera.transform.position;
            float halfHeight = 5f, halfWidth = 5f * Screen.width / Screen.height;
            foreach (var go in Engine.SceneObjects().Where(o => o.activeInHierarchy))
            {
                var scripts = go.components.OfType<MonoBehaviour>().Where(mb => Engine.Has(mb, "OnBecameVisible") || Engine.Has(mb, "OnBecameInvisible")).ToList();
                if (scripts.Count == 0)
                    continue;
                var box = go.GetComponent<BoxCollider2D>();
                Vector2 center = box ? box.center : (Vector2)go.transform.position, size = box ? box.size : new Vector2(0, 0);
                bool visible = Math.Abs(center.x - at.x) <= halfWidth + size.x / 2 && Math.Abs(center.y - at.y) <= halfHeight + size.y / 2;
                if (visible == go.seen)
                    continue;
                go.seen = visible;
                foreach (var mb in scripts)
                    Engine.Send(mb, visible ? "OnBecameVisible" : "OnBecameInvisible");
            }
        }
    }
}
