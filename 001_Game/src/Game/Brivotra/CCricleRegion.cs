/*
 * Tests whether a 2D point lies inside a circle around a centre, where a radius of -1 makes the
 * region unbounded so that it accepts every point; the Header argument is not read.
 */
using UnityEngine;

namespace Game.Brivotra
{
    //圆
    public class CCricleRegion : IRegion
    {
        protected float m_fltRadius;
        public CCricleRegion(float fltRadius = -1)
        {
            m_fltRadius = fltRadius;
        }

        /// <summary>
        /// The circle is open: a point at exactly the radius distance is outside, except the centre
        /// itself, which is inside even with radius 0.
        /// </summary>
        public virtual bool IsInRegion(Vector2 posCenter, Vector2 Header, Vector2 postion)
        {
            if (postion == posCenter || m_fltRadius == -1)
            {
                return true;
            }

            #region 修改优化
            if ((postion - posCenter).sqrMagnitude < m_fltRadius * m_fltRadius)
            {
                return true;
            }
            #endregion
            return false;
        }

        public virtual bool IsInRegion(Vector2 posCenter, Vector2 Header, Vector2 postion,float extand)
        {
            if (postion == posCenter || m_fltRadius == -1)
            {
                return true;
            }

            // extand enlarges the radius before squaring: radius 3 with extand 1 accepts squared
            // distances below 16.
            if ((postion - posCenter).sqrMagnitude < (m_fltRadius+ extand) * (m_fltRadius + extand))
            {
                return true;
            }
            return false;
        }

        public virtual void DrawRegion(NxMapObj mapObj, Vector2 posCenter,Vector2 Header,float drawHeight)
        {
        }


    }
}
