/*
 * Follows a sprite like FrameCenterAnchor but with y set on the terrain under it, and calls a
 * callback once after a set time.
 */
using System;
using UnityEngine;

namespace Game.Brivotra
{
    public class CountDownBottomAnchor : FrameCenterAnchor
    {
        bool m_bRemove = false;

        float m_fltCurTime;
        float m_fltTime;
        Action m_onEnd;

        NxSpriteObj m_objSprite;

        public CountDownBottomAnchor(NxSpriteObj objSprite, float fltTime, Action endfun) : base(objSprite)
        {
            m_objSprite = objSprite;
            m_fltTime = fltTime;
            m_onEnd = endfun;
        }

        public override AnchorMoment frameType
        {
            get { return AnchorMoment.CurFrame; }
        }

        public override Vector3 position
        {
            get
            {
                if (m_objSprite.mapObj != null)
                {
                    var pos = base.position;
                    // x and z come from the interpolated base position; y is the map view's height
                    // plus the terrain altitude at the sprite's map position.
                    return new Vector3(pos.x, m_objSprite.mapObj.m_view.position.y + m_objSprite.mapObj.terrain.PositionToAltitude(m_objSprite.position), base.position.z);
                }

                return Vector3.zero;
            }
        }

        public override void OnProcess(float curTime, float tick)
        {
            base.OnProcess(curTime, tick);
            // With m_fltTime 1.0 and tick 0.4, the sum reaches 1.2 on the third call and m_onEnd
            // fires on the fourth; m_bRemove keeps it from firing again.
            if (!m_bRemove)
            {
                if (m_fltTime > m_fltCurTime)
                {
                    m_fltCurTime += tick;
                }
                else
                {
                    m_bRemove = true;
                    m_onEnd();
                }
            }
        }
    }
}
