// Stand-in for the engine's physics (UnityEngine): box colliders, the character controller on a
// flat ground at height 0, and raycasts. Not the engine; see README.
using System;
using System.Linq;

namespace UnityEngine
{
    // A box at its object: center and size in world units.
    public class Collider : Component
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
        public bool isTrigger;

        internal Vector3 min => transform.position + center - size / 2;
        internal Vector3 max => transform.position + center + size / 2;

        internal bool Overlaps(Collider other) =>
            min.x < other.max.x && other.min.x < max.x && min.y < other.max.y && other.min.y < max.y && min.z < other.max.z && other.min.z < max.z;

        // Slab test: the distance along the ray where it enters the box, or null.
        internal float? Cross(Ray ray)
        {
            float near = 0, far = float.PositiveInfinity;
            float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
            float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1e-9) { if (o[i] < lo[i] || o[i] > hi[i]) return null; continue; }
                float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            return near <= far ? near : (float?)null;
        }
    }

    public class CharacterController : Collider
    {
        float bottom => transform.position.y + center.y - size.y / 2;
        public bool isGrounded => bottom <= 1e-4f;

        public void Move(Vector3 motion)
        {
            transform.position = transform.position + motion;
            if (bottom < 0) transform.position = transform.position - new Vector3(0, bottom, 0);
        }
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance, int layerMask = ~0)
        {
            hit = new RaycastHit();
            foreach (Collider c in Engine.Active<Collider>().Where(c => (layerMask & (1 << c.gameObject.layer)) != 0))
            {
                float? t = c.Cross(ray);
                if (t.HasValue && t.Value <= maxDistance && (hit.collider == null || t.Value < hit.distance))
                    hit = new RaycastHit { collider = c, distance = t.Value };
            }
            return hit.collider != null;
        }
    }
}
