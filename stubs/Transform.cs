// Stand-in for UnityEngine.Transform: a child's position is its parent's position plus its local
// position (parent rotation and scale are not applied); setting the parent keeps the world position.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum Space { World, Self }

    public class Transform : Component
    {
        Transform _parent;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Quaternion rotation = Quaternion.identity;

        public Vector3 position
        {
            get { return _parent == null ? localPosition : _parent.position + localPosition; }
            set { localPosition = _parent == null ? value : value - _parent.position; }
        }

        public Transform parent
        {
            get { return _parent; }
            set
            {
                var world = position;
                _parent?.children.Remove(this);
                _parent = value;
                _parent?.children.Add(this);
                position = world;
            }
        }

        public Transform root { get { return _parent == null ? this : _parent.root; } }

        public void LookAt(Vector3 worldPosition)
        {
            var forward = worldPosition - position;
            if (forward.magnitude > 0f)
                rotation = Quaternion.LookRotation(forward, Vector3.up);
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
        }

        public void Rotate(Vector3 axis, float angle, Space relativeTo)
        {
            var turn = Quaternion.AngleAxis(angle, axis);
            rotation = relativeTo == Space.World ? turn * rotation : rotation * turn;
        }
    }
}
