/*
 * Safe involvement state tied to the map's Safe cells. It breaks in when the sprite's cell lies
 * inside those cells. It holds while the sprite stays inside and ends once the sprite leaves or
 * the map has no Safe cells.
 */
using UnityEngine;
namespace Game.Brivotra
{
    public class InvolveSafeState : BasicInvolveState
    {

        public override bool BreakCondition(float curTime, IState toState)
        {
            //是否站在安全区域的单元格内
            MapCells cell = objSprite.mapObj.GetMapCells(MapCellType.Safe);
            if (null != cell && cell.IsInCells(objSprite.posCell))
            {
                return true;
            }
            return false;
        }

        public override StateChange onStart(float curTime)
        {
            return StateChange.Success;
        }

        public override StateProc OnProcess(float curTime, float deltaTime, float tick)
        {
            MapCells cell = objSprite.mapObj.GetMapCells(MapCellType.Safe);
            if (null == cell || !cell.IsInCells(objSprite.posCell))
            {
                return StateProc.End;
            }

            // Returns Hold rather than Suspend while the sprite stays inside the safe cells.
            return StateProc.Hold;
        }

        public override void OnRender(float curTime, float tick)
        {

        }

        public override StateChange onEnd(float curTime)
        {
            return StateChange.Success;
        }
    }
}
