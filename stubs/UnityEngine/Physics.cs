// Stand-in for UnityEngine's physics (Collider, BoxCollider, Rigidbody, ConstantForce, Collision, RaycastHit,
// Physics): axis-aligned boxes from the transform, ray-box raycasts, simple integration, enter messages.
using System.Collections.Generic;
namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true, isTrigger;
        // World box: the transform's position and its scales up the hierarchy (rotation ignored).
        public virtual Bounds bounds => new Bounds(transform.position, WorldScale());
        internal Vector3 WorldScale()
        {
            Vector3 s = Vector3.one;
            for (Transform t = transform; t != null; t = t.parent) s = Vector3.Scale(s, t.localScale);
            return new Vector3(System.Math.Abs(s.x), System.Math.Abs(s.y), System.Math.Abs(s.z));
        }
        internal bool Live => enabled && gameObject.activeInHierarchy;
        internal Rigidbody Body()
        {
            for (Transform t = transform; t != null; t = t.parent) { Rigidbody r = t.GetComponent<Rigidbody>(); if (r != null) return r; }
            return null;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center, size = Vector3.one;
        /// <summary>
        /// The center offset is rotated but the size is not, so a rotated box keeps its unrotated
        /// extents along the world axes; Unity's bounds is the axis-aligned box enclosing the
        /// rotated collider.
        /// </summary>
        public override Bounds bounds { get { Vector3 s = WorldScale(); return new Bounds(transform.position + transform.rotation * Vector3.Scale(center, s), Vector3.Scale(size, s)); } }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1f;
        public bool isKinematic, useGravity = true;
        internal Vector3 force;
        // Forces are kept until the next physics step and written to the engine's log.
        public void AddForceAtPosition(Vector3 force, Vector3 position) => Add(force, "force");
        public void AddRelativeForce(Vector3 force) => Add(transform.rotation * force, "force");
        /// <summary>
        /// Only a log line is written: rotation and angular velocity never change here, unlike
        /// Unity.
        /// </summary>
        public void AddRelativeTorque(Vector3 torque) => Engine.Record("torque " + torque + " on " + gameObject.name);
        void Add(Vector3 f, string what) { force += f; Engine.Record(what + " " + f + " on " + gameObject.name); }
    }

    public class ConstantForce : Behaviour { }

    public class Collision
    {
        public Collider collider { get; internal set; }
        public GameObject gameObject => collider.gameObject;
        public Transform transform => collider.transform;
    }

    public struct RaycastHit
    {
        public Vector3 point, normal;
        public float distance;
        public Collider collider;
        // As in the engine: the transform of the collider's rigidbody, if it has one, else the collider's.
        public Transform transform => collider == null ? null : collider.Body()?.transform ?? collider.transform;
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);
        static readonly HashSet<(Collider, Collider)> ignored = new HashSet<(Collider, Collider)>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static HashSet<Rigidbody> standing = new HashSet<Rigidbody>();
        static Physics() => Engine.onReset += () => { ignored.Clear(); touching.Clear(); standing.Clear(); gravity = new Vector3(0, -9.81f, 0); };

        public static void IgnoreCollision(Collider a, Collider b) => ignored.Add(Key(a, b));

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance) =>
            Raycast(new Ray(origin, direction), out hit, maxDistance);
        // Nearest enabled collider whose box the ray enters within maxDistance; layer 2 ("Ignore Raycast") is skipped.
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            hit = default;
            foreach (Collider c in Colliders())
            {
                if (c.gameObject.layer == 2 || !Slab(ray, c.bounds, out float d, out Vector3 n) || d > maxDistance) continue;
                if (hit.collider == null || d < hit.distance) hit = new RaycastHit { point = ray.GetPoint(d), normal = n, distance = d, collider = c };
            }
            return hit.collider != null;
        }

        /// <summary>
        /// Each collider is tested by its axis-aligned bounds, not by its actual shape as in Unity.
        /// </summary>
        public static Collider[] OverlapSphere(Vector3 position, float radius)
        {
            List<Collider> found = new List<Collider>();
            foreach (Collider c in Colliders())
            {
                Bounds b = c.bounds; Vector3 lo = b.min, hi = b.max;
                Vector3 near = new Vector3(Mathf.Clamp(position.x, lo.x, hi.x), Mathf.Clamp(position.y, lo.y, hi.y), Mathf.Clamp(position.z, lo.z, hi.z));
                if ((near - position).sqrMagnitude <= radius * radius) found.Add(c);
            }
            return found.ToArray();
        }

        // Called by the frame loop after FixedUpdate: integrate bodies (one standing on a still collider
        // does not fall), and send OnTriggerEnter/OnCollisionEnter to both objects when a pair starts to overlap.
        internal static void Step(float dt)
        {
            foreach (Object o in Object.FindObjectsOfType(typeof(Rigidbody)))
            {
                Rigidbody rb = (Rigidbody)o; Transform t = rb.transform;
                if (rb.isKinematic || !rb.gameObject.activeInHierarchy) { rb.force = Vector3.zero; continue; }
                rb.velocity += (rb.force / rb.mass + (rb.useGravity ? gravity : Vector3.zero)) * dt;
                rb.force = Vector3.zero;
                if (standing.Contains(rb) && rb.velocity.y < 0) rb.velocity.y = 0;
                t.position += rb.velocity * dt;
            }
            List<Collider> cols = Colliders();
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            List<(Collider, Collider, bool)> enter = new List<(Collider, Collider, bool)>();
            standing = new HashSet<Rigidbody>();
            for (int i = 0; i < cols.Count; i++)
                for (int j = i + 1; j < cols.Count; j++)
                {
                    Collider a = cols[i], b = cols[j];
                    Rigidbody ra = a.Body(), rb = b.Body();
                    bool trigger = a.isTrigger || b.isTrigger;
                    bool dynA = ra != null && !ra.isKinematic, dynB = rb != null && !rb.isKinematic;
                    // As in the engine: triggers need a body on either side, collisions a moving body.
                    if (ra == rb || (trigger ? ra == null && rb == null : !dynA && !dynB)) continue;
                    var key = Key(a, b);
                    if (ignored.Contains(key) || !a.bounds.Intersects(b.bounds)) continue;
                    now.Add(key);
                    if (!trigger && dynA != dynB && (dynA ? a : b).bounds.center.y > (dynA ? b : a).bounds.center.y) standing.Add(dynA ? ra : rb);
                    if (!touching.Contains(key)) enter.Add((a, b, trigger));
                }
            touching = now;
            foreach (var (a, b, trigger) in enter)
            {
                if (trigger)
                {
                    a.gameObject.SendMessage("OnTriggerEnter", b, SendMessageOptions.DontRequireReceiver);
                    b.gameObject.SendMessage("OnTriggerEnter", a, SendMessageOptions.DontRequireReceiver);
                }
                else
                {
                    a.gameObject.SendMessage("OnCollisionEnter", new Collision { collider = b }, SendMessageOptions.DontRequireReceiver);
                    b.gameObject.SendMessage("OnCollisionEnter", new Collision { collider = a }, SendMessageOptions.DontRequireReceiver);
                }
            }
        }


        // Ray against an axis-aligned box; rays starting inside the box do not hit it, as in the engine.
        static bool Slab(Ray r, Bounds b, out float dist, out Vector3 normal)
        {
            dist = 0; normal = Vector3.zero;
            float tmin = float.MinValue, tmax = float.MaxValue;
            for (int k = 0; k < 3; k++)
            {
                float o = C(r.origin, k), d = C(r.direction, k), lo = C(b.min, k), hi = C(b.max, k);
                if (System.Math.Abs(d) < 1e-8f) { if (o < lo || o > hi) return false; continue; }
                float t1 = (lo - o) / d, t2 = (hi - o) / d;
                if (t1 > t2) { float s = t1; t1 = t2; t2 = s; }
                if (t1 > tmin) { tmin = t1; normal = (k == 0 ? Vector3.right : k == 1 ? Vector3.up : Vector3.forward) * (d > 0 ? -1 : 1); }
                tmax = System.Math.Min(tmax, t2);
                if (tmin > tmax) return false;
            }
            if (tmin < 0) return false;
            dist = tmin;
            return true;
        }

        static float C(Vector3 v, int k) => k == 0 ? v.x : k == 1 ? v.y : v.z;
        static (Collider, Collider) Key(Collider a, Collider b) =>
            System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(a) <= System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(b) ? (a, b) : (b, a);
        static List<Collider> Colliders()
        {
            List<Collider> list = new List<Collider>();
            foreach (Object o in Object.FindObjectsOfType(typeof(Collider))) { Collider c = (Collider)o; if (c.Live) list.Add(c); }
            return list;
        }
    }
}
