/*
 * Picks and follows a sprite to run at during auto play. GetNextPosition keeps the current chase
 * target while ValidChaseObj accepts it. Otherwise it takes the nearest sprite accepted by
 * ValidGroup from the player's map. Failing that, it takes the first player sprite whose view
 * reports a different scene. GetChaseObjNextPosition turns the chosen sprite into a waypoint,
 * chaseObj is the only state, and OnStart clears it.
 */
using UnityEngine;
using System.Collections.Generic;
using Game.Brivotra;

namespace Game.Brivotra
{
	/// <summary>
	/// 穿怪模式
	/// </summary>
	public class PassPatten : IAutoPattern
	{
		public int intPatternKey
		{
			get{return (int)RobotAutoType.Pass;}
		}
		
		public void OnStart()
		{
			chaseObj = null;
		}
		
		public bool OnProcess( NxSpriteObj objSprite, float curTime, float tick)
		{
			return true;
		}
		
		public void OnEnd()
		{
			
		}

		public Vector2 GetNextPosition( NxSpriteObj objSprite)
		{
			if ( !ValidChaseObj())
			{
				chaseObj = null;
			}
			
			if ( null != chaseObj)
			{
				return GetChaseObjNextPosition( objSprite);
			}
			
			// Selection is by straight-line distance; the strict comparison keeps the earlier
			// sprite on a tie.
			List<NxSpriteObj> listSprite = SceneManager.Instance.player.mapObj.GetSpiritObj();
			NxSpriteObj obj = null;
			for ( int i = 0; i < listSprite.Count; ++i)
			{
				obj = listSprite[i];
				if ( !obj.valid || obj == objSprite || !ValidGroup( objSprite, obj))
				{
					continue;
				}
				
				if ( null == chaseObj)
				{
					chaseObj = obj;
				}
				else 
				{
					if ( (objSprite.position - obj.position).magnitude < (objSprite.position - chaseObj.position).magnitude)
					{
						chaseObj = obj;
					}					
				}
			}
			
			if ( null != chaseObj)
			{
				return GetChaseObjNextPosition( objSprite);
			}			
			
			// Fallback: the first player sprite in list order whose view property names a scene
			// other than the current one.
			List<NxSpriteObj> playerSprites = SceneManager.Instance.player.mapObj.GetSpiritObj( (int)SpriteGroup.Player, "GroupFilter");
			int sceneId = SceneManager.Instance.intSceneId;
			for ( int i = 0; i < playerSprites.Count; ++i)
			{
				NxSpriteObj q = playerSprites[i];
				
				SpriteViewLogic viewLogic = q.logic<SpriteViewLogic>( LogicGroup.View);
				
				if ( null != viewLogic && viewLogic.property.intSceneId != sceneId)
				{
					chaseObj = q;
					break;
				}
			}
			
			if ( null != chaseObj)
			{
				return GetChaseObjNextPosition( objSprite);
			}			
			return Vector2.zero;
		}
		
		/// <summary>
		/// Each call also moves the navigation fly destination to the target's current position. In
		/// the same block it returns the target's position; otherwise it returns the exit of the
		/// first block on the in-scene path, or Vector2.zero when there is no path.
		/// </summary>
		private Vector2 GetChaseObjNextPosition( NxSpriteObj objSprite)
		{
			if ( !ValidChaseObj())
			{
				return Vector2.zero;
			}
			
			SceneNaviManager.Instance.SetFlyDestination( SceneManager.Instance.intSceneId, chaseObj.position.x, chaseObj.position.y);
			
			if ( chaseObj.intBlock == objSprite.intBlock)
			{
				return chaseObj.position;
			}
			
			int sceneId = SceneManager.Instance.intSceneId;
			List<int> li = SceneNaviManager.Instance.FindScenePath( sceneId, sceneId, objSprite.intBlock, chaseObj.intBlock);
			if ( li.Count > 0)
			{
				Vector2 pos = SceneNaviManager.Instance.GetExitPosition( li[0]);
				return pos;			
			}
			return Vector2.zero;				
		}
		
		/// <summary>
		/// Player and ShowMonster targets stay valid as long as the object is valid. Pet, Collect,
		/// Monster and Porp targets also need appear logic that is not Dead, and any other group is
		/// dropped.
		/// </summary>
		private bool ValidChaseObj()
		{
			if ( null == chaseObj || !chaseObj.valid)
			{
				return false;
			}
			
			switch( chaseObj.strGroupTag )
			{
				case (int)SpriteGroup.Pet:
				case (int)SpriteGroup.Collect:
				case (int)SpriteGroup.Monster:
				case (int)SpriteGroup.Porp:
				{				
					SpriteAppearLogic logic = chaseObj.logic<SpriteAppearLogic>( LogicGroup.Appear);
					return null != logic && SpiritAppearId.Dead != logic.curStateId;
				}
				
				case (int)SpriteGroup.Player:
				case (int)SpriteGroup.ShowMonster:
				{
				return true;
				}
				
				default:
				{
				return false;
				}
				
			}
		}
		
		/// <summary>
		/// For the four combat groups, the target's camp must be the enemy of fromSprite's and it
		/// must be alive. ShowMonster passes with no camp check, and players are never picked here.
		/// </summary>
		private bool ValidGroup( NxSpriteObj fromSprite, NxSpriteObj toSprite)
		{
			switch( toSprite.strGroupTag)
			{
				case (int)SpriteGroup.Pet:
				case (int)SpriteGroup.Collect:
				case (int)SpriteGroup.Monster:
				case (int)SpriteGroup.Porp:
				{
                    SpriteAppearLogic logic = toSprite.logic<SpriteAppearLogic>(LogicGroup.Appear);
					return ( toSprite.strGroupCamp == CampGroup.GetEnemyGroup( fromSprite.strGroupCamp) 
                    && logic != null
                    && SpiritAppearId.Dead != logic.curStateId);
				}
				
				case (int)SpriteGroup.ShowMonster:
				{
				return true;
				}
				
				default:
				{
				return false;
				}
				
			}
		}
		
		/// <summary>
		/// This is stricter than ValidGroup: every group must share fromSprite's block and be in
		/// the enemy camp, and Pet is not accepted.
		/// </summary>
		public bool ValidSprite( NxSpriteObj fromSprite, NxSpriteObj toSprite)
		{
			if ( null == toSprite || !toSprite.valid)
			{
				return false;
			}
			
			if ( toSprite.intBlock == fromSprite.intBlock && toSprite.strGroupCamp == CampGroup.GetEnemyGroup( fromSprite.strGroupCamp))
			{
				switch( toSprite.strGroupTag)
				{
					case (int)SpriteGroup.Collect:
					case (int)SpriteGroup.Monster:
					case (int)SpriteGroup.Porp:
					{
                        SpriteAppearLogic logic = toSprite.logic<SpriteAppearLogic>(LogicGroup.Appear);
						return (logic != null && SpiritAppearId.Dead != logic.curStateId);
					}
					
					case (int)SpriteGroup.ShowMonster:
					{							
					return true;
					}
					default:
					{
						return false;
					}
					
				}
			}
			return false;
		}
		
		private NxSpriteObj chaseObj;
	}
}
