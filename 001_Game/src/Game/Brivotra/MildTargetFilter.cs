/*
 * Decides whether one sprite may be auto-selected as the target of another. A caller finds the
 * nearest match by passing its best candidate so far as closeSprite.
 */
using UnityEngine;
using Game.Brivotra;

namespace Game.Brivotra
{
	/// <summary>
	/// 控制自动选怪范围
	/// </summary>
	public class MildTargetFilter : ITargetFilter
	{
		public MildTargetFilter( float fltRadius)
		{
            m_fltRadius = fltRadius;
		}
		
		
		/// <summary>
		/// A positive radius is a strict upper bound on distance; zero or less means no limit. With
		/// closeSprite set, toSprite passes only if it is strictly nearer, so feeding each accepted
		/// sprite back in leaves the nearest one.
		/// </summary>
		public bool IsTargetSprite( NxSpriteObj fromSprite, NxSpriteObj toSprite, NxSpriteObj closeSprite)
		{
			if ( fromSprite == toSprite)
			{
				return false;
			}
			
			float distance = (fromSprite.position - toSprite.position).magnitude;
			if ((0 < m_fltRadius && distance >= m_fltRadius)
				|| fromSprite.strGroupCamp != CampGroup.GetEnemyGroup(toSprite.strGroupCamp))
			{
				return false;
			}
		
			if ( null != closeSprite)
			{
				if ((fromSprite.position - closeSprite.position).magnitude <= distance)
				{
					return false;
				}
			}
			
			// Sprites without appear logic pass; only those in the Dead state are rejected.
			if (toSprite.logic<SpriteAppearLogic>(LogicGroup.Appear) != null
				&& SpiritAppearId.Dead == toSprite.logic<SpriteAppearLogic>(LogicGroup.Appear).curStateId)
			{
				return false; 
			}
			
			return true;
		}
        private float m_fltRadius;
	}
}
