/*
 * Ground barrier for a map, registered with the owning map between OnStart and OnEnd. It rejects
 * planar steps that land where the terrain is not standable, and it can bend such a step onto a
 * nearby standable axis direction. Paused sprites and sprites in the Flap or Jump move states are
 * never checked, and the float overloads always return false.
 */
using System.Collections.Generic;

using UnityEngine;
using PureMVC.Interfaces;

namespace Game.Brivotra
{

    public class TerrianBarrierLogic : BasicObjLogic, IMapBarrier
    {
        /// <summary>
        /// Four one-cell axis steps, rebuilt from the terrain cell size in each OnStart, serving as
        /// redirect candidates.
        /// </summary>
        private List<Vector2> m_listStep;

        public TerrianBarrierLogic()
            : base()
        {
            intLogicName = 0;
            m_listStep = new List<Vector2>();
        }

        public override void OnStart()
        {
            if (objOwner is NxMapObj)
            {
                ((NxMapObj)objOwner).RegisterBarrier(this);
            }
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
            }
            base.OnEnd();
        }

        #region IMapBarrier 成员

        public bool CheckPositionByBarrier(NxSpriteObj objSprite, Vector2 fromPostion, Vector2 toStep)
        {
            // A zero step returns true here, before the pause and state checks;
            // CheckAdjustByBarrier instead returns false for it.
            if (Vector2.zero == toStep)
                return true;

            SpriteMoveLogic mlogic = objSprite.logic<SpriteMoveLogic>(LogicGroup.Move);
            if ((null != mlogic && mlogic.bPause) || objSprite.isPause())
                return false;
            //飞行状态不能检查阻挡
            if (null != mlogic && SpiritMoveId.Flap == mlogic.curStateId)
                return false;

            //跳跃状态不能检查阻挡
            if (null != mlogic && SpiritMoveId.Jump == mlogic.curStateId)
                return false;

            // True means the destination is not standable.
            if (!objSprite.mapObj.terrain.IsStand(fromPostion + toStep))
                return true;
            return false;
        }

        public bool CheckAdjustByBarrier(NxSpriteObj objSprite, Vector2 fromPostion, ref Vector2 toStep)
        {
            SpriteMoveLogic mlogic = objSprite.logic<SpriteMoveLogic>(LogicGroup.Move);
            if ((null != mlogic && mlogic.bPause) || objSprite.isPause())
                return false;
            //飞行状态不能检查阻挡
            if (null != mlogic && SpiritMoveId.Flap == mlogic.curStateId)
                return false;

            //跳跃状态不能检查阻挡
            if (null != mlogic && SpiritMoveId.Jump == mlogic.curStateId)
                return false;

            if (Vector2.zero == toStep || objSprite.mapObj.terrain.IsStand(fromPostion + toStep))
                return false;

            // Picks the standable candidate closest to the wanted direction and under 90 degrees,
            // keeping the earlier one on a tie, and gives it the original length; standability is
            // tested one cell from the start. Example: with cell 0.5 and toStep (0.3, 0.4) of
            // length 0.5, if (0.5,0) and (0,0.5) are standable they are 53.1 and 36.9 degrees off,
            // so toStep becomes (0, 0.5).
            int intAdjustIndex = -1;
            float fltAngel = float.MaxValue;
            for (int i = 0; i < m_listStep.Count; i++)
            {
                if (objSprite.mapObj.terrain.IsStand(fromPostion + m_listStep[i]))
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
