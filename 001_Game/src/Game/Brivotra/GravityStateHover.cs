/*
 * Handles airborne vertical motion for the gravity state machine. BreakCondition asks for this
 * state when hover speed is upward, or when the sprite is above ground and not in the Roof state.
 * OnProcess then integrates height and speed against the HoverMVo gravity until the sprite is at
 * or below ground and no longer rising.
 */
using UnityEngine;

namespace Game.Brivotra{
	public class GravityStateHover : BasicSpriteState
	{
		//the property enhance the performance
		private SpriteGravtiyLogic m_gravityLogic;

		public GravityStateHover()
		{
		}

		public override bool BreakCondition (float curTime, IState toState)
		{
			if(0 < gravityLogic.m_Hover.fltHoverSpeed 
				|| 0 < objSprite.height && GravtiyStateId.Roof != gravityLogic.curStateId)
			{
				return true;
			}
			return false;
		}

		public override StateChange onStart (float curTime)
		{
			HoverMVo hover = gravityLogic.m_Hover;
			hover.fltHoverHeight = objSprite.altitude;
			return StateChange.Success;
		}

		public override StateProc OnProcess (float curTime, float deltaTime, float tick)
		{
			HoverMVo  hover = gravityLogic.m_Hover;
			if (0 >= objSprite.height && hover.fltHoverSpeed <= 0)
			{
				hover.fltHoverHeight 	= objSprite.altitude;
				hover.fltHoverSpeed		= 0;

				return StateProc.End;
			}
			
			// Height moves with the old speed before gravity is subtracted: with speed 10, gravity
			// 48 and tick 0.1, the height rises by 1 and the speed becomes 5.2.
			hover.fltHoverHeight   += hover.fltHoverSpeed  * tick;
			hover.fltHoverSpeed    -= hover.fltGraivty * tick;

	   		objSprite.altitude 		= hover.fltHoverHeight;

			return StateProc.Suspend;
		}

		public override StateChange onEnd (float curTime)
		{
			return StateChange.Success;
		}

		public SpriteGravtiyLogic gravityLogic
		{
			get
			{
				if(null == m_gravityLogic)
				{
					m_gravityLogic = objSprite.logic<SpriteGravtiyLogic>(LogicGroup.Gravtiy);
				}

				return m_gravityLogic;
			}
		}
	}
}
