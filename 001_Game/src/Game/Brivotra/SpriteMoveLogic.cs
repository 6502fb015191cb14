/*
 * Movement for sprites. SpriteMoveLogic owns value objects (active, passive, frozen, area jump,
 * idle and boot fly) that other code writes to request or block movement. Several setters wake the
 * logic or toggle the idle trigger through the owning logic held in LogicMVo. OnStart binds the
 * machine to the sprite's "MoveState" data and registers one state set for the local player and
 * another for every other sprite. MoveActiveState walks to m_Active.posTarget directly or along
 * navigation nodes, turning at a limited rate, and fires cbOnArrive at the final node.
 * MoveFroceState pushes the sprite toward a passive target under a time cap and then resets the
 * active target to where the sprite stopped.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// 状态移动Id类
    /// 用于指明当前角色的移动状态
    /// </summary>
    internal class SpiritMoveId
    {
        /// <summary>
        /// 固定状态
        /// </summary>
        public static int Idle = 1;
        /// <summary>
        /// 被动控制状态
        /// </summary>
        public static int Passive = 2;
        /// <summary>
        /// 主动控制状态
        /// </summary>
        public static int Active = 3;
        /// <summary>
        /// 强制停滞状态（特效等）
        /// </summary>
        public static int Frozen = 4;
        /// <summary>
        /// 抖动状态
        /// </summary>
        public static int Flap = 5;
        /// <summary>
        /// 靴子飞行
        /// </summary>
        public static int BootFly = 6;

        /// <summary>
        /// 区域跳跃状态，AREA_JUMP
        /// </summary>
        public static int Jump = 7;
    }
    //动作逻辑
    public class SpriteMoveLogic : SpriteStateLogic
    {
        /// <summary>
        /// Request data shared between this logic, its states and outside callers such as the aim
        /// state.
        /// </summary>
        public BootFlyMVo m_bootFly;
        public FrozenMVo m_Frozen;
        public MoveAMVo m_Active;
        public MovePMVo m_Passive;
        public AreaJumpMVo m_areaJump;
        public MoveIdleVo m_Idle;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="speed">移动模块的速度</param>
        public SpriteMoveLogic(float speed = 0f)
        {
            // Registers this logic under the Move slot of the sprite's logic group.
            intLogicName = LogicGroup.Move;

            // The speed argument only seeds m_Active.fltPosSpeed; with the default 0, an active
            // move advances nothing per tick until that speed is set.
            m_Active = new MoveAMVo(this, speed);

            m_Passive = new MovePMVo(this);

            m_Frozen = new FrozenMVo(this);

            m_areaJump = new AreaJumpMVo(this);

            m_Idle = new MoveIdleVo(this);

            m_bootFly = new BootFlyMVo(this);
        }

        public override void OnStart()
        {
            // The active target starts at the current position, and the setter also wakes the
            // logic.
            m_Active.posTarget = objSprite.position;

            // Binds the machine to the sprite's "MoveState" data entry, using the named fields and
            // update hook.
            RegisterDataState(objSprite.nxData.face["MoveState"], "fromState", "toState", "UpdateState");

            // The local player gets Role state classes, a BootFly state and idle position sync;
            // other sprites get the plain Move state classes.
            if (objSprite.strGroupTag == SpriteGroup.SelfPlayer)
            {
                //同步服务器位置
                m_Idle.bSysnPos = true;

                // For the player, Idle's list covers all six other ids plus Idle itself.
                RegisterState(SpiritMoveId.Idle, new MoveIdleState(), SpiritMoveId.Idle, new List<int>() { SpiritMoveId.Passive, SpiritMoveId.Frozen, SpiritMoveId.BootFly, SpiritMoveId.Active, SpiritMoveId.Jump, SpiritMoveId.Idle }, true, false);

                RegisterState(SpiritMoveId.Active, new RoleMoveActiveState(), SpiritMoveId.Idle, new List<int>() { SpiritMoveId.Passive, SpiritMoveId.Frozen, SpiritMoveId.BootFly, SpiritMoveId.Active, SpiritMoveId.Idle }, false, false);

                RegisterState(SpiritMoveId.Passive, new RoleMoveFroceState(), SpiritMoveId.Idle, new List<int>() { SpiritMoveId.Passive }, false, false);

                RegisterState(SpiritMoveId.Frozen, new RoleMoveFrozenState(), SpiritMoveId.Idle, new List<int>() { SpiritMoveId.Passive }, false, false);

                RegisterState(SpiritMoveId.Jump, new RoleAreaJumpState(), SpiritMoveId.Idle, new List<int>(), false, false);

                RegisterState(SpiritMoveId.BootFly, new RoleBootFlyState(), SpiritMoveId.Idle, new List<int>() { SpiritMoveId.BootFly }, false, false);
            }
            else
            {
                m_Idle.bSysnPos = false;

                // For other sprites, Idle is registered with true in both final arguments, unlike
                // the player's Idle.
                RegisterState(SpiritMoveId.Idle, new MoveIdleState(), SpiritMoveId.Idle, new List<int>() { SpiritMoveId.Passive, SpiritMoveId.Frozen, SpiritMoveId.Active, SpiritMoveId.Jump }, true, true);

                RegisterState(SpiritMoveId.Active, new MoveActiveState(), SpiritMoveId.Idle, new List<int>() { SpiritMoveId.Passive, SpiritMoveId.Frozen, SpiritMoveId.Active, SpiritMoveId.Idle, SpiritMoveId.Jump }, false, false);

                // Unlike the player's passive state, this one names Active rather than Idle as its
                // third argument.
                RegisterState(SpiritMoveId.Passive, new MoveFroceState(), SpiritMoveId.Active, new List<int>() { SpiritMoveId.Passive }, false, false);

                RegisterState(SpiritMoveId.Frozen, new MoveFrozenState(), SpiritMoveId.Idle, new List<int>() { SpiritMoveId.Passive }, false, false);

                RegisterState(SpiritMoveId.Jump, new MoveJumpState(), SpiritMoveId.Idle, new List<int>(), false, false);
            }
            // Base start runs only after every state for the branch has been registered.
            base.OnStart();
        }

        /// <summary>
        /// Leaves all registered states and value objects in place.
        /// </summary>
        public override void OnEnd()
        {


        }


    }

    /// <summary>
    /// 区域跳跃Vo类
    /// </summary>
    public class AreaJumpMVo : LogicMVo
    {
        //是否区域跳跃
        public bool bTrigger = false;

        //向哪个方向跳跃
        public Vector2 posTarget;
        /// <summary>
        /// 跳跃起始演示坐标点
        /// </summary>
        public Vector2 startPos;

        /// <summary>
        /// 跳跃水平速度
        /// </summary>
        public float fltHorSpeed;
        /// <summary>
        /// 跳跃垂直速度
        /// </summary>
        public float fltVerSpeed;

        /// <summary>
        /// 时间
        /// </summary>
        public float fltTime;
        /// <summary>
        /// 高度
        /// </summary>
        public float fltAltitude;
        /// <summary>
        /// 调整高度
        /// </summary>
        public float adjustAltitude = 3f;
        /// <summary>
        /// 跳跃所用的特效
        /// </summary>
        public string active = "jump_block";
        /// <summary>
        /// 重力
        /// </summary>
        public float gravity = 48f;
        
        /// <summary>
        /// Passes the logic to the base only; the jump fields keep their declared defaults, such as
        /// gravity 48 and adjustAltitude 3.
        /// </summary>
        public AreaJumpMVo(BasicObjLogic logic) : base(logic)
        {
        }
    }

    /// <summary>
    /// Boot-fly request data; these are plain fields, so setting them does not wake the logic.
    /// </summary>
    public class BootFlyMVo : LogicMVo
    {

        //是否进役靴状态
        public bool bTrigger = false;
        //飞起
        public bool bUp = false;
        //结束回调
        public System.Action onEnd;

        public BootFlyMVo(BasicObjLogic logic) : base(logic)
        {
        }
    }

    public class DriftMVo : LogicMVo
    {
        //目标坐标
        public Vector2 posTarget = Vector2.zero;
        //水平速度
        public float fltHSpeed = 10f;
        //垂直速度
        public float fltVSpeed = 10f;
        //角色自旋速度
        public float fltRSpeed = 360f;

        private bool m_bDrift = false;
        //上升高度
        public float posRise = 0f;
        /// <summary>
        /// Setting bDrift also wakes the owning logic, whatever the value.
        /// </summary>
        public bool bDrift
        {
            get
            {
                return m_bDrift;
            }
            set
            {
                m_bDrift = value;
                m_logic.bLazy = false;
            }
        }

        public DriftMVo(BasicObjLogic logic) : base(logic)
        {
        }
    }


    /// <summary>
    /// 抖动Vo类
    /// </summary>
    public class FlapMVo : LogicMVo
    {
        private bool m_bTrigger = false;

        private Vector2 m_vecPosTarget = Vector2.zero;

        public Vector2 vecPosition;

        public float fltConfigDisMin = 2f;

        public float fltConfigDisMax = 5f;


        /// <summary>
        /// Setting the trigger wakes the owning logic, whatever the value.
        /// </summary>
        public bool bTrigger
        {
            get
            {
                return m_bTrigger;
            }
            set
            {
                m_bTrigger = value;
                m_logic.bLazy = false;
            }
        }

        /// <summary>
        /// Unlike bTrigger, changing the target does not wake the logic.
        /// </summary>
        public Vector2 vecPosTarget
        {
            get
            {
                return m_vecPosTarget;
            }
            set
            {
                m_vecPosTarget = value;
            }
        }

        public FlapMVo(BasicObjLogic logic) : base(logic)
        {
        }
    }

    /// <summary>
    /// 静止逻辑数据
    /// </summary>
    public class FrozenMVo : LogicMVo
    {
        private bool m_bFrozen = false;
        private bool m_bForceFrozen = false;
        /// <summary>
        /// Static, so one string is shared by every FrozenMVo instance.
        /// </summary>
        public static string strLog = string.Empty;
        /// <summary>
        /// True if either flag is set; MoveActiveState pauses while this is true.
        /// </summary>
        public bool bReadyFrozen
        {
            get
            {
                return bFrozen || bForceFrozen;
            }
        }

        public bool bFrozen
        {
            get
            {
                return m_bFrozen;
            }
            set
            {
                m_bFrozen = value;
            }
        }

        public bool bForceFrozen
        {
            get
            {
                return m_bForceFrozen;
            }
            set
            {
                m_bForceFrozen = value;
            }
        }

        public FrozenMVo(BasicObjLogic logic) : base(logic)
        {
        }
    }

    /// <summary>
    /// 逻辑模块VO，各个逻辑模块都需要将变量整合进逻辑模块类型中，并且继承此类
    /// </summary>
    public class LogicMVo
    {
        /// <summary>
        /// The owning logic; setters in derived classes use it to clear bLazy or reach other value
        /// objects.
        /// </summary>
        public BasicObjLogic m_logic;

        public LogicMVo(BasicObjLogic logic)
        {
            m_logic = logic;
        }
    }

    public class MoveAMVo : LogicMVo
    {

        /// <summary>
        /// 位置到达之后的统一动作
        /// </summary>
        public System.Action cbOnArrive;
        /// <summary>
        /// Stored and returned as given; nothing here uses it.
        /// </summary>
        private Vector2 m_cbOnArrivePos = Vector2.zero;

        private Vector2 m_posTarget = Vector2.zero;

        /// <summary>
        /// The waypoint MoveActiveState is currently heading for: either a navigation node or
        /// posTarget itself.
        /// </summary>
        public Vector2 posNodeTarget = Vector2.zero;

        /// <summary>
        /// Overwritten by the constructor's speed argument.
        /// </summary>
        private float m_fltPosSpeed = 5f;

        public Vector2 vecJoyHeader = Vector2.zero;

        /// <summary>
        /// A negative turn speed, including this default -1, makes MoveActiveState snap its heading
        /// instead of turning gradually.
        /// </summary>
        private float m_fltTrunSpeed = -1f;

        //是否需要寻路
        public bool bNaviMove = false;

        //触发自动移动
        private bool m_bTrigger = false;
        //中断自动移动
        private bool m_bBreak = false;

        public Vector2 cbOnArrivePos
        {
            get
            {
                return m_cbOnArrivePos;
            }
            set
            {
                m_cbOnArrivePos = value;
            }
        }

        public Vector2 posTarget
        {
            get
            {
                return m_posTarget;
            }
            set
            {
                // Any new target wakes the logic so the move states can react on the next tick.
                m_posTarget = value;
                m_logic.bLazy = false;
            }
        }
        /// <summary>
        /// 设置触发移动，需要释放空闲模块
        /// </summary>
        public bool bTrigger
        {
            get
            {
                return m_bTrigger;
            }
            set
            {
                // Requesting a move clears the idle trigger. Setting false leaves the idle trigger
                // untouched.
                if (value)
                {
                    ((SpriteMoveLogic)m_logic).m_Idle.bTrigger = false;
                }
                m_bTrigger = value;
            }
        }
        /// <summary>
        /// 设置触发移动，需要触发空闲状态
        /// </summary>
        public bool bBreak
        {
            get
            {
                return m_bBreak;
            }
            set
            {
                // Requesting a break raises the idle trigger. The cast requires the owner to be a
                // SpriteMoveLogic.
                if (value)
                {
                    ((SpriteMoveLogic)m_logic).m_Idle.bTrigger = true;
                }
                m_bBreak = value;
            }
        }

        public float fltPosSpeed
        {
            get
            {
                return m_fltPosSpeed;
            }
            set
            {
                m_fltPosSpeed = value;
            }
        }
        /// <summary>
        /// 转身速度
        /// </summary>
        public float fltTrunSpeed
        {
            get
            {
                return m_fltTrunSpeed;
            }
            set
            {
                m_fltTrunSpeed = value;
            }
        }

        /// <summary>
        /// The speed given here is the active move speed used per tick by MoveActiveState.
        /// </summary>
        public MoveAMVo(BasicObjLogic logic, float fltSpeed) : base(logic)
        {
            m_fltPosSpeed = fltSpeed;
        }
    }

    /// <summary>
    /// Idle flags with plain setters; its trigger is toggled by MoveAMVo's bTrigger and bBreak
    /// setters.
    /// </summary>
    public class MoveIdleVo : LogicMVo
    {

        private bool m_bTrigger;
        private bool m_bSysnPos;

        public bool bTrigger
        {
            get
            {
                return m_bTrigger;
            }
            set
            {
                m_bTrigger = value;
            }
        }

        public bool bSysnPos
        {
            get
            {
                return m_bSysnPos;
            }
            set
            {
                // Set in SpriteMoveLogic.OnStart: true only for the local player.
                m_bSysnPos = value;
            }
        }

        public MoveIdleVo(BasicObjLogic logic) : base(logic)
        {
        }
    }

    /// <summary>
    /// 被动变量类
    /// </summary>
    public class MovePMVo : LogicMVo
    {
        /// <summary>
        /// Passive (forced) move request: the destination, facing and speed that MoveFroceState
        /// copies when it starts.
        /// </summary>
        public Vector2 position = Vector2.zero;

        public Vector2 header = Vector2.zero;

        public float fltSpeed;

        private bool m_bTrigger = false;

        public bool bTrigger
        {
            get
            {
                return m_bTrigger;
            }
            set
            {
                // Setting the trigger wakes the logic, so a pending push is noticed even while the
                // logic sleeps.
                m_bTrigger = value;
                m_logic.bLazy = false;
            }
        }

        public MovePMVo(BasicObjLogic logic) : base(logic)
        {
        }
    }



    /// <summary>
    /// 移动基础状态
    /// </summary>
    public class BasicMoveState : BaseObjState
    {
        /// <summary>
        /// Cached cast of objOwner, filled on first access.
        /// </summary>
        NxSpriteObj m_objSprite;

        SpriteMoveLogic m_activeLogic;

        //构造函数
        public BasicMoveState()
        {
        }

        public override bool BreakCondition(float curTime, IState fromState)
        {
            return false;
        }

        public override StateChange onStart(float curTime)
        {
            return StateChange.Success;
        }

        public override StateChange onEnd(float curTime)
        {
            // Drops the cached logic so it is fetched again later; subclasses that override onEnd
            // without calling base keep their cache.
            m_activeLogic = null;
            return StateChange.Success;
        }

        public override StateProc OnProcess(float curTime, float deltaTime, float tick)
        {
            // By default a state ends on its first tick.
            return StateProc.End;
        }

        public override void OnRender(float curTime, float tick)
        {
        }

        public override void OnRegister()
        {
            
        }

        protected NxSpriteObj objSprite
        {
            get
            {
                if (null == m_objSprite)
                {
                    m_objSprite = (NxSpriteObj)objOwner;
                }
                return m_objSprite;
            }
        }

        protected SpriteMoveLogic activeLogic
        {
            get
            {
                // Fetched from the sprite's Move slot only when the sprite exists.
                if (null == m_activeLogic && null != objSprite)
                {
                    m_activeLogic = objSprite.logic<SpriteMoveLogic>(LogicGroup.Move);
                }
                return m_activeLogic;
            }
        }
    }

    /// <summary>
    /// 主动状态
    /// </summary>
    public class MoveActiveState : BasicMoveState
    {
        /// <summary>
        /// The position built up along the current leg; the sprite's position is set from it each
        /// tick.
        /// </summary>
        private Vector2 m_vecExplore = Vector2.zero;

        private Vector2 m_posPlayer = Vector2.zero;

        /// <summary>
        /// Navigation nodes still to visit after the current posNodeTarget.
        /// </summary>
        private Queue<Vector2> m_queueTarget = new Queue<Vector2>();

        //构造函数
        public MoveActiveState()
        {
        }

        public override bool BreakCondition(float curTime, IState toState)
        {
            // The trigger is consumed here even when the block check fails, so a move into a
            // different terrain block is dropped.
            if (activeLogic.m_Active.bTrigger)
            {
                activeLogic.m_Active.bTrigger = false;
                // Entry needs a map and terrain, and the current position and target must lie in
                // the same terrain block.
                return null != objSprite.mapObj && null != objSprite.mapObj.terrain && objSprite.mapObj.terrain.InSameBlock(this.objSprite.position, activeLogic.m_Active.posTarget);
            }
            return false;
        }

        public override StateChange onStart(float curTime)
        {
            // The leg starts from the sprite's current position.
            m_vecExplore = objSprite.position;

            if (activeLogic.m_Active.bNaviMove)
            {
                m_queueTarget.Clear();

                // Every node from the navigation query is queued; the first becomes the current
                // waypoint.
                List<Vector2> list = objSprite.mapObj.GetMapNavi(objSprite.position, activeLogic.m_Active.posTarget).nodeList;

                for (int i = 0; i < list.Count; i++)
                {
                    m_queueTarget.Enqueue(list[i]);
                }

                activeLogic.m_Active.posNodeTarget = m_queueTarget.Dequeue();
            }
            else
            {
                // Without navigation there is a single leg straight to posTarget.
                activeLogic.m_Active.posNodeTarget = activeLogic.m_Active.posTarget;
            }

            // Clears any earlier break request; setting false leaves the idle trigger as it is.
            activeLogic.m_Active.bBreak = false;

            return StateChange.Success;
        }

        public override StateProc OnProcess(float curTime, float deltaTime, float tick)
        {
            //状态机原则，状态不允许直接在其他状态实例之间跳跃，需要处置至中间缓存状态

            //如果时间逻辑
            if (activeLogic.m_Frozen.bReadyFrozen)
            {
                // While frozen, the state waits without moving and resumes from the same point
                // afterwards.
                return StateProc.Suspend;
            }
            // A break request ends the move wherever the sprite currently is.
            if (activeLogic.m_Active.bBreak)
            {
                return StateProc.End;
            }

            MoveAMVo tempVo = activeLogic.m_Active;

            //检查是否可以游走到下一个节点之后，如果是，则重置目标点（）
            if (tempVo.posNodeTarget == objSprite.position)
            {
                // Waypoint reached: the next node starts a new leg from here.
                if (0 < m_queueTarget.Count)
                {
                    tempVo.posNodeTarget = m_queueTarget.Dequeue();
                    //刷新探索点;
                    m_vecExplore = objSprite.position;
                }
                else
                {
                    if (null != tempVo.cbOnArrive)
                    {
                        // The callback is cleared after it runs, so it fires once per arrival.
                        tempVo.cbOnArrive();
                        tempVo.cbOnArrive = null;
                    }
                    return StateProc.End;
                }
            }

            //计算移动距离 
            Vector2 direction;

            Vector2 posDirection = tempVo.posNodeTarget - objSprite.position;
            direction = posDirection.normalized;

            //平滑过渡


            float fltMaxTurnAngle = tick * tempVo.fltTrunSpeed;
            // The turn limit per tick is tick times turn speed. For example, 360 degrees per
            // second at a tick of 0.02 allows 7.2 degrees, so a 45 degree gap takes several ticks,
            // while gaps under 10 degrees snap at once.
            float fltDgree = Vector2.Angle(objSprite.header, direction);
            //不经过平滑，直接转向，或者直接当转够了
            if (0 > tempVo.fltTrunSpeed || 10 > fltDgree || fltMaxTurnAngle >= fltDgree)
            {
                objSprite.header = direction;
            }
            else
            {
                // The sign of the cross product chooses which of the two rotate helpers turns the
                // heading toward direction.
                float fltCross = UtilsV2Linear.Cross(objSprite.header, direction);
                //选择顺时针还是逆时针
                if (0 < fltCross)
                {
                    objSprite.header = UtilsV2Rotate.ClockWise(objSprite.header, fltMaxTurnAngle);
                }
                else
                {
                    objSprite.header = UtilsV2Rotate.AntiClockWise(objSprite.header, fltMaxTurnAngle);
                }
            }

            // The step for this tick. For example, speed 5 and tick 0.02 give a step of 0.1.
            Vector2 m_vecDistance = direction * tempVo.fltPosSpeed * tick;

            //单位点不可走动，改变，该节点，判定是否到结点
            if (tempVo.posNodeTarget == m_vecExplore || m_vecDistance.sqrMagnitude >= (tempVo.posNodeTarget - m_vecExplore).sqrMagnitude)
            {
                objSprite.position = tempVo.posNodeTarget;

                // Setting the waypoint equal to the new position makes the arrival check at the
                // top fire on the next tick.
                tempVo.posNodeTarget = objSprite.position;

                //校准移动方向
                objSprite.header = direction;

                m_vecExplore = tempVo.posNodeTarget;
            }
            else
            {
                // The position follows the explore point, so any other change to the position
                // during a leg is overwritten.
                m_vecExplore += m_vecDistance;

                objSprite.position = m_vecExplore;
            }

            // Keeps running until the final waypoint is reached or a break is requested.
            return StateProc.Suspend;
        }

        public override StateChange onEnd(float curTime)
        {
            return StateChange.Success;
        }
    }
    /// <summary>
    /// 被动状态
    /// </summary>
    public class MoveFroceState : BasicMoveState
    {
        private Vector2 header;
        private Vector2 targetPos;
        private float fltSpeed;
        //每帧移动剩余距离
        private float moveLeft = int.MaxValue;
        //设定时间
        private float overCount = 0;
        //设定最大时间
        private float overTime = 0;

        //构造函数
        public MoveFroceState()
        {
        }

        public override bool BreakCondition(float curTime, IState toState)
        {
            // Consumes the passive trigger. If the state passed in is Active, it also queues an
            // active move with any arrival callback cleared.
            if (activeLogic.m_Passive.bTrigger)
            {
                if (SpiritMoveId.Active == toState.strState)
                {
                    activeLogic.m_Active.cbOnArrive = null;
                    activeLogic.m_Active.bTrigger = true;
                }
                activeLogic.m_Passive.bTrigger = false;
                return true;
            }
            return false;
        }

        public override StateChange onStart(float curTime)
        {
            //记录方向信息
            objSprite.header = activeLogic.m_Passive.header;

            // The push direction is normalized, so fltSpeed alone sets the distance per tick.
            header = activeLogic.m_Passive.header.normalized;

            targetPos = activeLogic.m_Passive.position;

            fltSpeed = activeLogic.m_Passive.fltSpeed;

            moveLeft = (targetPos - objSprite.position).magnitude;

            // The time cap is travel time plus 0.5 seconds. For example, distance 4 at speed 8
            // gives 1.0 second. With a non-positive speed, the cap is not updated.
            if (fltSpeed > 0)
                overTime = ((targetPos - objSprite.position).magnitude / fltSpeed) + 0.5f;

            overCount = 0f;

            return StateChange.Success;
        }

        public override StateProc OnProcess(float curTime, float deltaTime, float tick)
        {
            MovePMVo tempActive = activeLogic.m_Passive;

            // Reads the live passive speed, not the copy taken in onStart; zero or negative ends
            // the push at once.
            if (0f < tempActive.fltSpeed)
            {
                float moveDistane = (targetPos - objSprite.position).sqrMagnitude;
                if (moveDistane > moveLeft)
                {
                    header = (targetPos - objSprite.position).normalized;

                    objSprite.header = header;

                }
                

                Vector2 m_vecDistance = header * fltSpeed * tick;

                // The push finishes exactly on the target when this step would reach it.
                if (targetPos == objSprite.position ||m_vecDistance.sqrMagnitude >= moveDistane)
                {
                    objSprite.position = targetPos;
                    return StateProc.End;
                }
                else
                {
                    //这一步实际走动距离
                    objSprite.position += m_vecDistance;
                    overCount += tick;

                    // Ends at the time cap even if the target was never reached.
                    if (overCount > overTime)
                        return StateProc.End;
                    else
                    {
                        // Stores the remaining distance for the next tick's comparison.
                        moveLeft = (targetPos - objSprite.position).magnitude;
                        return StateProc.Suspend;
                    }
                }
            }
            else
            {
                return StateProc.End;
            }
        }

        public override StateChange onEnd(float curTime)
        {
            MoveAMVo tempVo = activeLogic.m_Active;
            // Resets the active target to where the push stopped and clears the active trigger, so
            // no earlier active move resumes after the push.
            tempVo.posTarget = objSprite.position;
            tempVo.bTrigger = false;

            return StateChange.Success;
        }
    }
}
