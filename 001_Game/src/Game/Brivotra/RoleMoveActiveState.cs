/*
 * Moves the role toward the active target, straight or along a nav-mesh path, through waypoints
 * each paired with the heading into it. Each tick it turns the header toward the current heading
 * at a limited rate and spends speed×tick of travel, carrying any leftover past a reached waypoint
 * on to the next. At the last waypoint it runs the arrive callback once and ends; while moving it
 * reports to Lua after 0.5 time units once the sprite has moved more than 1 unit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// 角色位移主动状态
    /// </summary>
    public class RoleMoveActiveState : BasicMoveState
    {
        public RoleMoveActiveState()
        {
        }

        override public bool BreakCondition(float curTime, IState toState)
        {
            if (activeLogic.m_Active.bTrigger)
            {
                activeLogic.m_Active.bTrigger = false;
                return true;
            }
            return false;
        }

        override public StateChange onStart(float curTime)
        {
            if (m_queueTarget.Count > 0)
            {
                m_queueTarget.Clear();
            }
            if (activeLogic.m_Active.bNaviMove)
            {
                m_listTarget = NaviMeshUtils.GetNaviMeshPath(objSprite.position, activeLogic.m_Active.posTarget, objSprite);
                // No path falls back to a straight move to the target.
                if (null == m_listTarget || m_listTarget.Count == 0)
                {
                    m_listTarget = new List<Vector2> { activeLogic.m_Active.posTarget };
                }
                else // 等于npc时已添加自身当前点，大于0时未到达目标点时会出现此情况
                {
                    // The path is forced to start at the current position and end at the exact
                    // target, so the first waypoint is usually the sprite's own position and
                    // OnProcess advances past it on its first tick.
                    if (m_listTarget[0] != objSprite.position)
                    {
                        m_listTarget.Insert(0, objSprite.position);
                    }
                    if (m_listTarget[m_listTarget.Count - 1] != activeLogic.m_Active.posTarget)
                    {
                        m_listTarget.Add(activeLogic.m_Active.posTarget);
                    }
                }
                // Heading i points into waypoint i; the first is from the sprite to waypoint 0,
                // which is zero when waypoint 0 is the sprite's own position.
                m_listHeader = new List<Vector2> { (m_listTarget[0] - objSprite.position).normalized };
                for (int i = 1; i < m_listTarget.Count; i++)
                {
                    m_listHeader.Add((m_listTarget[i] - m_listTarget[i - 1]).normalized);
                }
                //平滑航向
                for (int i = 1; i < m_listHeader.Count - 1; i++)
                {
                    Vector2 nLast = m_listHeader[i - 1];
                    // When the headings before and after waypoint i match and its neighbours are
                    // less than 5 units apart, heading i copies the previous one, so a short jog
                    // between parallel legs does not turn the sprite.
                    if (nLast.normalized == m_listHeader[i + 1].normalized)
                    {
                        Vector2 nOffsetVect = m_listTarget[i + 1] - m_listTarget[i - 1];
                        if (nOffsetVect.magnitude < 5f)
                        {
                            m_listHeader[i] = new Vector2(m_listHeader[i - 1].x, m_listHeader[i - 1].y);
                        }
                    }
                }
            }
            else
            {
                m_listTarget = new List<Vector2> { activeLogic.m_Active.posTarget };
                m_listHeader = new List<Vector2> { (m_listTarget[0] - objSprite.position).normalized };
            }
            m_curTarget = m_listTarget[0];
            m_listTarget.RemoveAt(0);
            m_curHeader = m_listHeader[0];
            m_listHeader.RemoveAt(0);
            return StateChange.Success;
        }

        override public StateProc OnProcess(float curTime, float deltaTime, float tick)
        {
            // A pending freeze or idle request pauses movement without ending the state.
            if (activeLogic.m_Frozen.bReadyFrozen || activeLogic.m_Idle.bTrigger)
            {
                return StateProc.Suspend;
            }
            MoveAMVo mvoActive = activeLogic.m_Active;
            if (m_curTarget == objSprite.position)
            {
                if (0 < m_listTarget.Count)
                {
                    m_curTarget = m_listTarget[0];
                    m_listTarget.RemoveAt(0);
                    m_curHeader = m_listHeader[0];
                    m_listHeader.RemoveAt(0);
                }
                else
                {
                    if (null != activeLogic.m_Active.cbOnArrive)
                    {
                        activeLogic.m_Active.cbOnArrive();
                        activeLogic.m_Active.cbOnArrive = null;
                    }
                    return StateProc.End;
                }
            }
            float maxRotate = tick * mvoActive.fltTrunSpeed;
            float diffAngle = Vector2.Angle(objSprite.header, m_curHeader);
            // The header snaps to the heading when the turn speed is negative, the gap is under 10
            // degrees, this tick's turn covers the gap, or the move is not nav-mesh; otherwise it
            // rotates by maxRotate in the direction given by the cross product's sign.
            if (0 > mvoActive.fltTrunSpeed ||
                diffAngle < 10 ||
                maxRotate >= diffAngle ||
                false == activeLogic.m_Active.bNaviMove
                )
            {
                objSprite.header = m_curHeader;
            }
            else
            {
                float dir = UtilsV2Linear.Cross(objSprite.header, m_curHeader);
                objSprite.header = dir > 0 ?
                    UtilsV2Rotate.ClockWise(objSprite.header, maxRotate) :
                    UtilsV2Rotate.AntiClockWise(objSprite.header, maxRotate);
            }

            float fltMoved = 0;
            // Example: speed 5 and tick 0.1 give 0.5; a waypoint 0.3 away is reached and snapped
            // to, then the loop moves the remaining 0.2 toward the next waypoint.
            float fltDistance = mvoActive.fltPosSpeed * tick;
            do
            {
                Vector2 headerCur = (m_curTarget - objSprite.position).normalized;
                // tick − moved/speed is the time left this tick, so the offset's length is the
                // distance still to travel.
                Vector2 vecOffset = headerCur * mvoActive.fltPosSpeed * (tick - fltMoved / mvoActive.fltPosSpeed);
                float distance = (m_curTarget - objSprite.position).magnitude;
                if (m_curTarget == objSprite.position || vecOffset.magnitude >= distance)
                {
                    objSprite.position = m_curTarget;
                    fltMoved += distance;
                    if (0 < m_listTarget.Count)
                    {
                        m_curTarget = m_listTarget[0];
                        m_listTarget.RemoveAt(0);
                        m_curHeader = m_listHeader[0];
                        m_listHeader.RemoveAt(0);
                    }
                    else
                    {
                        if (null != activeLogic.m_Active.cbOnArrive)
                        {
                            activeLogic.m_Active.cbOnArrive();
                            activeLogic.m_Active.cbOnArrive = null;
                        }
                        return StateProc.End;
                    }
                }
                else
                {
                    objSprite.position += vecOffset;
                    fltMoved += vecOffset.magnitude;
                }
            } while (fltMoved < fltDistance && (fltDistance - fltMoved) >= 0.1f/** 解决小于粒子剩余距离死循环问题*/);
            UpdateToServer(tick);
            return StateProc.Suspend;
        }

        override public StateChange onEnd(float curTime)
        {
            return StateChange.Success;
        }

        

        private void UpdateToServer(float tick)
        {
            tickCount += tick;
            // tickCount is reset only when a report is sent, so after 0.5 has passed the report
            // fires on the first tick the sprite is more than 1 unit from the last reported
            // position.
            if (tickCount > DisTime)
            {
                if (1f < (m_posPlayer - objSprite.position).magnitude)
                {
                    tickCount = 0f;
                    m_posPlayer = objSprite.position;
                    LuaSpriteObj luaSprite = SceneManager.Instance.luaMapObj.GetLuaSpriteObj(objSprite);
                    if (null != luaSprite && luaSprite.valid)
                    {
                        luaSprite.NotifyEvent(LuaSpriteEventEum.ActiveMovePulse);
                    }
                }
            }
        }

        private const float DisTime = 0.5f;

        private float tickCount = 0f;

        private List<Vector2> m_listTarget;

        private List<Vector2> m_listHeader;

        private Vector2 m_posPlayer = Vector2.zero;

        private static Vector2 vecmove = new Vector2(1, 0);

        private Queue<Vector2> m_queueTarget = new Queue<Vector2>();

        private Vector2 m_curTarget = Vector2.zero;

        private Vector2 m_curHeader = Vector2.zero;
    }
}
