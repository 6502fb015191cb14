/*
 * Frame-driven state machine whose states sit in a 10-slot array by id. Each node names a next
 * state for a normal end and an ordered list of states that may break in. States are registered
 * first, one of them as default; OnStart enters the default, and OnProcess then runs the current
 * state each tick. A transition ends the old state, notifies listeners, then starts the new one.
 * Entering the default and OnEnd use Unity's Time.time, while the other calls use the caller's
 * time.
 */
namespace Game.Brivotra
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public class StateMachine
    {
        //状态机节点
        protected class StateNode
        {
            public IState state;
            /// <summary>
            /// Target when this state's OnProcess returns End; it must be a registered id.
            /// </summary>
            public int intNextId;
            /// <summary>
            /// Break-in candidates in priority order, checked when the state returns Suspend. It
            /// must be non-null for any state that can suspend.
            /// </summary>
            public List<int> listBreakId;
        }
        //当前索引
        protected int m_curStateId = -1;
        //默认索引
        protected int m_defaultStateId = -1;
        //总计时
        protected float m_curTime;
        //增加计时
        protected float m_curDeltaTime;
        //状态索引保存节点
        protected StateNode[] m_arrStateNode = new StateNode[10];
        //拥有者:某机继考拥有
        protected NxObj objOwner;
        //事件集合
        protected List<IStateEvent> m_listEvent = new List<IStateEvent>();
        //初始化
        public void OnStart()
        {
            // Needs a default state. Without one this logs and returns, and OnProcess stays idle
            // because m_curStateId remains -1.
            if (m_defaultStateId == -1)
            {
                Debugger.Log("logic error!");
                return;
            }
            this.m_curStateId = this.m_defaultStateId;
            this.m_curDeltaTime = 0;
            IState cur = GetCurStateIns();
            // A failing onStart only logs, and the default stays current. Listeners are not told
            // about this first entry.
            if (cur.onStart(Time.time) != StateChange.Success)
            {
                Debug.LogError(this.ToString() + "initState Error!!");
            }

        }
        //结束
        public void OnEnd()
        {
            // Null-safe when no state is current. m_curStateId is kept, so OnProcess can still run
            // the state afterwards.
            IState state = GetCurStateIns();
            if (state != null && state.onEnd(Time.time) != StateChange.Success)
            {
                Debug.LogError(this.ToString() + "endState Error!!");
            }
        }
        //返回当前索引
        public int curStateId
        {
            get
            {
                return m_curStateId;
            }
        }
        ////注册对象
        public bool RegisterEvent(IStateEvent pEvent)
        {
            // Listeners are not checked for duplicates; one added twice is notified twice per
            // change.
            if (pEvent == null) return false;
            m_listEvent.Add(pEvent);
            return true;
        }
        //移除对象
        public void RemoveEvent(IStateEvent pEvent)
        {
            if (m_listEvent.Contains(pEvent))
            {
                m_listEvent.Remove(pEvent);
            }
        }
        /// <summary>
        /// 注册状态机节点
        /// </summary>
        /// <param name="idState"></param>
        /// <param name="addState"></param>
        /// <param name="intNextId"></param>
        /// <param name="listBreakStateId"></param>
        /// <param name="isDefault"></param>
        /// <returns></returns>
        public bool RegisterState(int idState, IState addState, int intNextId, List<int> listBreakStateId, bool isDefault = false)
        {
            // Ids must be 0 to 9. -1 is rejected, and other negatives or ids of 10 and up throw on
            // the array index.
            if (addState == null || idState == -1) return false;

            // Each id registers once; a later state for the same id is refused and the first one
            // kept.
            if (m_arrStateNode[idState] != null) return false;

            StateNode n = new StateNode();
            n.state = addState;
            n.intNextId = intNextId;
            n.listBreakId = listBreakStateId;

            // The state learns its id and machine before OnRegister, so that hook can use them.
            // The id is what a break list's match is switched to.
            addState.strState = idState;
            addState.machine = this;
            addState.OnRegister();
            m_arrStateNode[idState] = n;
            // When several registrations pass isDefault, the last one wins.
            if (isDefault) m_defaultStateId = idState;
            return true;
        }

        //返回当前状态实例
        public IState GetCurStateIns()
        {
            if (m_curStateId != -1 && m_arrStateNode[m_curStateId] != null)
                return m_arrStateNode[m_curStateId].state;

            else return null;
        }

        /// <summary>
        /// 责任状态
        /// </summary>
        /// <param name="intNextId"></param>
        /// <param name="curTime"></param>
        /// <returns></returns>
        private StateChange commitChangeState(int intNextId, float curTime)
        {
            // onEnd runs before anything is checked, and its failure only logs; the switch still
            // happens. intNextId must be registered, or the final onStart has no state to call.
            StateChange end = GetCurStateIns().onEnd(curTime);
            if (m_arrStateNode[m_curStateId] == null)
                return StateChange.Failed;
            if (end != StateChange.Success)
            {
                Debug.LogError(this.ToString() + "commitChangeState Error!!");
            }
            // The time in state resets to 0. Listeners then see the old and new ids after the old
            // state has ended and before the new one starts.
            int oldId = m_curStateId;
            this.m_curStateId = intNextId;
            this.m_curDeltaTime = 0;
            for (int i = 0; i < this.m_listEvent.Count; i++)
            {
                this.m_listEvent[i].OnStateChange(curTime, oldId, this.m_curStateId);
            }
            return GetCurStateIns().onStart(curTime);
        }
        
        //逻辑处理
        public void OnProcess(float curTime, float tick)
        {
            // Does nothing until OnStart has entered the default state.
            if (m_curStateId == -1 || m_defaultStateId == -1)
                return;
            IState curState = GetCurStateIns();
            if (curState == null)
                return;
            this.m_curTime = curTime;
            // m_curDeltaTime is the time spent in the current state. For example, ticks of 0.02
            // give 0.1 on the fifth call after entry.
            m_curDeltaTime += tick;
            StateProc curStateProc = curState.OnProcess(curTime, m_curDeltaTime, tick);
            // Hold keeps the state, End moves to intNextId, and Suspend tries the break list. If
            // no candidate passes, the state stays current and is asked again next frame. Any
            // other result changes nothing.
            if (curStateProc == StateProc.Hold)
                return;
            //end执行下一个，中断获取打断类型的那些状态中能执行的那一个执行
            bool bInEndProc = false;
            int intNextProc = -1;
            if (curStateProc == StateProc.End)
            {
                intNextProc = m_arrStateNode[m_curStateId].intNextId;
                bInEndProc = true;
            }
            else if (curStateProc == StateProc.Suspend)
            {
                List<int> list = m_arrStateNode[m_curStateId].listBreakId;
                for (int i = 0; i < list.Count; i++)
                {
                    // Each listed id must be registered, and BreakCondition receives the current
                    // state as fromState. A candidate keeping BaseState's default true wins as
                    // soon as it is reached, while BasicSpriteState's false never does.
                    IState bs = m_arrStateNode[list[i]].state;
                    if (bs.BreakCondition(curTime, curState))
                    {
                        intNextProc = bs.strState;
                        bInEndProc = true;
                        break;
                    }
                }
            }
            if (bInEndProc)
            {
                // A failure only logs, because the machine has already switched to the new id.
                StateChange rt = commitChangeState(intNextProc, curTime);
                if (rt != StateChange.Success)
                {
                    Debugger.LogError("changeState Error!!" + intNextProc + "   rt==" + rt);
                }
            }
        }
        //显示处理
        public void OnRender(float curTime, float tick)
        {
            IState curState = GetCurStateIns();
            if (curState == null)
                return;

            // Rendering never changes state; only OnProcess moves the machine.
            curState.OnRender(curTime, tick);
        }
        //暂停
        public void OnPause()
        {
            IState curState = GetCurStateIns();
            if (curState == null)
                return;

            // Pause and Resume pass the last time seen by OnProcess, not Time.time.
            curState.OnPause(m_curTime);
        }
        //恢复
        public void OnResume()
        {
            IState curState = GetCurStateIns();
            if (curState == null)
                return;

            curState.OnResume(m_curTime);
        }
    }
}
