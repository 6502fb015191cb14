/*
 * Grounded gravity state: entering it sets the sprite height to 0, and it never asks to take over
 * on its own. Leaving it clears any floor sprite recorded in the gravity logic's roof data.
 */
using UnityEngine;

namespace Game.Brivotra{
	public class GravityStateLand : BasicSpriteState
	{
		public GravityStateLand()
		{
		}

		public override bool BreakCondition (float curTime, IState toState)
		{
			return false;
		}

		public override StateChange onStart (float curTime)
		{
			objSprite.height = 0;

			return StateChange.Success;
		}

		public override StateProc OnProcess (float curTime, float deltaTime, float tick)
		{
			return StateProc.Suspend;
		}

		public override StateChange onEnd (float curTime)
		{
			if(null != objSprite.logic<SpriteGravtiyLogic>(LogicGroup.Gravtiy))
			{
				RoofMVo roof = objSprite.logic<SpriteGravtiyLogic>(LogicGroup.Gravtiy).m_Roof;
				roof.floorSprite = null;
			}
			return StateChange.Success;
		}

	}
}
