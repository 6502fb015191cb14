/*
 * Drives automatic travel to a point in a given scene. The constructor records the target and
 * hands it to SceneNaviManager, and GetNextPosition supplies each waypoint. OnProcess detects
 * arrival, fires the callback once and switches the robot's auto mode off. A block of -1 means
 * "not yet known"; OnProcess fills it from the terrain once the sprite is in the target scene.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Game.Brivotra;

namespace Game.Brivotra
{
	/// <summary>
	/// 玩家自动寻路模式（跳转场景/行走至目标点）
	/// </summary>
	public class NaviPatten : IAutoPattern
	{
		public NaviPatten( int sceneId, float x, float y, Action onArrive, int block = -1)
		{
			intToSceneId = sceneId;
			intToBlock = block;
			targetPos = new Vector2( x, y);
			cbOnArrive = onArrive;
			
			// The scene's born block is the destination used for cross-scene pathing while
			// intToBlock is still -1.
			SceneInfoConfigVo cfgVo = SceneManager.Instance.GetSceneInfoConfigVo( intToSceneId);
			if ( cfgVo != null)
			{
				intToSceneBornBlock = cfgVo.bornBlock;
			}
			SceneNaviManager.Instance.SetFlyDestination( sceneId, x, y);
		}
		
		public int intPatternKey
		{
			get{return (int)RobotAutoType.Navi;}
		}
		
		public void OnStart()
		{
			
		}
		
		public void OnEnd()
		{
			
		}		
		
		public bool OnProcess( NxSpriteObj objSprite, float curTime, float tick)
		{
			int sceneId = SceneManager.Instance.intSceneId;
			if ( sceneId != intToSceneId)
			{
				return true;
			}
			
			// This is reached only inside the target scene, so the current map's terrain is the
			// target scene's terrain.
			if ( -1 == intToBlock)
			{
				MapCell cell = objSprite.mapObj.terrain.PostionToCell( targetPos);
				intToBlock = objSprite.mapObj.terrain.GetBlock( cell.intX, cell.intY);
			}				
			
			// The arrival radius is 0.8 units, so a sprite 0.5 units away counts as arrived. The
			// callback is cleared after its call so it cannot fire twice, and false is returned
			// only on arrival.
			bool arrive = (targetPos - objSprite.position).magnitude <= 0.8f;
			if ( arrive)
			{
				if ( null != cbOnArrive)
				{
					cbOnArrive();
					cbOnArrive = null;
				}
				
				PlayerRobotLogic logic = objSprite.logic<PlayerRobotLogic>( LogicGroup.Robot);
				logic.m_auto.bAutoOpen = false;
				return false;
			}
			return true;
		}
		
		public bool ValidSprite( NxSpriteObj fromSprite, NxSpriteObj objSprite)
		{
			return false;
		}
		
		/// <summary>
		/// In the same scene and block, the sprite heads straight for the target. Otherwise the
		/// first entry of the block path names the exit to head for, and an empty path yields
		/// Vector2.zero.
		/// </summary>
		public Vector2 GetNextPosition( NxSpriteObj objSprite)
		{
			int sceneId = SceneManager.Instance.intSceneId;
			if ( sceneId == intToSceneId && objSprite.intBlock == intToBlock)
			{
				return targetPos;
			}
				
			List<int> li = null;
			if ( sceneId != intToSceneId)
			{
				// Still in another scene with the block unknown: path toward the scene's born
				// block instead.
				if ( -1 == intToBlock)
				{
					li = SceneNaviManager.Instance.FindScenePath( sceneId, intToSceneId, objSprite.intBlock, intToSceneBornBlock);
				}
				else
				{
					li = SceneNaviManager.Instance.FindScenePath( sceneId, intToSceneId, objSprite.intBlock, intToBlock);	
				}
			}
			else
			{
				li = SceneNaviManager.Instance.FindScenePath( sceneId, intToSceneId, objSprite.intBlock, intToBlock);
			}
			
			if ( li.Count > 0)
			{
				return SceneNaviManager.Instance.GetExitPosition( li[0]);
			}
			return Vector2.zero;				
		}
		
		//目标地图
		public int intToSceneId;
		//目标区域
		public int intToBlock = -1;
		//目标地图 区域
		private int intToSceneBornBlock = -1;
		//目标点
		public Vector2 targetPos = Vector2.zero;
		//到达回调
		public Action cbOnArrive = null;
	}
}
