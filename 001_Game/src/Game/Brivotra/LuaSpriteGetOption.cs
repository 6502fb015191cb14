/*
 * A singleton dispatch table that answers read-only queries about a sprite by integer key. The
 * constructor sizes an array of Length slots, and Init fills slots 0 to 2 with handlers. Get looks
 * up the slot, wraps the params arguments in LuaElements, and returns whatever the handler yields,
 * or null when the slot is empty. Slots 3 and 4 are never filled, so those keys return null.
 */
using UnityEngine;
using Game.Brivotra;

namespace Game.Brivotra
{
    public class LuaSpriteGetOption
    {
        public delegate object OnSpriteGetOption(NxSpriteObj objSprite, LuaElements args);

        private LuaSpriteGetOption()
        {
            m_arrCommand = new OnSpriteGetOption[Length];

            Init();
        }

        public static LuaSpriteGetOption Instance
        {
            get { return m_instance; }
        }

        private void RegOption(int intcommand, OnSpriteGetOption call)
        {
            m_arrCommand[intcommand] = call;
        }

        private void Init()
        {
            RegOption(LogicState, OnGetLogicState);
            RegOption(NaviState, OnGetNaviState);
            RegOption(RobotPattern, OnGetRobotPattern);
        }

        /// <summary>
        /// key must lie in 0 to Length-1; any other value indexes past the array and throws.
        /// </summary>
        public object Get(NxSpriteObj objSprite, int key, params object[] args)
        {
            if (m_arrCommand[key] != null)
            {
                return m_arrCommand[key](objSprite, new LuaElements(args));
            }
            return null;
        }

        /// <summary>
        /// Argument 0 selects which state logic to read. Returns that logic's curStateId, or -1
        /// when the sprite has no such logic.
        /// </summary>
        private object OnGetLogicState(NxSpriteObj objSprite, LuaElements args)
        {
            int indexLogic = args.GetArg<int>(0, null);
            SpriteStateLogic logic = objSprite.logic<SpriteStateLogic>(indexLogic);
            if (logic != null)
            {
                return logic.curStateId;
            }
            return -1;
        }

        /// <summary>
        /// Returns the move logic's navigation flag, or false when the sprite has no move logic.
        /// </summary>
        private object OnGetNaviState(NxSpriteObj objSprite, LuaElements args)
        {
            SpriteMoveLogic logic = objSprite.logic<SpriteMoveLogic>(LogicGroup.Move);
            if (logic != null)
            {
                return logic.m_Active.bNaviMove;
            }
            return false;
        }

        /// <summary>
        /// Returns the auto pattern's intPatternKey only while the robot logic is in the Auto state
        /// and has a pattern. Every other case gives -1, including a missing robot logic.
        /// </summary>
        private object OnGetRobotPattern(NxSpriteObj objSprite, LuaElements args)
        {
            PlayerRobotLogic robotLogic = objSprite.logic<PlayerRobotLogic>(LogicGroup.Robot);
            if (robotLogic != null && SpiritRobotId.Auto == robotLogic.curStateId)
            {
                if (robotLogic.m_auto.pattern != null)
                {
                    return robotLogic.m_auto.pattern.intPatternKey;
                }
            }

            return -1;
        }

        /// <summary>
        /// m_arrCommand is static but filled by this instance's constructor, which runs once
        /// through this initializer.
        /// </summary>
        private static LuaSpriteGetOption m_instance = new LuaSpriteGetOption();

        public const int LogicState = 0;
        public const int NaviState = 1;
        public const int RobotPattern = 2;

        private const int Length = 5;

        private static OnSpriteGetOption[] m_arrCommand;

    }
}
