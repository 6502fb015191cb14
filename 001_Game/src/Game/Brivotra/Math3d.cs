using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// 3D geometry helpers.
    /// </summary>
    public static class Math3d
    {
        /// <summary>
        /// Ray against triangle (v0, v1, v2), either face: 1 and the hit point when the ray meets
        /// it in front of its origin, else 0 (Möller–Trumbore).
        /// </summary>
        public static int IsRayIntersectTriangle2(Ray ray, Vector3 v0, Vector3 v1, Vector3 v2, out Vector3 intersection)
        {
            intersection = Vector3.zero;
            Vector3 e1 = v1 - v0;
            Vector3 e2 = v2 - v0;
            Vector3 p = Vector3.Cross(ray.direction, e2);
            float det = Vector3.Dot(e1, p);
            if (Mathf.Abs(det) < 1e-6f)
            {
                return 0;
            }
            float inv = 1f / det;
            Vector3 s = ray.origin - v0;
            float u = Vector3.Dot(s, p) * inv;
            if (u < 0f || u > 1f)
            {
                return 0;
            }
            Vector3 q = Vector3.Cross(s, e1);
            float v = Vector3.Dot(ray.direction, q) * inv;
            if (v < 0f || u + v > 1f)
            {
                return 0;
            }
            float t = Vector3.Dot(e2, q) * inv;
            if (t < 0f)
            {
                return 0;
            }
            intersection = ray.origin + ray.direction * t;
            return 1;
        }
    }
}
