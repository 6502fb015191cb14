/*
 * Tracks a sprite's involvement state (Safe, Mild or Fight) through the shared state logic.
 * OnStart binds the machine to the sprite's "InvolveState" data and registers the three states
 * before the base start runs. m_Involve is shared with the states: InvolveFightState reads and
 * clears its bHurt flag to break in. BasicInvolveState supplies default do-nothing behaviour and
 * caches the owning sprite and this logic for subclasses.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// 受影响的类型
    /// </summary>
    internal class SpiritInvolveId
    {
        //中立地带
        public static int Safe = 1;
        //击退时候
        public static int Mild = 2;
        //战斗时
        public static int Fight = 3;
    }

    /// <summary>
    /// State logic for the involvement machine; its states read the owner through this logic's
    /// group slot.
    /// </summary>
    public class SpriteInvolveLogic : SpriteStateLogic
    {
        /// <summary>
        /// Shared flags that the states read and reset.
        /// </summary>
        public InvolveMVo m_Involve;

        public SpriteInvolveLogic()
        {
            intLogicName = LogicGroup.Involve;

            // Created in the constructor, so m_Involve exists before OnStart and before any state
            // reads it.
            m_Involve = new InvolveMVo();
        }

        public override void OnStart()
        {
            // Binds the machine to the sprite's "InvolveState" data entry, using the named fields
            // and update hook.
            RegisterDataState(objSprite.nxData.face["InvolveState"], "fromState", "toState", "UpdateState");

            // Safe, Mild and Fight are registered here in order; only Mild passes true as its
            // fifth argument.
            RegisterState(SpiritInvolveId.Safe, new InvolveSafeState(), SpiritInvolveId.Mild, new List<int>() { SpiritInvolveId.Fight }, false, false);

            RegisterState(SpiritInvolveId.Mild, new InvolveMildState(), SpiritInvolveId.Mild, new List<int>() { SpiritInvolveId.Safe, SpiritInvolveId.Fight }, true, false);

            RegisterState(SpiritInvolveId.Fight, new InvolveFightState(), SpiritInvolveId.Mild, new List<int>() { SpiritInvolveId.Safe, SpiritInvolveId.Fight }, false, false);

            base.OnStart();
        }
    }

    public class InvolveMVo
    {
        /// <summary>
        /// Set to true elsewhere; InvolveFightState's break check clears it when it triggers entry.
        /// </summary>
        public bool bHurt = false;
    }

    /// <summary>
    /// 无奈的基础类，用来简单封装操作
    /// </summary>
    public class BasicInvolveState : BaseObjState
    {
        /// <summary>
        /// Cached cast of objOwner, filled on first access.
        /// </summary>
        NxSpriteObj m_objSprite;

        SpriteInvolveLogic m_activeLogic;

        //构造函数
        public BasicInvolveState()
        {
        }

        public override bool BreakCondition(float curTime, IState fromState)
        {
            // By default a state never breaks in; subclasses override this.
            return false;
        }

        public override StateChange onStart(float curTime)
        {
            return StateChange.Success;
        }

        public override StateChange onEnd(float curTime)
        {
            return StateChange.Success;
        }

        public override StateProc OnProcess(float curTime, float deltaTime, float tick)
        {
            // By default a state ends on its first tick.
            return StateProc.End;
        }

        public override void OnRender(float curTime, float tick)
        {
        }

        public override void OnRegister()
        {

        }

        protected NxSpriteObj objSprite
        {
            get
            {
                if (null == m_objSprite)
                {
                    // The cast requires the owner to be an NxSpriteObj.
                    m_objSprite = (NxSpriteObj)objOwner;
                }
                return m_objSprite;
            }
        }

        protected SpriteInvolveLogic activeLogic
        {
            get
            {
                // Fetched once from the sprite's Involve slot and reused afterwards.
                if (null == m_activeLogic && null != objSprite)
                {
                    m_activeLogic = objSprite.logic<SpriteInvolveLogic>(LogicGroup.Involve);
                }
                return m_activeLogic;
            }
        }
    }
}
