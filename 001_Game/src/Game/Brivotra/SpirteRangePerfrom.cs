/*
 * Connects range logic to game effects. CSpriteRangePerfrom forwards lifecycle calls to a range
 * logic and registers itself as that logic's listener. When hits arrive it passes the list and its
 * RangInfo to a callback, then lets an optional display react. RangInfo holds a server flag and
 * two force values that travel with every hit list to the callback.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Game.Brivotra
{
    public class RangInfo
    {
        public bool m_bServerRange; // 是否是服务器控制的范围伤害。
        public float m_fltSufHorFroce;
        public float m_fltSufVerFroce;

        public RangInfo(bool bServerRange = true, float fltSufHorFroce = 0.0f, float bVerSufFroce = 0.0f)
        {
            m_bServerRange = bServerRange;
            m_fltSufHorFroce = fltSufHorFroce;
            m_fltSufVerFroce = bVerSufFroce;
        }
    }

    public class CSpriteRangePerfrom : ISpriteRangeEvent
    {
        private cbOnRange m_cbRange;
        private ISpriteRangeLogic m_Range;
        private ISpriteRangeDisplay m_Display;
        private RangInfo m_info;

        public CSpriteRangePerfrom(cbOnRange cbRange, ISpriteRangeLogic range,
            ISpriteRangeDisplay display, RangInfo info)
        {
            m_Range = range;
            // The range logic keeps only one listener, so wrapping the same logic twice hands its
            // events to the later wrapper.
            m_Range.RegisterEvent(this);
            m_Display = display;
            m_cbRange = cbRange;
            m_info = info;
        }

        public void OnStart(NxSpriteObj objSpirit)
        {
            if (m_Range != null)
            {
                m_Range.OnStart(objSpirit);
            }
        }

        public void OnProcess(NxSpriteObj objSpirit, float curTime, float deltaTime, float tick)
        {
            if (m_Range != null)
            {
                m_Range.OnProcess(objSpirit, curTime, deltaTime, tick);
            }
        }

        public void OnEnd(NxSpriteObj objSpirit)
        {
            if (m_Range != null)
            {
                m_Range.OnEnd(objSpirit);
            }
        }

        public void OnRange(NxSpriteObj objSprite, List<NxSpriteObj> listSpirit)
        {
            // Empty hit lists stop here, so neither the callback nor the display fires for a miss.
            if (m_cbRange != null && 0 < listSpirit.Count)
            {
                m_cbRange.Invoke(listSpirit, m_info);
                if (m_Display != null)
                {
                    // The display receives the attacking sprite, not the sprites that were hit.
                    m_Display.OnMoment(objSprite);
                }
            }
        }
    }

    public class CShakeRangeDisplay : ISpriteRangeDisplay
    {
        private float m_fltShakeDur;
        private float m_fltShakeRange;

        public CShakeRangeDisplay(float duration, float range)
        {
            m_fltShakeDur = duration;
            m_fltShakeRange = range;
        }

        public void OnMoment(NxSpriteObj objSpirit)
        {
            // The camera shakes only when the attacker is the local player. Other attackers' hits
            // cause no shake.
            if (objSpirit.strGroupTag == SpriteGroup.SelfPlayer)
            {
                objSpirit.mapObj.objScene.camera.MergeBranchStrategy(string.Empty,
                    new ShakeCameraStrategy(m_fltShakeDur, m_fltShakeRange));
            }
        }
    }
}
