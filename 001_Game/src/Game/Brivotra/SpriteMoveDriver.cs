/*
 * Move drivers for sprites. Only the server-driven variant acts on requests: it turns each pair of
 * previous and current positions into a snap or a walk on the shared SpriteMoveLogic.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class DriverMove
    {
        public const int Move = 0;
        public const int Jump = 1;
    }

    public class SpriteMoveDriver : SpriteSingleDriver<SpriteMoveLogic>
    {
        public SpriteMoveDriver() : base(DriverGroup.Move, LogicGroup.Move) { }
    }

    public class SpritePlayerMoveDriver : SpriteMoveDriver
    {
        public SpritePlayerMoveDriver(){ }
    }
    public class SpriteServerMoveDriver : SpriteMoveDriver
    {
        public SpriteServerMoveDriver(){ }
        
        public override object OnRequest(int intCmd, RequestArgs args)
        {
            if (intCmd == DriverMove.Move)
            {
                HandleMove(args);
            }
            return null;
        }

        /// <summary>
        /// Arg 0 is the previous position and arg 1 the current one. While paused the sprite always
        /// snaps. Otherwise a jump of 10 or more snaps and a move of 0.1 to under 10 walks without
        /// navigation. For example, (0,0) to (3,4) gives 5 and starts a walk. Anything under 0.1
        /// leaves the move state alone.
        /// </summary>
        void HandleMove(RequestArgs args)
        {
            var prePos = args.GetArg<Vector2>(0,null);
            var curPos = args.GetArg<Vector2>(1,null);

            if (logic.bPause || this.objSprite.isPause())
            {
                objSprite.position = curPos;
                logic.m_Active.bTrigger = false;
                logic.m_Active.bBreak = true;
            }
            else
            {
                float dis = (prePos - curPos).magnitude;
                if (dis >= 10)
                {
                    this.objSprite.position = curPos;
                    logic.m_Active.bTrigger = false;
                    logic.m_Active.bBreak = true;
                }
                else if (dis >= 0.1f)
                {
                    logic.m_Active.posTarget = curPos;
                    logic.m_Active.bNaviMove = false;
                    logic.m_Active.cbOnArrive = null;
                    logic.m_Active.bTrigger = true;
                    logic.m_Active.bBreak = false;
                }
            }
        }

    }
}
