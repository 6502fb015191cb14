/*
 * Gives static 2D vector helpers: cross products that return the z component, an inclusive
 * bounding-box test, and direction vectors scaled to the distance between two points. An angle
 * test chooses the sign of each direction vector. GetCircleEnterHeader relies on UtilsV2Rotate for
 * the tangent at a point on a circle.
 */
using UnityEngine;

/// <summary>
/// 二维向量线性方法
/// </summary>
namespace Game.Brivotra
{
    public class UtilsV2Linear
    {

        /// <summary>
        /// 三维向量叉乘方式
        /// </summary>
        /// <param name="v1">叉乘中心点</param>
        /// <param name="v2">向量１</param>
        /// <param name="v3">向量２</param>
        /// <returns></returns>
        public static float Cross(Vector2 v1, Vector2 v2, Vector2 v3)
        {
            // Computes (v3 - v1) × (v2 - v1) with v1 as the pivot; for v1 (0,0), v2 (1,0) and v3
            // (0,1) it gives 0·0 − 1·1 = −1.
            Vector2 vec1 = v3 - v1;
            Vector2 vec2 = v2 - v1;

            //THE CALCULATION
            return (vec1.x * vec2.y) - (vec1.y * vec2.x);
        }

        /// <summary>
        /// 二维向量叉乘方式(计算Z轴)
        /// </summary>
        /// <param name="header1">左向量</param>
        /// <param name="header2">右向量</param>
        /// <returns>Z轴的值</returns>
        public static float Cross(Vector2 header1, Vector2 header2)
        {
            //THE CALCULATION
            return (header2.x * header1.y) - (header2.y * header1.x);
        }

        public static bool OnSegment(Vector2 v1, Vector2 v2, Vector2 v3)
        {
            // Checks only that v3 lies inside the box spanned by v1 and v2, edges included; here
            // maxX and maxY hold the smaller coordinates, and minX and minY the larger ones.
            float maxX = v1.x < v2.x ? v1.x : v2.x;
            float minX = maxX == v1.x ? v2.x : v1.x;

            float maxY = v1.y < v2.y ? v1.y : v2.y;
            float minY = maxY == v1.y ? v2.y : v1.y;

            if (v3.x < maxX || v3.x > minX)
                return false;

            if (v3.y < maxY || v3.y > minY)
                return false;

            return true;
        }

        /// <summary>
        /// 计算线段入线段[posFrom,posTo]的入点方向,及当前位置大小，线段方向与目标方向的向量积，计算出该方向朝左或朝右
        /// </summary>
        /// <param name="posFrom">当前位置</param>
        /// <param name="posTo">线段的最开始处</param>
        ///<param name="header">线段的方向</param>
        /// <returns>返回当前点入射线的向量，若入射线在线段右侧，则计算表示为正向量，反之为负向量</returns>
        public static Vector2 GetEnterHeader(Vector2 posFrom, Vector2 posTo, Vector2 header)
        {
            // posFrom - (posFrom + header) is just -header, so the test asks whether the vector
            // from posTo to posFrom lies within 90 degrees of the reversed header. For example,
            // posFrom (0,0), posTo (2,0) and header (1,0) give an angle of 0, so the result is
            // (2,0).
            if (Vector2.Angle(posFrom - posTo, posFrom - (posFrom + header)) <= 90.0f)
            {
                return header.normalized * Vector2.Distance(posFrom, posTo);
            }

            return -header.normalized * Vector2.Distance(posFrom, posTo);
        }

        public static Vector2 GetLeaveHeader(Vector2 posFrom, Vector2 posTo, Vector2 header)
        {
            // Same test and result as GetEnterHeader.
            if (Vector2.Angle(posFrom - posTo, posFrom - (posFrom + header)) <= 90.0f)
            {
                return header.normalized * Vector2.Distance(posFrom, posTo);
            }

            return -header.normalized * Vector2.Distance(posFrom, posTo);
        }

        public static Vector2 GetCircleEnterHeader(Vector2 posFrom, Vector2 posTo, Vector2 posCenter)
        {
            // Rotating the offset from the centre 90 degrees clockwise gives the tangent at
            // posFrom. The result is that tangent negated when posFrom - posTo lies within 90
            // degrees of it, scaled to the distance.
            Vector2 header = UtilsV2Rotate.ClockWise(posFrom, posCenter, 90);

            if (Vector2.Angle(posFrom - posTo, header) <= 90.0f)
            {
                return -header.normalized * Vector2.Distance(posFrom, posTo);
            }

            return header.normalized * Vector2.Distance(posFrom, posTo);
        }

        public static Vector2 GetCircleLeaveHeader(Vector2 posFrom, Vector2 posTo, Vector2 posCenter)
        {

            return Vector2.zero;
        }
    }
}
