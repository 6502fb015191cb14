/*
 * Lets a sprite stand on top of another sprite. BreakCondition searches the roof-filtered map
 * sprites for one whose region covers this sprite and whose top this sprite has just reached, then
 * snaps onto it and links the two. OnProcess keeps the height pinned to that top while the sprite
 * stays inside the region, and onEnd removes the link from both sides.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Game.Brivotra{
	public class GravityStateRoof : BasicSpriteState
	{
		//the property enhance the performance
		private SpriteGravtiyLogic m_gravityLogic;

		public GravityStateRoof()
		{
		}

		public override bool BreakCondition (float curTime, IState toState)
		{
			RoofMVo roof = gravityLogic.m_Roof;
			List<NxSpriteObj> roofList = objSprite.mapObj.GetSpiritObj(true,"RoofFilter");
			RoofMVo gravty = null;
			for (int i = 0; i < roofList.Count; i ++)
			{
				//process other sprite
				if( objSprite != roofList[i] )
				{
					gravty = roofList[i].logic<SpriteGravtiyLogic>(LogicGroup.Gravtiy).m_Roof;
                    
                    // Matches only when the other sprite has a positive roof and this height lies
                    // in (height, height + roof]. With height 2 and roof 3, a height of 4 is
                    // snapped to 5, while a height of exactly 2 is skipped.
                    if(gravty.region.IsInRegion(roofList[i].position, roofList[i].header, objSprite.position)
						&&roofList[i].roof > 0 
						&& objSprite.height <= (roofList[i].height + roofList[i].roof)
                        && objSprite.height > roofList[i].height)
					{
						// The check itself changes state: height, floorSprite and the floor's lift
						// list are all written before returning true, and the first match wins.
						objSprite.height = roofList[i].height + roofList[i].roof;
						roof.floorSprite = roofList[i];

						if (null != gravty && !gravty.listLiftSprite.Contains(objSprite))
						{
							gravty.listLiftSprite.Add(objSprite);
						}
                                            
						return true;
                    }
                }
            }
			
			return false;
		}

		public override StateChange onStart (float curTime)
		{			
			return StateChange.Success;
		}

		public override StateProc OnProcess (float curTime, float deltaTime, float tick)
		{
			RoofMVo roof = gravityLogic.m_Roof;
			if(null != roof.floorSprite)
			{
				SpriteGravtiyLogic   ceil = roof.floorSprite.logic<SpriteGravtiyLogic>(LogicGroup.Gravtiy);

				// Leaving the floor sprite's region ends the state; while inside, the height is
				// refreshed every frame so it follows the floor's current height.
				if(!ceil.m_Roof.region.IsInRegion(roof.floorSprite.position, roof.floorSprite.header, objSprite.position))
				{
					return StateProc.End;
				}
				
				objSprite.height = roof.floorSprite.height + roof.floorSprite.roof;
				return StateProc.Suspend;	
			}
			return StateProc.End;
		}

		public override StateChange onEnd (float curTime)
		{
		    RoofMVo roof = gravityLogic.m_Roof;
			if (null != roof.floorSprite && null != roof.floorSprite.logic<SpriteGravtiyLogic>(LogicGroup.Gravtiy))
			{
				//解除对自己的依赖
				RoofMVo ceil = roof.floorSprite.logic<SpriteGravtiyLogic>(LogicGroup.Gravtiy).m_Roof;
				roof.floorSprite = null;

				if (ceil.listLiftSprite.Contains(objSprite))
				{
					ceil.listLiftSprite.Remove(objSprite);
				}
			}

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
