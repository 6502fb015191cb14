/*
 * Turns a pending knock-back force into hover and slide motion. BreakCondition fires when the
 * force logic holds a nonzero vertical or horizontal force. onStart copies the vertical force into
 * the gravity logic's hover speed and the horizontal force into the inertia logic's slide
 * direction and speed, then zeroes the force. OnProcess mirrors or rebounds those speeds each
 * frame until both reach zero.
 */
using UnityEngine;

namespace Game.Brivotra
{
	public class ForceStateTaken: BasicSpriteState
	{
		private TakenMVo 			taken;
		private HoverMVo 			hover;
		private SlideMVo 			slide;
		private SpriteForceLogic 	m_forceLogic;

		public ForceStateTaken() 
		{ 
		}

        public override bool BreakCondition(float curTime, IState toState)
        {
			// Reads through the cached forceLogic property rather than the taken field, because
			// taken is only assigned in onStart.
			TakenMVo tm = forceLogic.m_Taken;
			return tm.fltVerForce != 0 || Vector2.zero != tm.vecHorForce;
        }

        public override StateChange onStart(float curTime)
        {
			taken = objSprite.logic<SpriteForceLogic>(LogicGroup.Force).m_Taken;
			hover = objSprite.logic<SpriteGravtiyLogic>(LogicGroup.Gravtiy).m_Hover;
			slide = objSprite.logic<SpriteInertiaLogic>(LogicGroup.Inertia).m_Slide;

			hover.fltHoverSpeed = taken.fltVerForce * 1f;
			slide.fltSlideHeader = taken.vecHorForce.normalized;
			slide.fltSlideSpeed = taken.vecHorForce.magnitude * 1f;

            // Clearing the force after copying it stops BreakCondition from firing again for the
            // same hit.
            taken.fltVerForce = 0;
            taken.vecHorForce = Vector2.zero;

			return StateChange.Success;
        }

		public override StateProc OnProcess (float curTime, float deltaTime, float tick)
		{
			// While not hovering, falling faster than 1 with a vertical rate set bounces the vertical
			// speed back, scaled by the vertical rate; otherwise it drops to zero.
			if(GravtiyStateId.Hover != objSprite.logic<SpriteGravtiyLogic>(LogicGroup.Gravtiy).curStateId)
			{
				if(-taken.fltVerSpeed > 1 && taken.fltVerRate != 0)
				{
					hover.fltHoverSpeed = -taken.fltVerSpeed * taken.fltVerRate;
					taken.fltVerSpeed = hover.fltHoverSpeed;
				}				
				else
				{
					taken.fltVerSpeed = 0;
				}
			}
			else
			{
				taken.fltVerSpeed = hover.fltHoverSpeed;
			}
            
			// Once the slide has stopped and the recorded horizontal speed is above 1, the slide
			// restarts in the opposite direction at speed times rate. For example, speed 4 with
			// rate 0.5 gives a reverse slide of 2. Otherwise the slide state is copied back into
			// taken.
			if(0 >= slide.fltSlideSpeed && taken.fltHorSpeed > 1)
			{
				slide.fltSlideHeader = -taken.vecHorHeader;
				slide.fltSlideSpeed = taken.fltHorSpeed * taken.fltHorRate;
			}			
			else
			{
				taken.vecHorHeader = slide.fltSlideHeader;
				taken.fltHorSpeed  = slide.fltSlideSpeed;
			}

            if (slide.fltSlideSpeed == 0 && taken.fltVerSpeed == 0)
            {
            	return StateProc.End;
            }

			return StateProc.Suspend;
		}

        public override StateChange onEnd(float curTime)
        {
			return StateChange.Success;
        }

		private SpriteForceLogic forceLogic
		{
			get
			{
				if(null == m_forceLogic)
				{
					m_forceLogic = objSprite.logic<SpriteForceLogic>(LogicGroup.Force);
				}

				return m_forceLogic;
			}
		}
	}
}
