/*
 * Works as a map barrier that confines sprites to an axis-aligned rectangle on the ground plane. A
 * step whose target leaves the box in x or z is reported as blocked, and the adjust call turns
 * such a step onto a single axis. The height overloads return false.
 */
using UnityEngine;

namespace Game.Brivotra
{
	public class TerrainBoxLogic : BasicObjLogic, IMapBarrier
	{
		private float m_fltMinX;

		private float m_fltMinY;

		private float m_fltMinZ;

		private float m_fltMaxX;

		private float m_fltMaxY;

		private float m_fltMaxZ;

		public TerrainBoxLogic(float fltMinX, float fltMaxX, float fltMinY, float fltMaxY, float fltMinZ, float fltMaxZ)
		{
			this.intLogicName = 3;
			this.m_fltMinX = fltMinX;
			this.m_fltMinY = fltMinY;
			this.m_fltMinZ = fltMinZ;
			this.m_fltMaxX = fltMaxX;
			this.m_fltMaxY = fltMaxY;
			this.m_fltMaxZ = fltMaxZ;
		}

		/// <summary>
		/// pointStart gives the minimum and pointEnd the maximum on each axis. The values are not
		/// sorted, so the caller must pass them in that order.
		/// </summary>
		public TerrainBoxLogic(Vector3 pointStart, Vector3 pointEnd)
		{
			this.intLogicName = 3;
			this.m_fltMinX = pointStart.x;
			this.m_fltMinY = pointStart.y;
			this.m_fltMinZ = pointStart.z;
			this.m_fltMaxX = pointEnd.x;
			this.m_fltMaxY = pointEnd.y;
			this.m_fltMaxZ = pointEnd.z;
		}

		public override void OnStart()
		{
			if (this.objOwner is NxMapObj)
			{
				((NxMapObj)this.objOwner).RegisterBarrier(this);
			}
		}

		public override void OnEnd()
		{
			if (this.objOwner is NxMapObj)
			{
				((NxMapObj)this.objOwner).RemoveBarrier(this);
			}
			base.OnEnd();
		}

		/// <summary>
		/// True means the step is blocked: either a zero step or a target outside the box. The 2D y
		/// component is compared with the z bounds.
		/// </summary>
		public bool CheckPositionByBarrier(NxSpriteObj objSprite, Vector2 fromPostion, Vector2 toStep)
		{
			return Vector2.zero == toStep || (fromPostion + toStep).x > this.m_fltMaxX || (fromPostion + toStep).y > this.m_fltMaxZ || (fromPostion + toStep).x < this.m_fltMinX || (fromPostion + toStep).y < this.m_fltMinZ;
		}

		public bool CheckAdjustByBarrier(NxSpriteObj objSprite, Vector2 fromPostion, ref Vector2 toStep)
		{
			Vector2 vector = fromPostion + toStep;
			if (vector.x <= this.m_fltMaxX && vector.y <= this.m_fltMaxZ && vector.x >= this.m_fltMinX && vector.y >= this.m_fltMinZ)
			{
				return false;
			}
			// Crossing an x bound turns the step to straight +y or −y and keeps its length. It
			// picks +y when the step is within 90 degrees of it, so (3, 4) becomes (0, 5).
			if (vector.x > this.m_fltMaxX || vector.x < this.m_fltMinX)
			{
				float num = Vector2.Angle(new Vector2(0f, 1f), toStep);
				if (num < 90f)
				{
					toStep = new Vector2(0f, 1f).normalized * toStep.magnitude;
				}
				else
				{
					toStep = new Vector2(0f, -1f).normalized * toStep.magnitude;
				}
			}
			// This test uses the original target. If both bounds were crossed, the angle here is
			// measured against the step already turned to (0, ±5), which is 90 degrees, so the
			// result becomes (−5, 0).
			if (vector.y > this.m_fltMaxZ || vector.y < this.m_fltMinZ)
			{
				float num2 = Vector2.Angle(new Vector2(1f, 0f), toStep);
				if (num2 < 90f)
				{
					toStep = new Vector2(1f, 0f).normalized * toStep.magnitude;
				}
				else
				{
					toStep = new Vector2(-1f, 0f).normalized * toStep.magnitude;
				}
			}
			return true;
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
