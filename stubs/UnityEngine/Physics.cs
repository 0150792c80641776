// Stand-in for Unity's physics, as little as the game needs: axis-aligned boxes for every collider,
// CharacterController.Move that stops at solid boxes and reports hits, trigger and collision messages,
// a Rigidbody that moves by its velocity, and raycasts against the boxes.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    [Flags]
    public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4, CollidedBelow = 4 }
    public enum ForceMode { Force = 0, Impulse = 1, Acceleration = 5 }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        public Rigidbody attachedRigidbody { get { return GetComponentInParent<Rigidbody>(); } }
        /// <summary>The world-space box the stand-in uses for this collider.</summary>
        public virtual Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }

        internal static Bounds BoxBounds(Transform t, Vector3 center, Vector3 size)
        {
            Vector3 c = t.TransformPoint(center);
            Vector3 s = Vector3.Scale(size, t.lossyScale);
            Vector3 ex = new Vector3(Mathf.Abs(s.x), Mathf.Abs(s.y), Mathf.Abs(s.z)) * 0.5f;
            Quaternion r = t.rotation;
            Vector3 ax = r * new Vector3(ex.x, 0, 0), ay = r * new Vector3(0, ex.y, 0), az = r * new Vector3(0, 0, ex.z);
            Vector3 e = new Vector3(Mathf.Abs(ax.x) + Mathf.Abs(ay.x) + Mathf.Abs(az.x),
                Mathf.Abs(ax.y) + Mathf.Abs(ay.y) + Mathf.Abs(az.y), Mathf.Abs(ax.z) + Mathf.Abs(ay.z) + Mathf.Abs(az.z));
            return new Bounds(c, e * 2f);
        }
        public Vector3 ClosestPointOnBounds(Vector3 p) { Bounds b = bounds; return Vector3.Max(b.min, Vector3.Min(b.max, p)); }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public Vector3 size = Vector3.one;
        public override Bounds bounds { get { return BoxBounds(transform, center, size); } }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public float radius = 0.5f;
        /// <summary>
        /// The sphere is boxed as a cube of side 2·radius, turned with the transform and scaled per
        /// axis, so turning it changes its bounds: radius 0.5 turned 45° about y gives x and z
        /// extents of about 0.707. Unity's sphere bounds stay at 0.5 at any rotation.
        /// </summary>
        public override Bounds bounds { get { return BoxBounds(transform, center, Vector3.one * radius * 2f); } }
    }

    public class CapsuleCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public float radius = 0.5f;
        public float height = 2f;
        public int direction = 1;
        public override Bounds bounds
        {
            get
            {
                Vector3 s = Vector3.one * radius * 2f; s[direction] = Mathf.Max(height, radius * 2f);
                return BoxBounds(transform, center, s);
            }
        }
    }



    public class CharacterController : Collider
    {
        public Vector3 center = Vector3.zero;
        public float radius = 0.5f;
        public float height = 2f;
        public float stepOffset = 0.3f;
        CollisionFlags m_Flags;
        Vector3 m_Velocity;

        public override Bounds bounds { get { return BoxBounds(transform, center, new Vector3(radius * 2f, Mathf.Max(height, radius * 2f), radius * 2f)); } }


        public CollisionFlags Move(Vector3 motion)
        {
            m_Flags = CollisionFlags.None;
            Vector3 start = transform.position;
            List<ControllerColliderHit> hits = new List<ControllerColliderHit>();
            // A disabled controller, or one on an inactive object, is moved the whole motion with
            // no collision here. Unity logs an error for Move on an inactive controller and does
            // not move it.
            if (enabled && gameObject.activeInHierarchy)
            {
                List<Collider> solids = PhysicsWorld.Solids(this);
                // Climb a step in the way before sliding along the ground.
                MoveAxis(1, motion.y, solids, hits, motion);
                MoveAxis(0, motion.x, solids, hits, motion);
                MoveAxis(2, motion.z, solids, hits, motion);
            }
            else transform.position = start + motion;
            m_Velocity = Time.deltaTime > 0f ? (transform.position - start) / Time.deltaTime : Vector3.zero;
            foreach (ControllerColliderHit h in hits) SendMessage("OnControllerColliderHit", h, SendMessageOptions.DontRequireReceiver);
            PhysicsWorld.UpdateTriggers(this);
            return m_Flags;
        }

        /// <summary>
        /// Each axis is moved on its own against boxes, so the body is a box with square corners,
        /// not Unity's capsule. Moving +x by 1 toward a box too tall to step onto, whose near face
        /// is 0.4 past this box's max.x, leaves allowed at 0.4 and reports a side hit.
        /// </summary>
        void MoveAxis(int axis, float d, List<Collider> solids, List<ControllerColliderHit> hits, Vector3 motion)
        {
            if (d == 0f) return;
            const float skin = 0.001f;
            Bounds b = bounds;
            float allowed = d;
            Collider hitCol = null;
            foreach (Collider c in solids)
            {
                Bounds o = c.bounds;
                if (!PhysicsWorld.OverlapOthers(b, o, axis)) continue;
                if (d > 0f)
                {
                    float gap = o.min[axis] - b.max[axis];
                    if (gap >= -skin && gap < allowed) { allowed = Mathf.Max(0f, gap); hitCol = c; }
                }
                else
                {
                    float gap = o.max[axis] - b.min[axis];
                    if (gap <= skin && gap > allowed) { allowed = Mathf.Min(0f, gap); hitCol = c; }
                }
            }
            if (hitCol != null && axis != 1 && stepOffset > 0f)
            {
                // A low box in the way is stepped onto, as the controller's step offset allows.
                float rise = hitCol.bounds.max.y - b.min.y;
                if (rise > 0f && rise <= stepOffset + skin)
                {
                    Vector3 up = transform.position; up.y += rise + skin; transform.position = up;
                    Bounds lifted = bounds;
                    bool blocked = false;
                    foreach (Collider c in solids)
                        if (c != hitCol && PhysicsWorld.Overlap(lifted, c.bounds)) { blocked = true; break; }
                    if (!blocked) { Vector3 p2 = transform.position; p2[axis] += d; transform.position = p2; return; }
                    up.y -= rise + skin; transform.position = up;
                }
            }
            Vector3 p = transform.position;
            p[axis] += allowed;
            transform.position = p;
            if (hitCol == null) return;
            if (axis == 1) m_Flags |= d < 0f ? CollisionFlags.Below : CollisionFlags.Above;
            else m_Flags |= CollisionFlags.Sides;
            Vector3 n = Vector3.zero; n[axis] = d > 0f ? -1f : 1f;
            Vector3 point = hitCol.ClosestPointOnBounds(bounds.center);
            // moveLength here is the length of the whole requested motion; in Unity it is how far
            // the controller travelled before the hit.
            hits.Add(new ControllerColliderHit(this, hitCol, point, n, motion.normalized, motion.magnitude));
        }
    }

    public class ControllerColliderHit
    {
        readonly CharacterController m_Controller;
        readonly Collider m_Collider;
        internal ControllerColliderHit(CharacterController ctl, Collider col, Vector3 point, Vector3 normal, Vector3 dir, float len)
        {
            m_Controller = ctl; m_Collider = col; this.point = point; this.normal = normal; moveDirection = dir; moveLength = len;
        }
        public Collider collider { get { return m_Collider; } }
        public GameObject gameObject { get { return m_Collider.gameObject; } }
        public Transform transform { get { return m_Collider.transform; } }
        public Vector3 point { get; private set; }
        public Vector3 normal { get; private set; }
        public Vector3 moveDirection { get; private set; }
        public float moveLength { get; private set; }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1f;
        public float drag;
        public bool useGravity = true;
        public bool isKinematic;

        public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }
        public void AddForce(Vector3 force, ForceMode mode)
        {
            // The velocity changes at once. With Force it gains force/mass·fixedDeltaTime: 10 on
            // mass 2 with a 0.02 step adds 0.1. Unity applies forces in its next physics step, so
            // a velocity read right after the call still shows the old value there.
            if (isKinematic) return;
            float dt = Time.fixedDeltaTime;
            switch (mode)
            {
                case ForceMode.Force: velocity += force / mass * dt; break;
                case ForceMode.Acceleration: velocity += force * dt; break;
                case ForceMode.Impulse: velocity += force / mass; break;
                default: velocity += force; break;
            }
        }
    }


    public class Collision
    {
        internal Collider m_Collider;
        internal Collider m_Self;
        internal Vector3 m_RelativeVelocity;
        public Collider collider { get { return m_Collider; } }
        public Transform transform { get { return m_Collider.transform; } }
    }

    public struct RaycastHit
    {
        internal Collider m_Collider;
        public Vector3 point;
        public Vector3 normal;
        public float distance;
        public Collider collider { get { return m_Collider; } }
    }


    public static class Physics
    {
        public const int DefaultRaycastLayers = -5;
        public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);

        public static void IgnoreCollision(Collider a, Collider b) { IgnoreCollision(a, b, true); }
        public static void IgnoreCollision(Collider a, Collider b, bool ignore) { PhysicsWorld.Ignore(a, b, ignore); }

        public static bool Raycast(Ray ray, out RaycastHit hit, float distance) { return Raycast(ray, out hit, distance, DefaultRaycastLayers); }
        public static bool Raycast(Ray ray, out RaycastHit hit, float distance, int layerMask)
        {
            RaycastHit[] all = PhysicsWorld.RayAll(ray, distance, layerMask);
            hit = all.Length > 0 ? all[0] : default(RaycastHit);
            return all.Length > 0;
        }
        public static RaycastHit[] RaycastAll(Ray ray, float distance) { return PhysicsWorld.RayAll(ray, distance, DefaultRaycastLayers); }
    }

    /// <summary>The stand-in's collision bookkeeping: live colliders, ignored pairs, trigger and contact states.</summary>
    internal static class PhysicsWorld
    {
        static readonly HashSet<long> s_Ignored = new HashSet<long>();
        static HashSet<long> s_Touching = new HashSet<long>();
        static readonly Dictionary<long, KeyValuePair<Collider, Collider>> s_Pairs = new Dictionary<long, KeyValuePair<Collider, Collider>>();

        static PhysicsWorld()
        {
            EngineLoop.PhysicsStep += Step;
            EngineLoop.ResetHooks += () => { s_Ignored.Clear(); s_Touching.Clear(); s_Pairs.Clear(); };
        }
        internal static void Init() { }

        static long Key(Collider a, Collider b)
        {
            int x = a.GetInstanceID(), y = b.GetInstanceID();
            return x < y ? ((long)x << 32) | (uint)y : ((long)y << 32) | (uint)x;
        }
        internal static void Ignore(Collider a, Collider b, bool ignore) { if (ignore) s_Ignored.Add(Key(a, b)); else s_Ignored.Remove(Key(a, b)); }
        static bool Ignored(Collider a, Collider b)
        {
            return s_Ignored.Contains(Key(a, b));
        }

        internal static List<Collider> Live()
        {
            List<Collider> r = new List<Collider>();
            foreach (GameObject g in EngineLoop.SceneObjects())
            {
                if (!g.activeInHierarchy) continue;
                foreach (Component c in g.m_Components)
                {
                    Collider col = c as Collider;
                    if (col != null && col.enabled && !col.m_Destroyed) r.Add(col);
                }
            }
            return r;
        }

        internal static List<Collider> Solids(Collider self)
        {
            List<Collider> r = new List<Collider>();
            foreach (Collider c in Live())
                if (c != self && !c.isTrigger && !(c is CharacterController) && !Ignored(self, c) && !c.transform.IsChildOf(self.transform)) r.Add(c);
            return r;
        }

        internal static bool Overlap(Bounds a, Bounds b)
        {
            const float e = 0.0005f;
            return a.min.x < b.max.x - e && a.max.x > b.min.x + e && a.min.y < b.max.y - e && a.max.y > b.min.y + e
                && a.min.z < b.max.z - e && a.max.z > b.min.z + e;
        }

        // Overlap on the two axes other than `axis`.
        internal static bool OverlapOthers(Bounds a, Bounds b, int axis)
        {
            const float e = 0.0005f;
            for (int i = 0; i < 3; i++)
            {
                if (i == axis) continue;
                if (!(a.min[i] < b.max[i] - e && a.max[i] > b.min[i] + e)) return false;
            }
            return true;
        }

        static bool IsMover(Collider c)
        {
            return c is CharacterController || c.attachedRigidbody != null;
        }

        // Trigger and contact messages for a mover against everything it now touches.
        internal static void UpdateTriggers(Collider mover)
        {
            foreach (Collider other in Live()) Check(mover, other);
        }

        static void Check(Collider a, Collider b)
        {
            if (a == b || a.transform.IsChildOf(b.transform) && a.attachedRigidbody == b.attachedRigidbody && a.attachedRigidbody != null) return;
            if (Ignored(a, b)) return;
            long k = Key(a, b);
            bool touching = Overlap(a.bounds, b.bounds);
            bool was = s_Touching.Contains(k);
            if (touching == was) return;
            if (touching) { s_Touching.Add(k); s_Pairs[k] = new KeyValuePair<Collider, Collider>(a, b); }
            else { s_Touching.Remove(k); s_Pairs.Remove(k); }
            bool trigger = a.isTrigger || b.isTrigger;
            if (!trigger && (a is CharacterController || b is CharacterController)) return; // reported by Move
            Send(a, b, touching, trigger);
            Send(b, a, touching, trigger);
        }

        static void Send(Collider self, Collider other, bool enter, bool trigger)
        {
            if (self.m_Destroyed || other.m_Destroyed || !self.gameObject.activeInHierarchy) return;
            GameObject target = self.attachedRigidbody != null ? self.attachedRigidbody.gameObject : self.gameObject;
            if (trigger)
                target.SendMessage(enter ? "OnTriggerEnter" : "OnTriggerExit", other, SendMessageOptions.DontRequireReceiver);
            else
            {
                Rigidbody ra = self.attachedRigidbody, rb = other.attachedRigidbody;
                Collision c = new Collision
                {
                    m_Collider = other, m_Self = self,
                    m_RelativeVelocity = (ra != null ? ra.velocity : Vector3.zero) - (rb != null ? rb.velocity : Vector3.zero)
                };
                target.SendMessage(enter ? "OnCollisionEnter" : "OnCollisionExit", c, SendMessageOptions.DontRequireReceiver);
            }
        }

        static void Step()
        {
            float dt = Time.deltaTime;
            List<Collider> live = Live();
            HashSet<Rigidbody> moved = new HashSet<Rigidbody>();
            foreach (Collider c in live)
            {
                Rigidbody rb = c.attachedRigidbody;
                if (rb == null || rb.isKinematic || !moved.Add(rb)) continue;
                if (rb.useGravity) rb.velocity += Physics.gravity * dt;
                if (rb.drag > 0f) rb.velocity *= Mathf.Max(0f, 1f - rb.drag * dt);
                // The body moves straight by its velocity, through any collider. Touching only
                // raises messages here, where Unity's physics would push the bodies apart.
                rb.transform.position += rb.velocity * dt;
            }
            // Pairs that stopped touching because something else moved or went away.
            foreach (long k in new List<long>(s_Touching))
            {
                KeyValuePair<Collider, Collider> p = s_Pairs[k];
                bool alive = p.Key != null && p.Value != null && p.Key.enabled && p.Value.enabled
                    && p.Key.gameObject.activeInHierarchy && p.Value.gameObject.activeInHierarchy;
                if (!alive)
                {
                    s_Touching.Remove(k); s_Pairs.Remove(k);
                    if (p.Key != null && p.Value != null && (p.Key.isTrigger || p.Value.isTrigger))
                    { Send(p.Key, p.Value, false, true); Send(p.Value, p.Key, false, true); }
                }
            }
            foreach (Collider m in live.FindAll(IsMover))
                foreach (Collider o in live)
                    if (o != m && (!IsMover(o) || m.GetInstanceID() < o.GetInstanceID())) Check(m, o);
        }

        internal static bool RayBox(Collider c, Ray ray, float maxDist, out RaycastHit hit)
        {
            hit = default(RaycastHit);
            Bounds b = c.bounds;
            float tmin = 0f, tmax = maxDist;
            int hitAxis = -1;
            for (int i = 0; i < 3; i++)
            {
                float o = ray.origin[i], d = ray.direction[i];
                if (Mathf.Abs(d) < 1e-8f) { if (o < b.min[i] || o > b.max[i]) return false; continue; }
                float t1 = (b.min[i] - o) / d, t2 = (b.max[i] - o) / d;
                if (t1 > t2) { float tt = t1; t1 = t2; t2 = tt; }
                if (t1 > tmin) { tmin = t1; hitAxis = i; }
                if (t2 < tmax) tmax = t2;
                if (tmin > tmax) return false;
            }
            // A ray that starts inside the box keeps tmin at 0 and hitAxis at -1, so it hits at
            // distance 0 with a zero normal. Unity's raycasts report no hit for a collider that
            // contains the ray origin.
            Vector3 n = Vector3.zero;
            if (hitAxis >= 0) n[hitAxis] = ray.direction[hitAxis] > 0 ? -1f : 1f;
            hit = new RaycastHit { m_Collider = c, point = ray.GetPoint(tmin), normal = n, distance = tmin };
            return true;
        }

        internal static RaycastHit[] RayAll(Ray ray, float distance, int layerMask)
        {
            List<RaycastHit> hits = new List<RaycastHit>();
            foreach (Collider c in Live())
            {
                if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
                RaycastHit h;
                if (RayBox(c, ray, distance, out h)) hits.Add(h);
            }
            hits.Sort((x, y) => x.distance.CompareTo(y.distance));
            return hits.ToArray();
        }
    }
}
