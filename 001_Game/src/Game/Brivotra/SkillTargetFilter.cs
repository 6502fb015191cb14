/*
 * Chooses the target for a skill indicator: a living enemy within the radius, preferring the one
 * whose direction lies closest to where fromSprite faces.
 */
using UnityEngine;
using Game.Brivotra;

namespace Game.Brivotra
{
	/// <summary>
	/// 技能指示目标过滤
	/// </summary>
	public class SkillTargetFilter : ITargetFilter
	{
		public float m_fltRadius;
		
		public SkillTargetFilter( float fltRadius)
		{
			m_fltRadius = fltRadius;
		}
		
		public bool IsTargetSprite( NxSpriteObj fromSprite, NxSpriteObj toSprite, NxSpriteObj closeSprite)
		{
			if ( fromSprite == toSprite || fromSprite.strGroupCamp != CampGroup.GetEnemyGroup(toSprite.strGroupCamp)
				|| (null != toSprite.logic<SpriteAppearLogic>(LogicGroup.Appear) && SpiritAppearId.Dead == toSprite.logic<SpriteAppearLogic>(LogicGroup.Appear).curStateId))
			{
				return false;
			}
			
			float dis = (fromSprite.position - toSprite.position).magnitude;
			
			// A radius of zero or less rejects everything; otherwise a distance exactly equal to
			// the radius still counts.
			if ((0 < m_fltRadius && dis > m_fltRadius) || 0 >= m_fltRadius)
			{
				return false;
			}
		
			if ( null == closeSprite)
			{
				return true;
			}
		
			// With a current best, toSprite wins only if its angle from fromSprite's header is
			// strictly smaller; for example, 10° beats 30° and a tie keeps the old best.
			if (Vector2.Angle( fromSprite.header, (toSprite.position - fromSprite.position)) < Vector2.Angle( fromSprite.header, (closeSprite.position - fromSprite.position)))
			{
				return true;
			}
	
			return false;
		}
	}
}
