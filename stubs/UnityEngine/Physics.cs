// A plain stand-in for Unity's UnityEngine (colliders, raycasts, triggers, layers), written for this project; Unity is not rebuilt.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        [SerializeField] bool m_IsTrigger;

        public bool isTrigger
        {
            get { return m_IsTrigger; }
            set { m_IsTrigger = value; }
        }

        // The world axis-aligned box around the collider.
        public virtual Bounds bounds
        {
            get { return new Bounds(transform.position, Vector3.zero); }
        }

        internal bool Live
        {
            get { return !destroyed && !dying && gameObject.inScene && gameObject.activeInHierarchy; }
        }

        // The distance along the ray to where it enters the collider, with the face's normal; false for a miss.
        internal virtual bool Intersect(Vector3 origin, Vector3 direction, float maxDistance, out float distance, out Vector3 normal)
        {
            distance = 0;
            normal = Vector3.zero;
            return false;
        }
    }

    // A box of the given size around center, in the object's local space.
    public class BoxCollider : Collider
    {
        [SerializeField] Vector3 m_Center = Vector3.zero;
        [SerializeField] Vector3 m_Size = Vector3.one;

        /// <summary>
        /// Only setters exist here; Unity's BoxCollider also lets center and size be read.
        /// </summary>
        public Vector3 center
        {
            set { m_Center = value; }
        }

        public Vector3 size
        {
            set { m_Size = value; }
        }

        public override Bounds bounds
        {
            get { return Physics.WorldBox(transform, m_Center, m_Size); }
        }

        internal override bool Intersect(Vector3 origin, Vector3 direction, float maxDistance, out float distance, out Vector3 normal)
        {
            distance = 0;
            normal = Vector3.zero;
            // In the box's local space the box is axis-aligned; the ray's parameter stays the world distance.
            Vector3 o = transform.InverseTransformPoint(origin);
            Vector3 d = transform.InverseTransformVector(direction);
            Vector3 lo = m_Center - m_Size * 0.5f;
            Vector3 hi = m_Center + m_Size * 0.5f;
            float tEnter = float.NegativeInfinity;
            float tExit = float.PositiveInfinity;
            int enterAxis = -1;
            float enterSign = 0;
            for (int axis = 0; axis < 3; axis++)
            {
                float oa = Get(o, axis), da = Get(d, axis), loa = Get(lo, axis), hia = Get(hi, axis);
                if (Math.Abs(da) < 1e-9f)
                {
                    if (oa < loa || oa > hia) return false;
                    continue;
                }
                float t1 = (loa - oa) / da;
                float t2 = (hia - oa) / da;
                float sign = -1;   // entering through the low face
                if (t1 > t2)
                {
                    float swap = t1;
                    t1 = t2;
                    t2 = swap;
                    sign = 1;
                }
                if (t1 > tEnter)
                {
                    tEnter = t1;
                    enterAxis = axis;
                    enterSign = sign;
                }
                if (t2 < tExit) tExit = t2;
                if (tEnter > tExit) return false;
            }
            // A ray that starts inside the box does not hit it.
            if (enterAxis < 0 || tEnter < 0 || tEnter > maxDistance) return false;
            distance = tEnter;
            Vector3 localNormal = Vector3.zero;
            if (enterAxis == 0) localNormal.x = enterSign;
            if (enterAxis == 1) localNormal.y = enterSign;
            if (enterAxis == 2) localNormal.z = enterSign;
            // Normals go through the inverse scale, then the rotation.
            Vector3 scale = transform.lossyScale;
            Vector3 n = new Vector3(Safe(localNormal.x, scale.x), Safe(localNormal.y, scale.y), Safe(localNormal.z, scale.z));
            normal = (transform.rotation * n).normalized;
            return true;
        }

        static float Safe(float a, float b)
        {
            return b == 0 ? a : a / b;
        }

        static float Get(Vector3 v, int axis)
        {
            return axis == 0 ? v.x : axis == 1 ? v.y : v.z;
        }
    }

    public struct RaycastHit
    {
        internal Collider m_Collider;
        internal Vector3 m_Point;
        internal Vector3 m_Normal;
        /// <summary>
        /// The distance is stored but not exposed, unlike Unity's RaycastHit, which has a public
        /// distance property.
        /// </summary>
        internal float m_Distance;

        public Collider collider { get { return m_Collider; } }
        public Vector3 point { get { return m_Point; } }
        public Vector3 normal { get { return m_Normal; } }
        public Transform transform { get { return m_Collider != null ? m_Collider.transform : null; } }
    }

    [Serializable]
    public struct LayerMask
    {
        [SerializeField] int m_Mask;

        static readonly Dictionary<string, int> layers = new Dictionary<string, int>();

        public static implicit operator int(LayerMask mask) { return mask.m_Mask; }

        public static implicit operator LayerMask(int intVal)
        {
            LayerMask mask = new LayerMask();
            mask.m_Mask = intVal;
            return mask;
        }

        // Unity's built-in layers keep their numbers; any other name gets the next free one from 8 on.
        public static int NameToLayer(string layerName)
        {
            switch (layerName)
            {
                case "Default": return 0;
                case "TransparentFX": return 1;
                case "Ignore Raycast": return 2;
                case "Water": return 4;
                case "UI": return 5;
            }
            // Unity returns -1 for any name that is not set up as a layer in the project; this
            // stub instead hands out a new number, so a misspelt name still gets a usable layer.
            if (string.IsNullOrEmpty(layerName)) return -1;
            if (!layers.TryGetValue(layerName, out int layer))
            {
                layer = 8 + layers.Count;
                if (layer > 31) return -1;
                layers[layerName] = layer;
            }
            return layer;
        }
    }

    public static class Physics
    {
        // Every layer but "Ignore Raycast".
        public const int DefaultRaycastLayers = ~(1 << 2);

        static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            return Raycast(ray.origin, ray.direction, out hitInfo, maxDistance, DefaultRaycastLayers);
        }

        // The nearest active collider on a layer of layerMask that the ray enters within maxDistance.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = new RaycastHit();
            Vector3 dir = direction.normalized;
            if (dir == Vector3.zero) return false;
            bool found = false;
            foreach (Collider c in World.colliders.ToArray())
            {
                if (!c.Live || ((1 << c.gameObject.layer) & layerMask) == 0) continue;
                if (!c.Intersect(origin, dir, maxDistance, out float distance, out Vector3 normal)) continue;
                if (found && distance >= hitInfo.m_Distance) continue;
                found = true;
                hitInfo.m_Collider = c;
                hitInfo.m_Distance = distance;
                hitInfo.m_Point = origin + dir * distance;
                hitInfo.m_Normal = normal;
            }
            return found;
        }

        // The world axis-aligned box around a local box under the transform.
        internal static Bounds WorldBox(Transform t, Vector3 center, Vector3 size)
        {
            Vector3 h = size * 0.5f;
            Bounds b = new Bounds(t.TransformPoint(center - h), Vector3.zero);
            for (int i = 1; i < 8; i++)
            {
                Vector3 corner = new Vector3((i & 1) != 0 ? h.x : -h.x, (i & 2) != 0 ? h.y : -h.y, (i & 4) != 0 ? h.z : -h.z);
                b.Encapsulate(t.TransformPoint(center + corner));
            }
            return b;
        }

        // After LateUpdate: pairs of active colliders on different objects, at least one a trigger, whose world
        // boxes overlap. A pair that starts to overlap gets OnTriggerEnter(other) on both objects' scripts, a
        // pair that stops gets OnTriggerExit(other); a pair whose collider went away is dropped quietly.
        internal static void CheckTriggers()
        {
            List<Collider> live = new List<Collider>();
            List<Bounds> boxes = new List<Bounds>();
            bool anyTrigger = false;
            foreach (Collider c in World.colliders)
            {
                if (!c.Live) continue;
                live.Add(c);
                boxes.Add(c.bounds);
                if (c.isTrigger) anyTrigger = true;
            }
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < live.Count && anyTrigger; i++)
            {
                for (int j = i + 1; j < live.Count; j++)
                {
                    Collider a = live[i], b = live[j];
                    // Unity sends trigger messages only when one of the two objects has a
                    // Rigidbody; no such requirement is checked here.
                    if (!a.isTrigger && !b.isTrigger) continue;
                    if (a.gameObject == b.gameObject) continue;
                    // Overlap is judged on world axis-aligned boxes, so a rotated box can count as
                    // touching where Unity, which tests the actual shapes, would not.
                    if (boxes[i].Intersects(boxes[j])) now.Add((a, b));
                }
            }
            List<(Collider, Collider)> exits = new List<(Collider, Collider)>();
            foreach ((Collider, Collider) pair in touching)
            {
                if (!now.Contains(pair) && pair.Item1.Live && pair.Item2.Live) exits.Add(pair);
            }
            List<(Collider, Collider)> enters = new List<(Collider, Collider)>();
            foreach ((Collider, Collider) pair in now)
            {
                if (!touching.Contains(pair)) enters.Add(pair);
            }
            touching.Clear();
            foreach ((Collider, Collider) pair in now) touching.Add(pair);

            foreach ((Collider a, Collider b) in exits)
            {
                World.Send(a.gameObject, "OnTriggerExit", true, b, SendMessageOptions.DontRequireReceiver, false);
                World.Send(b.gameObject, "OnTriggerExit", true, a, SendMessageOptions.DontRequireReceiver, false);
            }
            // No OnTriggerStay is ever sent for pairs that stay in contact, unlike Unity, which
            // sends it on each physics step.
            foreach ((Collider a, Collider b) in enters)
            {
                World.Send(a.gameObject, "OnTriggerEnter", true, b, SendMessageOptions.DontRequireReceiver, false);
                World.Send(b.gameObject, "OnTriggerEnter", true, a, SendMessageOptions.DontRequireReceiver, false);
            }
        }

        internal static void Reset()
        {
            touching.Clear();
        }
    }
}
