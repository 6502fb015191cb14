/*
 * Collecting runs as a three-state machine (Ready, Doing, Done) owned by SpriteCollectDepute.
 * Progress is shared through appearLogic.m_Colt, whose collectState and fltKeepTime are read and
 * written by the states and by code reached through Lua notifications. Ready marks the sprite
 * ready and waits for collectState to change. Doing plays the collect animation and counts the
 * keep time down by tick, and Done reports completion. The depute ends the run on Done, on
 * movement during Doing, on the m_Suff trigger or on Cancel, and its OnEnd reports a cancel when
 * interrupted and clears the shared state.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Game.Brivotra
{
    /// <summary>
    /// Base state whose hooks do nothing. By default OnProcess returns End and BreakCondition
    /// allows breaking. Its sprite and depute links are filled in by
    /// StateSpriteDepute.RegisterState.
    /// </summary>
    public class SpriteDeputeState : IState
    {
        private NxSpriteObj m_fromSprite = null;
        private NxSpriteObj m_toSprite = null;
        private StateSpriteDepute m_fromDepute = null;

        private int m_strState = 0;
        //当前状态机
        private StateMachine m_machine = null;

        //属性
        public StateSpriteDepute fromDepute
        {
            get { return m_fromDepute; }
            set { m_fromDepute = value; }
        }
        public NxSpriteObj fromSprite
        {
            get { return m_fromSprite; }
            set { m_fromSprite = value; }
        }
        public NxSpriteObj toSprite
        {
            get { return m_toSprite; }
            set { m_toSprite = value; }
        }
        public int strState
        {
            get { return m_strState; }
            set { m_strState = value; }
        }
        public StateMachine machine
        {
            get { return m_machine; }
            set { m_machine = value; }
        }

        //方法
        public virtual void OnRegister() { }
        public virtual bool BreakCondition(float curTime, IState fromState) { return true; }
        public virtual StateChange onStart(float curTime) { return StateChange.Success; }
        public virtual StateChange onEnd(float curTime) { return StateChange.Success; }
        public virtual StateProc OnProcess(float curTime, float deltaTime, float tick) { return StateProc.End; }
        public virtual void OnRender(float curTime, float tick) {}
        public virtual void OnPause(float curTime) {}
        public virtual void OnResume(float curTime) {}
        
    }

    /// <summary>
    /// Forwards the depute lifecycle to its own state machine, so states must be registered before
    /// OnStart reaches the machine.
    /// </summary>
    public class StateSpriteDepute : BaseSpriteDepute
    {
        //状态机 
        protected StateMachine stateMachine = new StateMachine();

        public StateSpriteDepute() { }
        public override void OnStart()
        {
            stateMachine.OnStart();
        }
        public override bool OnProcess(float curTime, float tick)
        {
            stateMachine.OnProcess(curTime, tick);
            // The result is always the base value true, so the machine finishing does not end the
            // depute on its own; subclasses decide that.
            return base.OnProcess(curTime, tick);
        }
        public override void OnRender(float curTime, float tick)
        {
            stateMachine.OnRender(curTime, tick);
        }
        public override void OnPause()
        {
            stateMachine.OnPause();
        }
        public override void OnResume()
        {
            stateMachine.OnResume();
        }
        /// <summary>
        /// The sprites are copied into the state at registration time, so fromSprite and toSprite
        /// must be set before states are registered.
        /// </summary>
        public bool RegisterState(int idState, SpriteDeputeState addState, int intNextId, List<int> listBreakStateId, bool isDefault = false)
        {
            addState.fromSprite = fromSprite;
            addState.toSprite = toSprite;
            addState.strState = idState;
            addState.fromDepute = this;

            return stateMachine.RegisterState(idState, addState, intNextId, listBreakStateId, isDefault);
        }
    }

    public class DoingCollectState : SpriteDeputeState
    {
        private SpriteCollectDepute m_depute;
        public DoingCollectState(){ }
        public override bool BreakCondition(float curTime, IState fromState){return true;}

        public override StateChange onStart(float curTime)
        {
            SpriteAppearLogic appearLogic = fromSprite.logic<SpriteAppearLogic>(LogicGroup.Appear);
            // The animation and the notification happen only if collectState has already been
            // moved to Doing elsewhere, since ReadyCollectState only waits for that change.
            if (appearLogic.m_Colt.collectState == CollectDeputeId.Doing)
            {
                fromSprite.logic<SpriteViewLogic>(LogicGroup.View).StopActive();
                fromSprite.logic<SpriteViewLogic>(LogicGroup.View).StartActive("collect", 1f, -1);
                LuaSpriteObj from = SceneManager.Instance.luaMapObj.GetLuaSpriteObj(fromSprite);
                LuaSpriteObj to = SceneManager.Instance.luaMapObj.GetLuaSpriteObj(toSprite);
                //减少歧义不在加参数
                from.NotifyEvent(LuaSpriteEventEum.CollectToState, CollectDeputeId.Doing, from, to, appearLogic.m_Colt.fltKeepTime);
            }
            return StateChange.Success;
        }
        public override StateProc OnProcess(float curTime,float deltaTime, float tick)
        {
            SpriteAppearLogic appearLogic = fromSprite.logic<SpriteAppearLogic>(LogicGroup.Appear);
            if (appearLogic.m_Colt.collectState != CollectDeputeId.Doing)
            {
                return StateProc.End;
            }

            // Counts down by tick and ends when the time runs out; Suspend keeps the state
            // running. Example: 3 s with 0.5 s ticks ends on the sixth tick.
            appearLogic.m_Colt.fltKeepTime -= tick;
            if (appearLogic.m_Colt.fltKeepTime <= 0)
            {
                return StateProc.End;
            }

            return StateProc.Suspend;
        }
        public override StateChange onEnd(float curTime)
        {
            return StateChange.Success;

        }
    }

    public class DoneCollectState : SpriteDeputeState
    {
        public DoneCollectState() { }
        /// <summary>
        /// Done cannot be broken and suspends forever; SpriteCollectDepute.OnProcess ends the run
        /// when it sees this state.
        /// </summary>
        public override bool BreakCondition(float curTime, IState fromState) { return false; }
        public override StateChange onStart(float curTime)
        {
            SpriteAppearLogic appearLogic = fromSprite.logic<SpriteAppearLogic>(LogicGroup.Appear);
            // Completion is reported only while collectState is still Doing, that is, when Doing
            // ended by its timer rather than by a state change.
            if (appearLogic.m_Colt.collectState == CollectDeputeId.Doing)
            {
                LuaSpriteObj from = SceneManager.Instance.luaMapObj.GetLuaSpriteObj(fromSprite);
                LuaSpriteObj to = SceneManager.Instance.luaMapObj.GetLuaSpriteObj(toSprite);
                from.NotifyEvent(LuaSpriteEventEum.CollectToState, CollectDeputeId.Done, from, to);
            }
            return StateChange.Success;
        }
        public override StateProc OnProcess(float curTime, float deltaTime, float tick)
        {
            return StateProc.Suspend;
        }
        public override StateChange onEnd(float curTime)
        {
            return StateChange.Success;

        }
    }

    public class ReadyCollectState : SpriteDeputeState
    {
        private SpriteCollectDepute m_depute;
        public ReadyCollectState(){}
        public override bool BreakCondition(float curTime, IState fromState){return true;}
        public override StateChange onStart(float curTime)
        {
            m_depute = (SpriteCollectDepute)fromDepute;
            SpriteAppearLogic appearLogic = fromSprite.logic<SpriteAppearLogic>(LogicGroup.Appear);
            // Marks the shared state Ready and tells Lua, then OnProcess waits until collectState
            // is changed to anything else.
            appearLogic.m_Colt.collectState = CollectDeputeId.Ready;
            LuaSpriteObj from = SceneManager.Instance.luaMapObj.GetLuaSpriteObj(fromSprite);
            LuaSpriteObj to = SceneManager.Instance.luaMapObj.GetLuaSpriteObj(toSprite);
            from.NotifyEvent(LuaSpriteEventEum.CollectToState, CollectDeputeId.Ready, from, to);
            return StateChange.Success;
        }
        public override StateProc OnProcess(float curTime, float deltaTime,float tick)
        {
            SpriteAppearLogic appearLogic = fromSprite.logic<SpriteAppearLogic>(LogicGroup.Appear);
            return (CollectDeputeId.Ready != appearLogic.m_Colt.collectState) ? StateProc.End : StateProc.Suspend;
        }
        public override StateChange onEnd(float curTime)
        {
            return StateChange.Success;

        }
    }
    /// <summary>
    /// These values serve both as state machine ids and as collectState values; they are static
    /// fields rather than constants.
    /// </summary>
    class CollectDeputeId
    {
        public static int None = 0;
        public static int Ready = 1;
        public static int Doing = 2;
        public static int Done = 3;
        public static int Cancel = 4;
    }

    public class SpriteCollectDepute : StateSpriteDepute
    {
        public NxData collectData;
        
        public SpriteCollectDepute() { }
        public override bool OnCondition()
        {
            if(SpiritAppearId.Perfrom == fromSprite.logic<SpriteAppearLogic>(LogicGroup.Appear).curStateId)
            {//出场不采集 
                return false;
            }
            //采集点需要在1.3米范围内，角色才能进入采集
            if (1.3f  >= (fromSprite.position - toSprite.position).magnitude)
            {
                return true;
            }
            return false;
        }
        public override void OnStart()
        {
            SpriteAppearLogic appearLogic = fromSprite.logic<SpriteAppearLogic>(LogicGroup.Appear);
            appearLogic.m_Colt.collectState = CollectDeputeId.None;
            appearLogic.m_Colt.fltKeepTime = 0f;
            // Triggers idle so the collector stops moving before collecting starts.
            fromSprite.logic<SpriteMoveLogic>(LogicGroup.Move).m_Idle.bTrigger = true;
            // Ready is the default state and leads to Doing. Doing leads to Done and lists Done as
            // a state that may break in. Done points to itself.
            RegisterState(CollectDeputeId.Ready, new ReadyCollectState(), CollectDeputeId.Doing, new List<int>(), true);
            RegisterState(CollectDeputeId.Doing, new DoingCollectState(), CollectDeputeId.Done, new List<int>() { CollectDeputeId.Done }, false);
            RegisterState(CollectDeputeId.Done, new DoneCollectState(), CollectDeputeId.Done, new List<int>(), false);
            base.OnStart();

        }

        public override bool OnProcess(float curTime, float tick)
        {
            SpriteAppearLogic appearLogic = fromSprite.logic<SpriteAppearLogic>(LogicGroup.Appear);
            // Because && binds tighter than ||, the movement check applies only while in Doing.
            // Returning false ends the agent.
            if (CollectDeputeId.Done == stateMachine.curStateId ||
            SpiritMoveId.Idle != fromSprite.logic<SpriteMoveLogic>(LogicGroup.Move).curStateId && CollectDeputeId.Doing == stateMachine.curStateId ||
            true == appearLogic.m_Suff.bTrigger || CollectDeputeId.Cancel == appearLogic.m_Colt.collectState)
            {
                return false;
            }
            else
            {
                return base.OnProcess(curTime, tick);
            }

        }
        public override void OnEnd()
        {
            if(null != fromSprite)
            {
                SpriteAppearLogic appearLogic = fromSprite.logic<SpriteAppearLogic>(LogicGroup.Appear);
                if (null != appearLogic)
                {
                    // A cancel is sent only when stopped mid-Doing or explicitly cancelled; a
                    // normal finish in Done sends none.
                    if (CollectDeputeId.Doing == stateMachine.curStateId || CollectDeputeId.Cancel == appearLogic.m_Colt.collectState)
                    {
                        LuaSpriteObj from = SceneManager.Instance.luaMapObj.GetLuaSpriteObj(fromSprite);
                        LuaSpriteObj to = SceneManager.Instance.luaMapObj.GetLuaSpriteObj(toSprite);
                        from.NotifyEvent(LuaSpriteEventEum.CollectToState, CollectDeputeId.Cancel, from, to);
                    }
                    appearLogic.m_Colt.fltKeepTime = 0f;
                    appearLogic.m_Colt.collectState = CollectDeputeId.None;
                }
            }
        }
    }
}
