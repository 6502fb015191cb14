/*
 * Robot states for the player's auto-fight. BasicRobotState is a no-op base that lazily caches the
 * owning sprite and its robot logic. RobotAutoState runs while AutoMVo.bAutoOpen is set: each
 * OnProcess lets the active pattern veto the frame and pauses during jumps and joystick use. It
 * then chases a valid target or, when there is none, asks the pattern for the next navigation
 * point. RobotHandleState takes over when auto is switched off and clears the chase and depute
 * targets.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Game.Brivotra
{
	public class BasicRobotState : BaseObjState
	{
		private NxSpriteObj 		m_objSprite;
		private PlayerRobotLogic 	m_activeLogic;
		
		public BasicRobotState(){}
		public override bool BreakCondition(float curTime, IState fromState)
		{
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
			return StateProc.End;
		}
		
		public override void OnRender(float curTime, float tick){}

		public override void OnRegister(){}


		protected NxSpriteObj objSprite
		{
			get
			{
				if(null == m_objSprite)
				{
					// The cast assumes the state's owner is an NxSpriteObj.
					m_objSprite = (NxSpriteObj) objOwner;
				}
				return m_objSprite;
			}
		}

		protected PlayerRobotLogic activeLogic
		{
			get
			{
				if(null == m_activeLogic && null != objSprite)
				{
					m_activeLogic =  objSprite.logic<PlayerRobotLogic>(LogicGroup.Robot);
				}
				return m_activeLogic;
			}
		}
	}
	
	
	/// <summary>
    /// 机器人自动战斗状态
    /// </summary> 
    public class RobotAutoState: BasicRobotState
    {
		private PlayerTargetLogic        m_targetLogic;
		private SpriteMoveLogic          m_moveLogic;

		private float         checkTick 			= 0;
		private float         delayTick 			= 0;
        private bool  		  findClose;

        private List<NxSpriteObj> m_nearList = new List<NxSpriteObj>();

		public RobotAutoState ()
		{
		}

        public override bool BreakCondition (float curTime, IState toState)
        {
			AutoMVo            auto = activeLogic.m_auto;
            if(auto.bAutoOpen)
			{
				if(SpiritRobotId.Auto != activeLogic.curStateId)
				{
					return true;
				}

				return false;
            }

            return false;
        }

        public override StateChange onStart (float curTime)
        {
            AutoMVo auto = activeLogic.m_auto;

            m_targetLogic       = objSprite.logic<PlayerTargetLogic>(LogicGroup.PlayerTarget);
            m_moveLogic         = objSprite.logic<SpriteMoveLogic>(LogicGroup.Move);


            if (null != auto.pattern)
            {
            	auto.pattern.OnStart();
            }

            // findClosest is read once here, so changing it takes effect only when the state
            // restarts.
            findClose = auto.findClosest;
            auto.partternChange = false;
            // Starting with bResetFind true makes the first frame without a target plan a
            // navigation move at once.
            auto.bResetFind = true;
            auto.bResetFindNextFrame = false;
            auto.bDelayStart = false;
            checkTick  = 0;
            delayTick = 0;
            return StateChange.Success;
        }

        public override StateProc OnProcess (float curTime, float deltaTime, float tick)
        {
           AutoMVo    auto = activeLogic.m_auto;

            //patern invalid ,State off
			if(null == auto.pattern || auto.partternChange || !auto.pattern.OnProcess(objSprite,curTime,tick))
            {
            	// Besides a missing or changed pattern, the pattern's own OnProcess returning
            	// false also ends the state.
            	return StateProc.End;
            }

            //传送中暂时不工作
			if(m_moveLogic.m_areaJump.bTrigger || m_moveLogic.curStateId == SpiritMoveId.Jump)
			{
				if(!auto.bResetFind)
				{

					// Request(3, 0) is sent only once per pause, guarded by bResetFind, which also
					// forces a fresh plan after the jump.
					objSprite.Request(3, 0);
					auto.bResetFind = true;
				}
				
				return StateProc.Suspend;
			}
            // 有摇杆点击不工作
            if(Vector2.zero != m_moveLogic.m_Active.vecJoyHeader)
            {
                // The first joystick frame sends the same request and arms the delay; later frames
                // just suspend without touching delayTick.
                if(!auto.bDelayStart)
                {
    				objSprite.Request(3, 0);
    				auto.bResetFind = true;
    				auto.bDelayStart = true;
    				delayTick = 0;
    			}
                
                return StateProc.Suspend;
            }
            
          	if(auto.bDelayStart)
			{
				// delayTick counts only after the stick is released. With tick 0.5 it reads 0.5,
				// 1.0 and 1.5, and the state resumes on the fourth frame at 2.0.
				delayTick += tick;
				if(delayTick <= 1.5f)
				{
					return StateProc.Suspend;
				}
				auto.bDelayStart = false;
			}

			
            //find and set chase target
            NxSpriteObj    target = null;
            // An existing chase target is kept while it stays valid and the pattern still accepts
            // it.
            NxSpriteObj    chase = m_targetLogic.m_Chase.objChase;
            if(null != chase && chase.valid && auto.pattern.ValidSprite(objSprite,chase))
            {
            	target = chase;
            }
			else if(findClose)
			{
				target = FindCloseSprite();
			}
            else
            {
                target = FindNearSprite(5);
            }
			
			if(null != target)
			{
				auto.bResetFind = true;
				checkTick = 0;
				ChaseM chaseM = m_targetLogic.m_Chase;

				//first enter chase state
                if (target != chaseM.objChase)
                {
                    // The fly destination is set only when the target changes, not on every frame
                    // of the chase.
                    chaseM.objChase = target;
                    SceneNaviManager.Instance.SetFlyDestination(SceneManager.Instance.intSceneId, target.position.x, target.position.y);
                }
			}
			else
			{
				//first engter no target
				if(auto.bResetFind)
                {
                    MoveAMVo    m = m_moveLogic.m_Active;
                    m_targetLogic.m_Chase.objChase = null;
                    m_targetLogic.m_Depute.objDepute = null;

                    // A zero vector from the pattern means there is no next point, so no move is
                    // started, but planning is still marked done.
                    Vector2 v2NextPos = auto.pattern.GetNextPosition(objSprite);
				    if(Vector2.zero != v2NextPos)
				    {
					    m.posTarget = v2NextPos;
					    m.bNaviMove = true;
					    m.cbOnArrive = null;
					    m.bTrigger   = true;
				    }
                    
                    auto.bResetFind = false;
				}
				else if(SpiritMoveId.Idle == m_moveLogic.curStateId)
				{
					// checkTick grows only on frames spent Idle and is cleared when a target is
					// found; once it reaches 3, a new plan is scheduled.
					checkTick += tick;
					if(checkTick >= 3f)
					{
						checkTick = 0;
						auto.bResetFind = true;
					}
				}

				// A raised bResetFindNextFrame turns into a fresh plan on the following frame.
				if(auto.bResetFindNextFrame)
				{
					auto.bResetFind = true;
					auto.bResetFindNextFrame = false;
				}
			}

        	// Clearing bAutoOpen ends the state at the end of this frame.
        	return auto.bAutoOpen ?  StateProc.Suspend : StateProc.End;
        }

        
        /// <summary>
        /// Scans linearly for the nearest sprite that is valid, is not the owner and is accepted by
        /// the pattern; returns null when none qualify.
        /// </summary>
        private NxSpriteObj  FindCloseSprite()
		{
			AutoMVo                auto       = activeLogic.m_auto;
			NxSpriteObj            targetSprite = null;
		  	NxSpriteObj            otherSprite  = null;
		  	List<NxSpriteObj> 	   lstSprite      = objSprite.mapObj.listMapSprite;

		  	for(int i = 0;i < lstSprite.Count;++i)
            {
                otherSprite = lstSprite[i];

                if(!otherSprite.valid || otherSprite == objSprite || !auto.pattern.ValidSprite(activeLogic.objSprite,otherSprite)){ continue;}
                if(null == targetSprite)
                {
                    targetSprite = otherSprite;
                    continue;
                }

	    		Vector2      distance  = objSprite.position - otherSprite.position;
	    		if(distance.sqrMagnitude < (objSprite.position - targetSprite.position).sqrMagnitude){targetSprite = otherSprite;}
	    	}
	      
		   return targetSprite;
		}

		/// <summary>
		/// Collects up to max candidates. Each new nearest is appended, so the last entry is always
		/// the closest so far, and farther sprites are inserted at the front while room remains.
		/// Appending past max drops index 0. With distances 8, 5, 9, 3, the list becomes 9, 8, 5,
		/// 3.
		/// </summary>
		private NxSpriteObj FindNearSprite(int max)
		{
			AutoMVo auto = activeLogic.m_auto;
			NxSpriteObj targetSprite = null;
			NxSpriteObj otherSprite = null;
			List<NxSpriteObj> lstSprite = objSprite.mapObj.listMapSprite;

			m_nearList.Clear();
			for(int i = 0;i < lstSprite.Count; i++)
			{
				otherSprite = lstSprite[i];
                
				if(!otherSprite.valid || otherSprite == objSprite || !auto.pattern.ValidSprite(activeLogic.objSprite,otherSprite)) continue;
				if(null == targetSprite)
				{
					targetSprite = otherSprite;
                    m_nearList.Add(otherSprite);
                    continue;
                }

				Vector2 distance = objSprite.position - otherSprite.position;
				if(distance.sqrMagnitude < (objSprite.position - targetSprite.position).sqrMagnitude)
				{
					targetSprite = otherSprite;
                    m_nearList.Add(otherSprite);

                    if (m_nearList.Count > max)
                    {
                        m_nearList.RemoveAt(0);  
                    }
                }
				else if(m_nearList.Count < max)
				{
					m_nearList.Insert(0,otherSprite);
				}
			}

            if (m_nearList.Count > 1)
            {
                // The integer Random.Range excludes its upper bound, so the pick is among indices
                // 0 to Count - 2. In the example above, it is 9, 8 or 5.
                targetSprite = m_nearList[UnityEngine.Random.Range(0, m_nearList.Count - 1)];
            }
			return targetSprite;
		}


		public override StateChange onEnd (float curTime)
		{
            AutoMVo    auto = activeLogic.m_auto;
            // When partternChange is set, the pattern is left in place rather than ended and
            // cleared.
            if (null != auto.pattern &&!auto.partternChange)
            {
            	auto.pattern.OnEnd();
            	auto.pattern = null;
            }

            m_nearList.Clear();
            ChaseM   chaseM = m_targetLogic.m_Chase;
            chaseM.objChase = null;
			return StateChange.Success;
		}
    }
    
	/// <summary>
	/// 机器人手动状态
	/// </summary> 
    public class RobotHandleState: BasicRobotState
    {
        public RobotHandleState(){}

        public override bool BreakCondition (float curTime, IState toState)
        {
			AutoMVo auto = activeLogic.m_auto;
            if(!auto.bAutoOpen)
			{
                return true;
            }
        
            return false;
        }

        public override StateChange onStart (float curTime)
        {
            // Entering manual mode drops the chase and depute targets and triggers the free target
            // state.
            PlayerTargetLogic targetLogic = objSprite.logic<PlayerTargetLogic>(LogicGroup.PlayerTarget);
			targetLogic.m_Chase.objChase = null;
			targetLogic.m_Depute.objDepute = null;
            targetLogic.m_Free.bTrigger = true;

            return StateChange.Success;
        }

		public override StateProc OnProcess (float curTime, float deltaTime, float tick)
		{
			return StateProc.Suspend;
		}

        public override StateChange onEnd (float curTime)
		{
			return StateChange.Success;
		}
		
	}


}
