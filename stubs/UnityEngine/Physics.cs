// Stand-in for the engine's physics: box colliders centred on their transform, the character
// controller, rigidbodies moved by their velocity, raycasts and trigger enter/stay/exit messages.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool isTrigger;
        /// The box's size, set by the host.
        public Vector3 size = new Vector3(1, 1, 1);

        internal float Min(int axis) => transform.position[axis] - size[axis] / 2;
        internal float Max(int axis) => transform.position[axis] + size[axis] / 2;
        internal bool Holds(Vector3 p) => Enumerable.Range(0, 3).All(i => p[i] >= Min(i) && p[i] <= Max(i));
        internal bool Overlaps(Collider o) => Enumerable.Range(0, 3).All(i => Min(i) < o.Max(i) && o.Min(i) < Max(i));
    }

    public class CharacterController : Collider
    {
        public float height = 2f;
        public bool isGrounded = true;

        /// Moves the transform; while grounded the downward part is dropped.
        public void Move(Vector3 motion)
        {
            if (isGrounded && motion.y < 0) motion.y = 0;
            transform.position += motion;
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;

        public void AddRelativeForce(Vector3 force, ForceMode mode) => velocity += transform.rotation * force;
    }

    public enum ForceMode { VelocityChange }

    public struct RaycastHit
    {
        public float distance { get; internal set; }
        public Vector3 point { get; internal set; }
        public Collider collider { get; internal set; }
        public Transform transform => collider.transform;
    }

    public static class Physics
    {
        static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        static List<Collider> Colliders() => Engine.Live().SelectMany(o => o.components.OfType<Collider>()).Where(c => !c.destroyed).ToList();

        /// The nearest box along the ray within maxDistance, leaving out any box that holds the origin.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity)
        {
            hitInfo = default;
            var d = direction.normalized;
            bool found = false;
            foreach (var c in Colliders())
            {
                if (c.Holds(origin)) continue;
                float near = 0, far = float.PositiveInfinity;
                for (int i = 0; i < 3 && near <= far; i++)
                {
                    if (MathF.Abs(d[i]) < 1e-7f)
                    {
                        if (origin[i] < c.Min(i) || origin[i] > c.Max(i)) far = -1;
                        continue;
                    }
                    float a = (c.Min(i) - origin[i]) / d[i], b = (c.Max(i) - origin[i]) / d[i];
                    near = MathF.Max(near, MathF.Min(a, b));
                    far = MathF.Min(far, MathF.Max(a, b));
                }
                if (near > far || near > maxDistance) continue;
                maxDistance = near;
                hitInfo = new RaycastHit { distance = near, point = origin + d * near, collider = c };
                found = true;
            }
            return found;
        }

        internal static void Reset() => touching.Clear();

        /// Moves rigidbodies by their velocity, then sends trigger enter and exit messages to both
        /// objects of each pair whose boxes started or stopped overlapping, and stay messages on the
        /// later steps while they overlap.
        internal static void Step()
        {
            foreach (var body in Engine.Live().SelectMany(o => o.components.OfType<Rigidbody>()).ToList())
                body.transform.position += body.velocity * Time.deltaTime;
            var colliders = Colliders();
            touching.RemoveWhere(p => !colliders.Contains(p.Item1) || !colliders.Contains(p.Item2));
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    if (a.gameObject == b.gameObject || !a.isTrigger && !b.isTrigger) continue;
                    bool now = a.Overlaps(b), was = touching.Contains((a, b));
                    if (!now && !was) continue;
                    if (now) touching.Add((a, b));
                    else touching.Remove((a, b));
                    string message = now == was ? "OnTriggerStay" : now ? "OnTriggerEnter" : "OnTriggerExit";
                    a.gameObject.SendMessage(message, b, SendMessageOptions.DontRequireReceiver);
                    b.gameObject.SendMessage(message, a, SendMessageOptions.DontRequireReceiver);
                }
        }
    }
}
