// Stand-in for the Unity engine's 2D physics (not Unity itself): boxes that only report overlaps,
// with no dynamics. Host runs the step each frame.
using System;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// An axis-aligned box of size centred on the transform.
    /// </summary>
    public class Collider2D : Component
    {
        public Vector2 size = new Vector2(1, 1);
        public bool isTrigger;

        internal bool Overlaps(Collider2D o) =>
            Math.Abs(transform.position.x - o.transform.position.x) < (size.x + o.size.x) / 2
            && Math.Abs(transform.position.y - o.transform.position.y) < (size.y + o.size.y) / 2;

        internal bool Holds(Vector2 p) =>
            Math.Abs(transform.position.x - p.x) <= size.x / 2 && Math.Abs(transform.position.y - p.y) <= size.y / 2;
    }

    public class Collision2D
    {
        public GameObject gameObject { get; }

        internal Collision2D(GameObject other) => gameObject = other;
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
    }

    public static class Physics2D
    {
        /// <summary>
        /// With a zero direction: the active collider whose box holds the point.
        /// </summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) =>
            new RaycastHit2D { collider = Host.Colliders().FirstOrDefault(c => c.Holds(origin)) };
    }
}
