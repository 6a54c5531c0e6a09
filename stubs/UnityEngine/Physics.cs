// Stand-in for the Unity engine: Collider, Ray, RaycastHit and Physics.Raycast, picking done for real.
using System;

namespace UnityEngine
{
    /// <summary>A box: its object's position at the centre, its object's scale for the size.</summary>
    public class Collider : Component
    {
        public bool enabled = true;

        /// <summary>The distance along the ray (a unit direction) at which it enters the box, or -1.</summary>
        internal float Intersect(Vector3 origin, Vector3 direction)
        {
            Vector3 centre = transform.position, half = transform.localScale * 0.5f;
            float[] o = { origin.x, origin.y, origin.z }, d = { direction.x, direction.y, direction.z };
            float[] min = { centre.x - Math.Abs(half.x), centre.y - Math.Abs(half.y), centre.z - Math.Abs(half.z) };
            float[] max = { centre.x + Math.Abs(half.x), centre.y + Math.Abs(half.y), centre.z + Math.Abs(half.z) };
            float near = 0f, far = float.MaxValue;
            for (int axis = 0; axis < 3; axis++) {
                if (Math.Abs(d[axis]) < 1e-8f) {
                    if (o[axis] < min[axis] || o[axis] > max[axis])
                        return -1f;
                    continue;
                }
                float t1 = (min[axis] - o[axis]) / d[axis], t2 = (max[axis] - o[axis]) / d[axis];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
                if (near > far)
                    return -1f;
            }
            return near;
        }
    }

    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction.normalized;
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public float distance;
    }

    public static class Physics
    {
        /// <summary>
        /// The nearest enabled collider of an active object that the ray meets within maxDistance.
        /// </summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            Vector3 unit = direction.normalized;
            foreach (GameObject candidate in Level.objects) {
                Collider collider = candidate.collider;
                if (collider == null || !collider.enabled || !candidate.activeInHierarchy)
                    continue;
                float distance = collider.Intersect(origin, unit);
                if (distance >= 0f && distance <= maxDistance && (hitInfo.collider == null || distance < hitInfo.distance)) {
                    hitInfo.collider = collider;
                    hitInfo.distance = distance;
                }
            }
            return hitInfo.collider != null;
        }
    }
}
