/*
 * Acts as both barrier and trigger for terrain slopes, and applies only to sprites without a move
 * logic. It blocks a step that rises faster than its length while the sprite is below the target
 * ground. The adjust call turns such a step onto the nearest open axis direction. As a trigger, it
 * offsets the sprite's altitude by the ground-height change along each step it is told of.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Game.Brivotra
{
	public class TerrainDriftLogic : BasicObjLogic, IMapBarrier, IMapTrigger
	{
		/// <summary>
		/// Holds the four one-cell axis steps (−x, +y, +x, −y) that are tried when a blocked step
		/// is redirected. OnStart fills the list from the map's cell size.
		/// </summary>
		private List<Vector2> m_listStep;

		public TerrainDriftLogic()
		{
			this.intLogicName = 1;
			this.m_listStep = new List<Vector2>();
		}

		public override void OnStart()
		{
			if (this.objOwner is NxMapObj)
			{
				((NxMapObj)this.objOwner).RegisterBarrier(this);
				((NxMapObj)this.objOwner).RegisterTrigger(this);
			}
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
				((NxMapObj)this.objOwner).RemoveTrigger(this);
			}
			base.OnEnd();
		}

		public bool CheckPositionByBarrier(NxSpriteObj objSprite, Vector2 fromPostion, Vector2 toStep)
		{
			SpriteMoveLogic spriteMoveLogic = objSprite.logic<SpriteMoveLogic>(LogicGroup.Move);
			// Zero steps and slopes are blocked, but a sprite that has a move logic is never
			// blocked.
			return spriteMoveLogic == null && (Vector2.zero == toStep || this.IsSlop(objSprite, fromPostion, toStep));
		}

		public bool CheckAdjustByBarrier(NxSpriteObj objSprite, Vector2 fromPostion, ref Vector2 toStep)
		{
			SpriteMoveLogic spriteMoveLogic = objSprite.logic<SpriteMoveLogic>(LogicGroup.Move);
			if (spriteMoveLogic != null)
			{
				return false;
			}
			if (Vector2.zero == toStep || !this.IsSlop(objSprite, fromPostion, toStep))
			{
				return false;
			}
			// Picks the open axis step closest in angle to the requested step, within 90 degrees,
			// and keeps the original length. With cellSize 1, a blocked step (3, 1) with +x open
			// becomes about (3.16, 0). On a tie, the earlier list entry wins.
			int num = -1;
			float num2 = 3.40282347E+38f;
			for (int i = 0; i < this.m_listStep.Count; i++)
			{
				if (!this.IsSlop(objSprite, fromPostion, this.m_listStep[i]))
				{
					float num3 = Vector2.Angle(toStep, this.m_listStep[i]);
					if (num3 < num2 && num3 < 90f)
					{
						num2 = num3;
						num = i;
					}
				}
			}
			if (num != -1)
			{
				toStep = this.m_listStep[num].normalized * toStep.magnitude;
				return true;
			}
			// If every axis step within 90 degrees is also blocked, toStep is left unchanged and
			// false is returned.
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

		public void UpdateSpriteByTrigger(NxSpriteObj objSprite, Vector2 fromPostion, Vector2 toStep)
		{
			SpriteMoveLogic spriteMoveLogic = objSprite.logic<SpriteMoveLogic>(LogicGroup.Move);
			if (spriteMoveLogic != null)
			{
				return;
			}
			// Adds the ground height at the start minus the height at the target. A climb of 0.5
			// lowers the height above ground by 0.5, which keeps the sprite's absolute altitude once
			// the surface is recomputed at the target.
			objSprite.altitude += objSprite.mapObj.terrain.PositionToAltitude(fromPostion) - objSprite.mapObj.terrain.PositionToAltitude(fromPostion + toStep);
		}

		public void UpdateSpriteByTrigger(NxSpriteObj objSprite, float fromHeight, float toStep)
		{
		}

		private bool IsSlop(NxSpriteObj objSprite, Vector2 fromPostion, Vector2 toStep)
		{
			if (objSprite.mapObj.terrain.isValid(fromPostion) && objSprite.mapObj.terrain.isValid(fromPostion + toStep))
			{
				float num = objSprite.mapObj.terrain.GetPositionAltitude(fromPostion + toStep) - objSprite.mapObj.terrain.GetPositionAltitude(fromPostion);
				// Between two valid points, the rise divided by the step length must exceed 1, and
				// the sprite must be below the target ground. A rise of 1.5 over a step of 1
				// therefore blocks a sprite at altitude 0.2.
				return num / toStep.magnitude > 1f && objSprite.altitude < objSprite.mapObj.terrain.PositionToAltitude(fromPostion + toStep);
			}
			// Stepping from an invalid point onto valid ground also counts as a slope when the
			// sprite is below that ground.
			return !objSprite.mapObj.terrain.isValid(fromPostion) && objSprite.mapObj.terrain.isValid(fromPostion + toStep) && objSprite.altitude < objSprite.mapObj.terrain.PositionToAltitude(fromPostion + toStep);
		}

		private bool IsCliff(NxSpriteObj objSprite, Vector2 fromPostion, Vector2 toStep)
		{
			// A drop larger than the step length, or a step from valid terrain onto invalid
			// terrain, counts as a cliff.
			if (objSprite.mapObj.terrain.isValid(fromPostion) && objSprite.mapObj.terrain.isValid(fromPostion + toStep))
			{
				float num = objSprite.mapObj.terrain.GetPositionAltitude(fromPostion) - objSprite.mapObj.terrain.GetPositionAltitude(fromPostion + toStep);
				return num / toStep.magnitude > 1f;
			}
			return objSprite.mapObj.terrain.isValid(fromPostion) && !objSprite.mapObj.terrain.isValid(fromPostion + toStep);
		}
	}
}
