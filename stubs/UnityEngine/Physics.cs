// Stand-in for the Unity engine: colliders, rigidbodies and physics queries. No simulation: Raycast and
// OverlapSphere are computed against the active colliders' world bounds (axis-aligned boxes); contacts
// (OnTriggerEnter, OnCollisionEnter) are sent by the host, as Unity would send them on contact.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        bool m_Enabled = true;
        public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
        public bool isTrigger;

        /// <summary>Half the box's extent in world space, around its centre; a plain collider is a unit box.</summary>
        internal virtual void WorldBox(out Vector3 centre, out Vector3 half)
        {
            centre = transform.position;
            half = Abs(transform.lossyScale) * 0.5f;
        }

        internal static Vector3 Abs(Vector3 v) { return new Vector3(Math.Abs(v.x), Math.Abs(v.y), Math.Abs(v.z)); }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;

        internal override void WorldBox(out Vector3 centre, out Vector3 half)
        {
            centre = transform.TransformPoint(center);
            half = Abs(Vector3.Scale(transform.lossyScale, size)) * 0.5f;
        }
    }

    public class Collision
    {
        public Collision(Collider collider) { this.collider = collider; }
        public Collider collider { get; }
        public GameObject gameObject { get { return collider.gameObject; } }
        public Transform transform { get { return collider.transform; } }
    }

    public enum RigidbodyConstraints { None = 0, FreezeAll = 126 }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public RigidbodyConstraints constraints;
    }

    public struct Ray
    {
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
        public Vector3 origin { get; }
        public Vector3 direction { get; }
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Vector3 point { get; internal set; }
        public float distance { get; internal set; }
        public Transform transform { get { return collider == null ? null : collider.transform; } }
    }

    public struct LayerMask
    {
        static readonly List<string> s_Names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "" };

        public int value;
        public static implicit operator int(LayerMask mask) { return mask.value; }
        public static implicit operator LayerMask(int bits) { return new LayerMask { value = bits }; }

        /// <summary>The layer's index; a user layer gets the next free index the first time it is named.</summary>
        public static int NameToLayer(string layerName)
        {
            int i = s_Names.IndexOf(layerName);
            if (i >= 0) return i;
            // An unknown name always gets a new index here, so this never returns -1 as Unity does
            // for a layer that is not defined.
            s_Names.Add(layerName);
            return s_Names.Count - 1;
        }
    }

    public static class Physics
    {
        public const int DefaultRaycastLayers = ~4;

        static IEnumerable<Collider> Colliders(int layerMask)
        {
            foreach (GameObject go in PlayerLoop.SceneObjects())
                if (go.activeInHierarchy && (layerMask & (1 << go.layer)) != 0)
                    foreach (Collider c in go.GetComponents<Collider>())
                        if (c.enabled) yield return c;
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            return Raycast(origin, direction, out hitInfo, Mathf.Infinity, DefaultRaycastLayers);
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            return Raycast(origin, direction, out hitInfo, maxDistance, DefaultRaycastLayers);
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            return Raycast(ray.origin, ray.direction, out hitInfo, maxDistance, DefaultRaycastLayers);
        }

        /// <summary>The nearest collider box the ray enters (slab test), within maxDistance.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default(RaycastHit);
            Vector3 d = direction.normalized;
            float best = maxDistance;
            foreach (Collider c in Colliders(layerMask))
            {
                c.WorldBox(out Vector3 centre, out Vector3 half);
                // Because tMin starts at 0, a ray that begins inside a box hits it at distance 0;
                // Unity's Raycast does not report a collider whose volume contains the origin.
                float tMin = 0f, tMax = float.PositiveInfinity;
                bool miss = false;
                for (int axis = 0; axis < 3 && !miss; axis++)
                {
                    float lo = centre[axis] - half[axis], hi = centre[axis] + half[axis];
                    if (Math.Abs(d[axis]) < 1e-8f) { miss = origin[axis] < lo || origin[axis] > hi; continue; }
                    float t1 = (lo - origin[axis]) / d[axis], t2 = (hi - origin[axis]) / d[axis];
                    tMin = Math.Max(tMin, Math.Min(t1, t2));
                    tMax = Math.Min(tMax, Math.Max(t1, t2));
                    miss = tMin > tMax;
                }
                if (miss || tMin > best) continue;
                best = tMin;
                hitInfo = new RaycastHit { collider = c, distance = tMin, point = origin + d * tMin };
            }
            return hitInfo.collider != null;
        }

        public static Collider[] OverlapSphere(Vector3 position, float radius) { return OverlapSphere(position, radius, ~0); }

        /// <summary>Every active collider whose box comes within radius of the point.</summary>
        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask)
        {
            var found = new List<Collider>();
            foreach (Collider c in Colliders(layerMask))
            {
                c.WorldBox(out Vector3 centre, out Vector3 half);
                Vector3 nearest = new Vector3(
                    Mathf.Clamp(position.x, centre.x - half.x, centre.x + half.x),
                    Mathf.Clamp(position.y, centre.y - half.y, centre.y + half.y),
                    Mathf.Clamp(position.z, centre.z - half.z, centre.z + half.z));
                if ((nearest - position).sqrMagnitude <= radius * radius) found.Add(c);
            }
            return found.ToArray();
        }
    }
}
