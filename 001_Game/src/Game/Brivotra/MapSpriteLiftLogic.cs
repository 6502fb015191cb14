/*
 * Works as a map trigger that carries stacked sprites. When a sprite steps, each sprite on its
 * gravity roof's lift list moves by the same amount, either across the ground plane or in height.
 */
using UnityEngine;

namespace Game.Brivotra
{
	public class MapSpriteLiftLogic : BasicObjLogic, IMapTrigger
	{
		public MapSpriteLiftLogic()
		{
		}

		public override void OnStart()
		{
			if (this.objOwner is NxMapObj)
			{
				((NxMapObj)this.objOwner).RegisterTrigger(this);
			}
			base.OnStart();
		}

		public override void OnEnd()
		{
			if (this.objOwner is NxMapObj)
			{
				((NxMapObj)this.objOwner).RemoveTrigger(this);
			}
			base.OnEnd();
		}

		public void UpdateSpriteByTrigger(NxSpriteObj objSprite, Vector2 fromPostion, Vector2 toStep)
		{
			// Each lifted sprite gets the whole step, so it keeps its offset from the sprite
			// below. With no roof, nothing moves.
			RoofMVo roof = objSprite.logic<SpriteGravtiyLogic>(LogicGroup.Gravtiy).m_Roof;
			if (roof != null)
			{
				for (int i = 0; i < roof.listLiftSprite.Count; i++)
				{
					roof.listLiftSprite[i].position += toStep;
				}
			}
		}

		public void UpdateSpriteByTrigger(NxSpriteObj objSprite, float fromPostion, float toStep)
		{
			// This height overload adds the vertical step to each lifted sprite's height.
			RoofMVo roof = objSprite.logic<SpriteGravtiyLogic>(LogicGroup.Gravtiy).m_Roof;
			if (roof != null)
			{
				for (int i = 0; i < roof.listLiftSprite.Count; i++)
				{
					roof.listLiftSprite[i].height += toStep;
				}
			}
		}
	}
}
