/*
 * Handles view requests for a sprite by attaching short-lived effect models through
 * SpriteViewLogic.AddAgentView. The heal effect sits on the sprite itself; the hit effect sits on
 * the edge of the target facing this sprite.
 */
using UnityEngine;
using Game.Brivotra;

namespace Game.Brivotra
{
	/// <summary>
	/// 显示驱动
	/// </summary>
	public class DriverView	
	{
		/// <summary>
		/// 吸血特效
		/// </summary>
		public const int HealEffect = 0;
		/// <summary>
		/// 受击特效
		/// </summary>
		public const int HitEffect = 1;
	}

	/// <summary>
	/// 角色显示驱动
	/// </summary>
	public class SpriteViewDriver : SpriteSingleDriver<SpriteViewLogic>
	{
		public SpriteViewDriver() : base( DriverGroup.View, LogicGroup.View) {}
		
		public override void OnStart()
		{
			
		}
		
		public override object OnRequest(int intCmd, RequestArgs args)
		{
			switch(intCmd)
			{
				case DriverView.HealEffect:
				{
					// The effect is anchored at the sprite's position and facing, 0.8 above its
					// height.
					NxSpriteModel spriteModel = new NxSpriteModel("Heal_Effect", "Mapping", null, 3);
					MapSuffaceAnchor anchor = new MapSuffaceAnchor( objSprite.mapObj, objSprite.position, objSprite.header.normalized, objSprite.height + 0.8f);
					logic.AddAgentView(spriteModel, anchor, "heal", 1, -1, null);
				}
				break;
            case DriverView.HitEffect:
				{
					// Argument 0 is the hitter and 1 the target. The request does nothing if
					// either is missing.
					NxSpriteObj hitter = args.GetArg<NxSpriteObj>(0, null);
					NxSpriteObj target = args.GetArg<NxSpriteObj>(1, null);
					
					if (null != hitter && null != target)
					{
						int career = hitter.logic<SpriteViewLogic>(LogicGroup.View).property.intCareer;

						NxSpriteModel skillModel = new NxSpriteModel("Hit_Effect", "Mapping", null, 6);
						// The effect sits on the target's radius toward this sprite. With the
						// target at (0,0), radius 0.5 and this sprite at (3,4), the direction is
						// (0.6,0.8) and the point is (0.3,0.4). The animation name comes from the
						// hitter's career; for example, career 2 gives "hit_2".
						MapSuffaceAnchor skillAnchor = new MapSuffaceAnchor( objSprite.mapObj, target.position + (objSprite.position - target.position).normalized * target.fltRadius, (objSprite.position-target.position).normalized, target.height + 0.8f);
						logic.AddAgentView(skillModel, skillAnchor, "hit_" + career, 1, -1, null);
					}
				}
				break;				
			}
			return null;
		}
	}
}
