/*
 * Rotates 2D vectors by an angle in degrees, clockwise or anticlockwise, with the standard
 * rotation matrix. The two-point overloads rotate posFrom - posTo and return that rotated offset,
 * not a point, since posTo is not added back.
 */
using UnityEngine;


namespace Game.Brivotra
{
    /// <summary>
    /// 二维向量旋转方法
    /// </summary>
    public class UtilsV2Rotate
    {
        /// <summary>
        /// Degree-to-radian factor applied to every angle argument.
        /// </summary>
        private static float oneRadian = Mathf.Deg2Rad;

        /// <summary>
        /// 三维向量逆时针旋转(OpenGL坐标系)
        /// </summary>
        /// <param name="posFrom">初始点</param>
        /// <param name="posTo">旋转中心点</param>
        /// <param name="angle">以度为单位的角度</param>
        /// <returns></returns>
        public static Vector2 AntiClockWise(Vector2 posFrom, Vector2 posTo, float angle)
        {
            Vector2 result = posFrom - posTo;
            float realAngle = oneRadian * angle;

            // For example, an offset of (1,0) at 90 degrees gives (0,1).
            return new Vector2(result.x * Mathf.Cos(realAngle) - result.y * Mathf.Sin(realAngle), result.x * Mathf.Sin(realAngle) + result.y * Mathf.Cos(realAngle));
        }


        public static Vector2 AntiClockWise(Vector2 header, float angle)
        {
            float realAngle = oneRadian * angle;

            return new Vector2(header.x * Mathf.Cos(realAngle) - header.y * Mathf.Sin(realAngle), header.x * Mathf.Sin(realAngle) + header.y * Mathf.Cos(realAngle));
        }
        /// <summary>
        /// 三维向量顺时针旋转(OpenGL坐标系)
        /// </summary>
        /// <param name="posFrom">初始点</param>
        /// <param name="posTo">旋转中心点</param>
        /// <param name="angle">以度为单位的角度</param>
        /// <returns></returns>
        public static Vector2 ClockWise(Vector2 posFrom, Vector2 posTo, float angle)
        {
            Vector2 result = posFrom - posTo;
            float realAngle = oneRadian * angle;

            // Same matrix with the sine terms negated; an offset of (1,0) at 90 degrees gives
            // (0,-1).
            return new Vector2(result.x * Mathf.Cos(realAngle) + result.y * Mathf.Sin(realAngle), -result.x * Mathf.Sin(realAngle) + result.y * Mathf.Cos(realAngle));
        }

        /// <summary>
        /// 顺时针旋转
        /// </summary>
        /// <param name="header">方向向量</param>
        /// <param name="angle">旋转角度角度制</param>
        /// <returns></returns>
        public static Vector2 ClockWise(Vector2 header, float angle)
        {
            float realAngle = oneRadian * angle;            
            return new Vector2(header.x * Mathf.Cos(realAngle) + header.y * Mathf.Sin(realAngle), -header.x * Mathf.Sin(realAngle) + header.y * Mathf.Cos(realAngle));
        }
    }
}
