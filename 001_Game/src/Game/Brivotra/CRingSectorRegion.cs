/*
 * Tests whether a point lies in an annulus between a minimum and a maximum radius, optionally
 * narrowed to a sector centred on Header. Both radius bounds are inclusive and compared as squared
 * distances. The base circle gets radius -1, which these overrides never read.
 */
using UnityEngine;

namespace Game.Brivotra
{
    //扇形
    public class CRingSectorRegion : CCricleRegion
    {
        private float m_fltMinRadius;//最小半径
        private float m_fltMaxRadius;//最大半径
        private float m_fltAngle;

        public CRingSectorRegion(float fltMinRadius, float fltMaxRadius, float fltAngle = -1)
            : base(-1)
        {
            m_fltMinRadius = fltMinRadius;
            m_fltMaxRadius = fltMaxRadius;
            m_fltAngle = fltAngle;
        }

        /// <summary>
        /// Unlike CSectorRegion, the centre gets no special case: it passes the radius test only
        /// when m_fltMinRadius is 0.
        /// </summary>
        public override bool IsInRegion(Vector2 posCenter, Vector2 Header, Vector2 postion)
        {
            #region 这块有缺陷的是 没有避免方向的重新选择 ，两次射线要保持两个方向，也就是要知道基准线
            // 判断当前位置是否在圆环段内
            float sqrDis = (postion - posCenter).sqrMagnitude;
            if ((sqrDis >= m_fltMinRadius * m_fltMinRadius) && (sqrDis <= m_fltMaxRadius * m_fltMaxRadius))
            {
                if (m_fltAngle == -1f)//认为 上下都是扇形
                {
                    return true;
                }
                else
                {
                    // Vector2.Angle is unsigned (0 to 180), so the sector spans half of m_fltAngle
                    // on each side of Header: 90 accepts directions strictly less than 45 degrees
                    // away.
                    if (Vector2.Angle(postion - posCenter, Header) < (m_fltAngle / 2))//小于的部分才是扇形范围
                    {
                        return true;
                    }
                }
            }
            #endregion
            return false;
        }

        public override bool IsInRegion(Vector2 posCenter, Vector2 Header, Vector2 postion, float extand)
        {
            #region 这块有缺陷的是 没有避免方向的重新选择 ，两次射线要保持两个方向，也就是要知道基准线
            // 判断当前位置是否在圆环段内
            float sqrDis = (postion - posCenter).sqrMagnitude;
            // extand grows the ring both ways. If it exceeds m_fltMinRadius, the inner
            // bound is held at zero.
            float fltInner = Mathf.Max(0f, m_fltMinRadius - extand);
            // Example: min 2, max 5 and extand 3 accept distances from 0 to 8.
            if ((sqrDis >= fltInner * fltInner) 
                && (sqrDis <= (m_fltMaxRadius + extand) * (m_fltMaxRadius + extand)))
            {
                if (m_fltAngle == -1f)//认为 上下都是扇形
                {
                    return true;
                }
                else
                {
                    // The angle limit is not widened by extand.
                    if (Vector2.Angle(postion - posCenter, Header) < (m_fltAngle / 2))//小于的部分才是扇形范围
                    {
                        return true;
                    }
                }
            }
            #endregion
            return false;
        }

        public override void DrawRegion(NxMapObj mapObj, Vector2 posCenter, Vector2 Header, float drawHeight)
        {
        }
    }
}
