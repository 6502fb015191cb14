/*
 * Hover-layer barrier, registered with the owning map between OnStart and OnEnd. It checks only
 * planar steps of sprites with height, and its float overloads always return false.
 */
using UnityEngine;

namespace Game.Brivotra
{
    //地形悬空层
    public class TerrainHoverLogic : BasicObjLogic, IMapBarrier
    {
        public TerrainHoverLogic()
            : base()
        {
        }

        public override void OnStart()
        {
            if (objOwner is NxMapObj)
            {
                ((NxMapObj)objOwner).RegisterBarrier(this);
            }
            base.OnStart();
        }

        public override void OnEnd()
        {
            if (objOwner is NxMapObj)
            {
                ((NxMapObj)objOwner).RemoveBarrier(this);
            }
            base.OnEnd();
        }

        #region IMapBarrier 成员

        public bool CheckPositionByBarrier(NxSpriteObj objSprite, Vector2 fromPostion, Vector2 toStep)
        {
            //高度小于等于0，不在悬空层移动
            if (objSprite.height <= 0)
                return false;
            // Returns true only when the destination is a valid terrain position with altitude
            // above the sprite's. Example: at sprite altitude 2, a destination at 3 gives true; a
            // destination at 2 or an invalid position gives false.
            if (objSprite.mapObj.terrain.isValid(fromPostion + toStep) &&
                objSprite.mapObj.terrain.GetPositionAltitude(fromPostion + toStep) > objSprite.altitude)
            {
                return true;
            }

            return false;
        }

        public bool CheckAdjustByBarrier(NxSpriteObj objSprite, Vector2 fromPostion, ref Vector2 toStep)
        {
            // No adjustment is ever offered.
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

        #endregion

    }
}
