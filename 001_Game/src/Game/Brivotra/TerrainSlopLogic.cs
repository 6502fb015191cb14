/*
 * Slope layer for a map, acting as both a barrier and a trigger. A step that rises more than one
 * unit of height per unit of distance counts as a slope. CheckPositionByBarrier reports such
 * steps, and CheckAdjustByBarrier turns them toward the nearest axis direction that is not a
 * slope. The trigger gives a sprite height when it steps off an equally steep drop, and sprites
 * with height above 0 are ignored by the barrier checks.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Game.Brivotra
{
    //地形斜坡层
    public class TerrainSlopLogic : BasicObjLogic, IMapBarrier, IMapTrigger
    {
        /// <summary>
        /// The four one-cell axis steps used as adjustment candidates, rebuilt from the terrain
        /// cell size in OnStart.
        /// </summary>
        private List<Vector2> m_listStep;

        public TerrainSlopLogic()
            : base()
        {
            m_listStep = new List<Vector2>();
        }

        public override void OnStart()
        {
            if (objOwner is NxMapObj)
            {
                ((NxMapObj)objOwner).RegisterBarrier(this);
                ((NxMapObj)objOwner).RegisterTrigger(this);
            }
            // Cleared first so a restart does not leave eight entries; the list order (-x, +y, +x,
            // -y) decides ties in CheckAdjustByBarrier.
            m_listStep.Clear();
            float cell = ((NxMapObj)objOwner).terrain.cellSize;
            m_listStep.Add(new Vector2(-cell, 0.0f));
            m_listStep.Add(new Vector2(0.0f, cell));
            m_listStep.Add(new Vector2(cell, 0.0f));
            m_listStep.Add(new Vector2(0.0f, -cell));
            base.OnStart();
        }

        public override void OnEnd()
        {
            if (objOwner is NxMapObj)
            {
                ((NxMapObj)objOwner).RemoveBarrier(this);
                ((NxMapObj)objOwner).RemoveTrigger(this);
            }
            base.OnEnd();
        }

        #region IMapBarrier 成员

        public bool CheckPositionByBarrier(NxSpriteObj objSprite, Vector2 fromPostion, Vector2 toStep)
        {
            //高度大于0，不做斜坡判断
            if (objSprite.height > 0)
                return false;

            // A zero step returns true before IsSlop, which divides by the step length.
            if (Vector2.zero == toStep)
                return true;
            //斜坡层，判断是否为斜坡
            if(false == IsSlop(objSprite, fromPostion, toStep))
                return false;

            return true;
        }

        public bool CheckAdjustByBarrier(NxSpriteObj objSprite, Vector2 fromPostion, ref Vector2 toStep)
        {
            //高度大于0，不做斜坡判断
            if (objSprite.height > 0)
                return false;
            if (Vector2.zero == toStep)
                return false;
            //斜坡层，向斜坡移动时矫正方向
            if (false != IsSlop(objSprite, fromPostion, toStep))
            {
                // Each candidate is tested as a one-cell step from the same start. Example with
                // cell 1 and toStep (1,1): if neither (0,1) nor (1,0) is a slope, both are 45
                // degrees off; (0,1) comes first and the strict < keeps it, so toStep becomes (0,
                // 1.414).
                int intAdjustIndex = -1;
                float fltAngel = float.MaxValue;
                for (int i = 0; i < m_listStep.Count; i++)
                {
                    if (false == IsSlop(objSprite, fromPostion, m_listStep[i]))
                    {
                        float angel = Vector2.Angle(toStep, m_listStep[i]);
                        if (angel < fltAngel && angel < 90)
                        {
                            fltAngel = angel;
                            intAdjustIndex = i;
                        }
                    }
                }

                if (-1 != intAdjustIndex)
                {
                    toStep = m_listStep[intAdjustIndex].normalized * toStep.magnitude; //矫正距离
                    return true;
                }
            }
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

        #region IMapTrigger 成员

        public void UpdateSpriteByTrigger(NxSpriteObj objSprite, Vector2 fromPostion, Vector2 toStep)
        {
            if (IsCliff(objSprite, fromPostion, toStep))
            {
                // Example: altitude 5 at the start and 2 at the destination over a step of length
                // 1 is a drop of 3, a cliff, so height becomes 3.
                objSprite.height = objSprite.mapObj.terrain.GetPositionAltitude(fromPostion)
                                - objSprite.mapObj.terrain.GetPositionAltitude(fromPostion + toStep);
            }
        }

        public void UpdateSpriteByTrigger(NxSpriteObj objSprite, float fromHeight, float toStep)
        {
        }

        #endregion

        #region 私有方法

        //判断斜坡
        private bool IsSlop(NxSpriteObj objSprite, Vector2 fromPostion, Vector2 toStep)
        {
            // Rise over step length must exceed 1, so a ratio of exactly 1 is not a slope.
            // Example: a rise of 2 over length 1.5 gives 1.33, which is a slope. If either end is
            // off the terrain, the result is false.
            if (objSprite.mapObj.terrain.isValid(fromPostion) && objSprite.mapObj.terrain.isValid(fromPostion + toStep))
            {
                float heightDiff = objSprite.mapObj.terrain.GetPositionAltitude(fromPostion + toStep)
                                - objSprite.mapObj.terrain.GetPositionAltitude(fromPostion);
                if (heightDiff / toStep.magnitude > 1)
                    return true;
            }
            return false;
        }

        //判断悬崖
        private bool IsCliff(NxSpriteObj objSprite, Vector2 fromPostion, Vector2 toStep)
        {
            // Same test as IsSlop with the altitudes swapped, so it measures a drop instead of a
            // rise.
            if (objSprite.mapObj.terrain.isValid(fromPostion) && objSprite.mapObj.terrain.isValid(fromPostion + toStep))
            {
                float heightDiff = objSprite.mapObj.terrain.GetPositionAltitude(fromPostion)
                                - objSprite.mapObj.terrain.GetPositionAltitude(fromPostion + toStep);
                if (heightDiff / toStep.magnitude > 1)
                    return true;
            }
            return false;
        }
        #endregion
    }
}
