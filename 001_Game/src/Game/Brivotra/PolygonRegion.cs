/*
 * Tests whether a point lies inside a polygon given as an ordered vertex list, using an even-odd
 * ray cast toward +x. The centre and heading arguments are ignored, so the polygon sits in fixed
 * coordinates, and its last vertex joins back to the first. DrawRegion traces the same closed
 * outline. RegionUtility holds a public barycentric triangle test that RectRegion uses.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Game.Brivotra
{
    public class PolygonRegion : IRegion
    {
        /// <summary>
        /// Holds the caller's list by reference, so later edits to that list change the region.
        /// </summary>
        List<Vector2> mRegion;
        public PolygonRegion(List<Vector2> region)
        {
            mRegion = region;
        }

        public bool IsInRegion(Vector2 posCenter, Vector2 Header, Vector2 postion)
        {
            int cnt = 0;
            for (int i = 0, icount = mRegion.Count; i < icount; ++i)
            {
                Vector2 pointi = mRegion[i];
                Vector2 pointj = mRegion[(i + 1) % icount];
                // Horizontal edges are skipped; they would also divide by zero in the intersection
                // below.
                if (pointi.y == pointj.y)//排除边界
                    continue;
                if (postion.y < Mathf.Min(pointi.y, pointj.y))//检测点在多边形的下边
                    continue;
                // Each edge covers the half-open y range [min, max), so a ray through a vertex
                // shared by two edges is counted once.
                if (postion.y >= Mathf.Max(pointi.y, pointj.y))	//检测点在多边形的上边
                    continue;

                // Example: square (0,0),(2,0),(2,2),(0,2) and point (1,1): only the right edge
                // gives x = 2 > 1, cnt becomes 1, and the point is inside.
                double x = (postion.y - pointi.y) * (pointj.x - pointi.x) / (pointj.y - pointi.y) + pointi.x;//线段上与射线 Y 坐标相同的点的 X 坐标
                if (x > postion.x) //求射线与边的交点 , 将端点的Y坐标带入直线方程求X
                    cnt++;
              
            }
            // An odd crossing count means inside, and an empty list gives 0 and false. Boundary
            // points can fall either way: in the square above, (0,1) is inside and (2,1) is
            // outside.
            return ((cnt & 1) == 1);
        }
        /// <summary>
        /// The padded test always returns false; it does not fall back to the unpadded one.
        /// </summary>
        public virtual bool IsInRegion(Vector2 posCenter, Vector2 Header, Vector2 postion,float extand)
        {
            return false;
        }
        public void DrawRegion(NxMapObj mapObj, Vector2 posCenter, Vector2 Header, float drawHeight)
        {
            // Each vertex (x, y) is drawn at world (x, 0, y) with Debug.DrawLine; mapObj,
            // posCenter, Header and drawHeight are not used.
            Vector3 posLast = Vector3.zero;
            Vector3 posFirst = Vector3.zero;
            for (int i = 0; i < mRegion.Count; i++)
            {
                if (i == mRegion.Count - 1)
                {
                    posLast.x = mRegion[i].x;
                    posLast.y = 0;
                    posLast.z = mRegion[i].y;
                    posFirst.x = mRegion[0].x;
                    posFirst.y = 0;
                    posFirst.z = mRegion[0].y;
                }
                else
                {
                    posLast.x = mRegion[i].x;
                    posLast.y = 0;
                    posLast.z = mRegion[i].y;
                    posFirst.x = mRegion[i + 1].x;
                    posFirst.y = 0;
                    posFirst.z = mRegion[i + 1].y;
                }
                UnityEngine.Debug.DrawLine(posLast, posFirst);
            }
        }

        /// <summary>
        /// Half the absolute cross product of b - a and c - b, which equals that of b - a and c -
        /// a. Example: a (0,0), b (2,0), c (0,2) gives 4 / 2 = 2.
        /// </summary>
        private float GetTriangleSquar(Vector2 a, Vector2 b, Vector2 c)
        {
            Vector2 ab;
            ab.x = b.x - a.x;
            ab.y = b.y - a.y;
            Vector2 ac;
            ac.x = c.x - b.x;
            ac.y = c.y - b.y;

            return (float)System.Math.Abs(ab.x * ac.y - ab.y * ac.x) / 2;
        }
        /// <summary>
        /// 重心法判断点是否在三角形内
        /// </summary>
        /// <param name="A"></param>
        /// <param name="B"></param>
        /// <param name="C"></param>
        /// <param name="P"></param>
        /// <returns></returns>
        private bool IsInTriangle(Vector2 A, Vector2 B, Vector2 C, Vector2 P)
        {
            Vector2 v0 = C - A;
            Vector2 v1 = B - A;
            Vector2 v2 = P - A;
            float dot00 = Vector2.Dot(v0, v0);
            float dot01 = Vector2.Dot(v0, v1);
            float dot02 = Vector2.Dot(v0, v2);
            float dot11 = Vector2.Dot(v1, v1);
            float dot12 = Vector2.Dot(v1, v2);
            // u is the weight along C - A and v the weight along B - A. P is inside or on an edge
            // when both are non-negative and u + v <= 1.
            float facter = 1 / (dot00 * dot11 - dot01 * dot01);
            float u = (dot11 * dot02 - dot01 * dot12) * facter;
            if (u < 0 || u > 1) // if u out of range, return directly  
            {
                return false;
            }
            float v = (dot00 * dot12 - dot01 * dot02) * facter;
            if (v < 0 || v > 1) // if v out of range, return directly  
            {
                return false;
            }
            return u + v <= 1;
        }
        private static float ABS_FLOAT_0 = 0.0001f;
    }

    public class RegionUtility
    {
        /// <summary>
        /// 重心法判断点是否在三角形内
        /// </summary>
        /// <param name="A"></param>
        /// <param name="B"></param>
        /// <param name="C"></param>
        /// <param name="P"></param>
        /// <returns></returns>
        public static bool IsInTriangle(Vector2 A, Vector2 B, Vector2 C, Vector2 P)
        {
            Vector2 v0 = C - A;
            Vector2 v1 = B - A;
            Vector2 v2 = P - A;
            float dot00 = Vector2.Dot(v0, v0);
            float dot01 = Vector2.Dot(v0, v1);
            float dot02 = Vector2.Dot(v0, v2);
            float dot11 = Vector2.Dot(v1, v1);
            float dot12 = Vector2.Dot(v1, v2);
            float facter = 1 / (dot00 * dot11 - dot01 * dot01);
            float u = (dot11 * dot02 - dot01 * dot12) * facter;
            if (u < 0 || u > 1) // if u out of range, return directly  
            {
                return false;
            }
            float v = (dot00 * dot12 - dot01 * dot02) * facter;
            if (v < 0 || v > 1) // if v out of range, return directly  
            {
                return false;
            }
            return u + v <= 1;
        }

        public RegionUtility(){ }
    }
}
