// Stand-in for the Unity engine: rays, box colliders, layer masks, triggers and rigidbodies.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public float distance;
        public Vector3 point;
        public Transform transform => collider.transform;
    }

    public struct LayerMask
    {
        public int value;
        public static implicit operator int(LayerMask mask) => mask.value;
        public static implicit operator LayerMask(int value) => new LayerMask { value = value };
    }

    public abstract class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        internal abstract (Vector3 min, Vector3 max) Box { get; }
        internal bool Live => enabled && this && gameObject.activeInHierarchy;
    }

    // An axis-aligned box (center, size) about its object's position.
    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1f, 1f, 1f);

        /// <summary>
        /// This stub ignores rotation and scale, unlike Unity, whose box turns and scales with its
        /// transform.
        /// </summary>
        internal override (Vector3 min, Vector3 max) Box
        {
            get
            {
                Vector3 c = transform.position + center, h = size / 2f;
                return (c - h, c + h);
            }
        }
    }

    public static class Physics
    {
        internal static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        // The nearest live collider in the mask; a box that holds the ray's origin is not hit.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default;
            float best = float.MaxValue;
            foreach (Collider c in Engine.components.OfType<Collider>())
            {
                if (!c.Live || ((1 << c.gameObject.layer) & layerMask) == 0) continue;
                var (min, max) = c.Box;
                if (Inside(ray.origin, min, max) || !Hit(ray, min, max, out float d) || d > maxDistance || d >= best) continue;
                best = d;
                hitInfo = new RaycastHit { collider = c, distance = d, point = ray.origin + ray.direction * d };
            }
            return hitInfo.collider != null;
        }

        static bool Inside(Vector3 p, Vector3 min, Vector3 max) =>
            p.x > min.x && p.x < max.x && p.y > min.y && p.y < max.y && p.z > min.z && p.z < max.z;

        static bool Hit(Ray ray, Vector3 min, Vector3 max, out float distance)
        {
            float near = 0f, far = float.MaxValue;
            float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
            float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1e-8f)
                {
                    if (o[i] < lo[i] || o[i] > hi[i]) { distance = 0f; return false; }
                    continue;
                }
                float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            distance = near;
            return near <= far;
        }

        static bool Overlap(Collider a, Collider b)
        {
            var (amin, amax) = a.Box;
            var (bmin, bmax) = b.Box;
            return amin.x <= bmax.x && amax.x >= bmin.x && amin.y <= bmax.y && amax.y >= bmin.y && amin.z <= bmax.z && amax.z >= bmin.z;
        }

        // Moves the rigidbodies, then sends trigger enter and exit for pairs that start or stop overlapping.
        internal static void Step()
        {
            foreach (Rigidbody rb in Engine.components.OfType<Rigidbody>().ToList())
                if (rb && rb.gameObject.activeInHierarchy) rb.Step(Time.deltaTime);

            List<Collider> live = Engine.components.OfType<Collider>().Where(c => c.Live).ToList();
            var now = new HashSet<(Collider, Collider)>();
            // Here a trigger pair needs no Rigidbody, unlike Unity, which sends trigger messages
            // only when one of the two has one.
            for (int i = 0; i < live.Count; i++)
                for (int j = i + 1; j < live.Count; j++)
                    if ((live[i].isTrigger || live[j].isTrigger) && live[i].gameObject != live[j].gameObject && Overlap(live[i], live[j]))
                        now.Add((live[i], live[j]));
            foreach (var (a, b) in now.Where(p => !touching.Contains(p)).ToList()) Notify(a, b, "OnTriggerEnter");
            foreach (var (a, b) in touching.Where(p => !now.Contains(p)).ToList())
                if (a && b) Notify(a, b, "OnTriggerExit");
            touching.Clear();
            touching.UnionWith(now);
        }

        static void Notify(Collider a, Collider b, string message)
        {
            Engine.SendToObject(a.gameObject, message, b);
            Engine.SendToObject(b.gameObject, message, a);
        }
    }

    public class Rigidbody : Component
    {
        public float mass = 1f;
        public float drag;
        public float angularDrag = 0.05f;
        public Vector3 velocity;
        public Vector3 angularVelocity;
        Vector3 force, torque;

        public void AddForce(Vector3 f) => force += f;

        // Torque on the body's own axes.
        public void AddRelativeTorque(Vector3 t) => torque += transform.rotation * t;

        /// <summary>
        /// This stub applies no gravity, unlike Unity, where useGravity is on by default. It also
        /// divides torque by mass rather than applying an inertia tensor.
        /// </summary>
        internal void Step(float dt)
        {
            velocity += force / mass * dt;
            velocity *= Math.Max(0f, 1f - drag * dt);
            angularVelocity += torque / mass * dt;
            angularVelocity *= Math.Max(0f, 1f - angularDrag * dt);
            force = torque = Vector3.zero;
            transform.position += velocity * dt;
            if (angularVelocity.sqrMagnitude > 0f)
                transform.rotation = Quaternion.AngleAxis(angularVelocity.magnitude * Mathf.Rad2Deg * dt, angularVelocity) * transform.rotation;
        }
    }
}
