/*
 * Registers a map barrier with logic id 4 and prepares four one-cell axis steps from the map's
 * cell size. Every planar and height check returns false, so it never blocks or adjusts a move.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Game.Brivotra
{
	public class TerrainFormsLogic : BasicObjLogic, IMapBarrier
	{
		private MapRuleLogicConfigVo m_vo;

		private List<Vector2> m_listStep;

		/// <summary>
		/// Stores the rule config by reference.
		/// </summary>
		public TerrainFormsLogic(MapRuleLogicConfigVo vo)
		{
			this.intLogicName = 4;
			this.m_vo = vo;
			this.m_listStep = new List<Vector2>();
		}

		public override void OnStart()
		{
			if (this.objOwner is NxMapObj)
			{
				((NxMapObj)this.objOwner).RegisterBarrier(this);
			}
			// The list is cleared first so that a repeated start does not add the steps twice.
			this.m_listStep.Clear();
			float cellSize = ((NxMapObj)this.objOwner).terrain.cellSize;
			this.m_listStep.Add(new Vector2(-cellSize, 0f));
			this.m_listStep.Add(new Vector2(0f, cellSize));
			this.m_listStep.Add(new Vector2(cellSize, 0f));
			this.m_listStep.Add(new Vector2(0f, -cellSize));
			base.OnStart();
		}

		public override void OnEnd()
		{
			if (this.objOwner is NxMapObj)
			{
				((NxMapObj)this.objOwner).RemoveBarrier(this);
			}
			base.OnEnd();
		}

		public override void OnProcess(float curTime, float tick)
		{
		}

		public bool CheckPositionByBarrier(NxSpriteObj objSprite, Vector2 fromPostion, Vector2 toStep)
		{
			return false;
		}

		public bool CheckAdjustByBarrier(NxSpriteObj objSprite, Vector2 fromPostion, ref Vector2 toStep)
		{
			return false;
		}

		public bool CheckPositionByBarrier(NxSpriteObj objSprite, float fromPostion, float toStep)
		{
			return false;
		}

		public bool CheckAdjustByBarrier(NxSpriteObj objSprite, float fromPostion, ref float toStep)
		{
			return false;
		}
	}
}
