/*
 * Tests whether a point lies in a circular sector. The base circle test runs first, and only then
 * the direction test against Header. A radius of -1 leaves the distance unbounded and an angle of
 * -1 accepts every direction, so with both defaults the region contains every point.
 */
using UnityEngine;

namespace Game.Brivotra
{
    //扇形
    public class CSectorRegion : CCricleRegion
    {
        private float m_fltAngle;

        public CSectorRegion(float fltRadius = -1, float fltAngle = -1)
            : base(fltRadius)
        {
            m_fltAngle = fltAngle;
        }

        public override bool IsInRegion(Vector2 posCenter, Vector2 Header,Vector2 postion)
        {
            #region 必须先圆形半径包含了目标点才会去查询
            // The centre is accepted before any angle test, where the difference vector would be
            // zero.
            if (postion == posCenter)
            {
                return true;
            }

            if (base.IsInRegion(posCenter, Header, postion))
            {
                #region  方向夹角查询
                if (m_fltAngle == -1)//认为 上下都是扇形
                {
                    return true;
                }
                else
                {
                    // Vector2.Angle returns 0 to 180 whichever side the point is on, so the sector
                    // is symmetric about Header. fltAngle 60 accepts points strictly less than 30
                    // degrees off it.
                    float angleA = Vector2.Angle(postion - posCenter, Header);
                    if (Mathf.Abs(angleA) < m_fltAngle / 2)//小于的部分才是扇形范围
                    {
                        return true;
                    }
                }
                #endregion
            }
            #endregion
            return false;
        }
       
        public override bool IsInRegion(Vector2 posCenter, Vector2 Header, Vector2 postion, float extand)
        {
            #region  必须先圆形半径包含了目标点才会去查询
            if (postion == posCenter)
            {
                return true;
            }

            // extand widens only the radius; the angle limit stays the same.
            if (base.IsInRegion(posCenter, Header, postion, extand))
            {
                #region  方向夹角查询
                if (m_fltAngle == -1)//认为 上下都是扇形
                {
                    return true;
                }
                else
                {
                    float angleA = Vector2.Angle(postion - posCenter, Header);
                    if (Mathf.Abs(angleA) < m_fltAngle / 2)//小于的部分才是扇形范围
                    {
                        return true;
                    }
                }
                #endregion
            }
            #endregion
            return false;
        }
        public override void DrawRegion(NxMapObj mapObj, Vector2 posCenter, Vector2 Header,float drawHeight)
        {
        }


    }
}
