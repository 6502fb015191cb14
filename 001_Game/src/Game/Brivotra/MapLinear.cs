/*
 * Binds a fixed centre and heading to an ILinear shape, so callers can test movement with only a
 * start point and a step. Every method forwards to the shape with the stored centre and heading,
 * and the shape decides what the test means.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class MapLinear
    {
        private Vector2 m_posCenter;
        private Vector2 m_posHeader;
        private ILinear m_linear;

        public MapLinear(Vector2 posCenter, Vector2 posHeader, ILinear linear)
        {
            m_posCenter = posCenter;
            m_posHeader = posHeader;
            m_linear = linear;
        }

        public Vector2 posCenter
        {
            get
            {
                return m_posCenter;
            }
        }

        public Vector2 posHeader
        {
            get
            {
                return m_posHeader;
            }
        }

        public ILinear linear
        {
            get
            {
                return m_linear;
            }
        }

        public bool BeEnterLine(Vector2 posFrom,Vector2 step)
        {
            return m_linear.BeEnterLine(posCenter, posHeader, posFrom, step);
        }

        /// <summary>
        /// step is passed by reference: when the shape reports a hit it may replace the caller's
        /// step, as CircularLine and SegmentLine do with their UtilsV2Linear result.
        /// </summary>
        public bool GetEnterCollision(Vector2 posFrom, ref Vector2 step)
        {
            return m_linear.GetEnterCollision(posCenter, posHeader, posFrom, ref step);
        }

        public bool BeLeaveLine(Vector2 posFrom, Vector2 step)
        {
            return m_linear.BeLeaveLine(posCenter, posHeader, posFrom, step);
        }

        public bool GetLeaveCollision(Vector2 posFrom, ref Vector2 step)
        {
            return m_linear.GetLeaveCollision(posCenter, posHeader, posFrom, ref step);
        }

        /// <summary>
        /// Drawing is left to the shape; CircularLine draws nothing.
        /// </summary>
        public void DrawLine(int height, Color drawColor)
        {
            m_linear.DrawLine(posCenter, posHeader, height, drawColor);
        }
    }
}
