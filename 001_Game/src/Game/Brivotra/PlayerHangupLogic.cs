/*
 * Idle watchdog for the player. OnProcess adds each tick to a counter, and any mouse or touch
 * press resets it. Once the counter passes 300, it resets again; in scene type 1, with auto-fight
 * off and the player not sitting, it also runs Lua action 38 and sends the HangUp notification.
 * The gesture handlers are added in OnStart and removed in OnEnd.
 */
using UnityEngine;

namespace Game.Brivotra
{
	public class HangupMvo
	{
        public bool bTrigger;

        public bool bBreak;
    }

    public class PlayerHangupLogic : SpriteStateLogic
    {
		public HangupMvo hangupVo;
        private float m_fltDelta;
		private bool  m_bAutoState;
		private float m_checkDelta;

		private PlayerRobotLogic            m_robotLogic;
		private SpriteAppearLogic           m_appearLogic;
		private SpriteMoveLogic             m_moveLogic;
        
        public PlayerHangupLogic()
        {
        	intLogicName = LogicGroup.Hangup;

        	hangupVo = new HangupMvo();
        }

        public override void OnStart()
        {
        	stateMachine.RegisterEvent(this);
			Gesture.onMouse1E += MouseDownHandler;
			Gesture.onTouchE  += TouchDownHandler;

			m_robotLogic  = objSprite.logic<PlayerRobotLogic>(LogicGroup.Robot);
			m_appearLogic = objSprite.logic<SpriteAppearLogic>(LogicGroup.Appear);
			m_moveLogic   = objSprite.logic<SpriteMoveLogic>(LogicGroup.Move);
        }

		public override void OnEnd()
		{
			// Gesture events are static, so they must be unsubscribed here or the handlers keep
			// firing after the logic ends.
			Gesture.onMouse1E -= MouseDownHandler;
			Gesture.onTouchE  -= TouchDownHandler;
			base.OnEnd();
		}

		public override void OnProcess (float curTime, float tick)
        {
			m_fltDelta += tick;
			if(300f < m_fltDelta)
			{
				// The counter resets whatever the outcome, so the check repeats every 300 units of
				// idle time.
				m_fltDelta = 0;

				bool bOwnSit = objSprite.logic<SpriteAppearLogic>(LogicGroup.Appear).m_sit.bSitdown;
				int  sceneType = (int)SceneManager.Instance.sceneNxData[SceneNxDataDef.intSceneType];
				if ( (1 == sceneType) && ((false == m_robotLogic.m_auto.bAutoOpen) && (false == bOwnSit)) )
				{
					LuaSpriteObj playerLua = SceneManager.Instance.playerLua;

					if ( (playerLua != null) && (playerLua.valid) )
					{
						playerLua.DoAction(38,new object[]{false});
					}

					AppFacade.Instance.SendNotification("HangUp",null,"GotoHangUp");
				}
			}
        }


		private void TouchDownHandler(int id, Vector2 pos)
		{
			MouseDownHandler(pos);
		}

		private void MouseDownHandler(Vector2 pos)
        {
			m_fltDelta = 0;
        }
    }
}
