/*
 * Groups the string keys that sprites use for face entries, broadcast names and exchanged property
 * names. Each value is a const, so it is copied into the code that uses it, and a changed value
 * takes effect only in code rebuilt against it.
 */
using UnityEngine;
using Game.Brivotra;

namespace Game.Brivotra
{
    // 精灵表现(外观)
    public class SpriteFace
    {
        /// <summary>
        /// SpriteAppearLogic.OnStart uses this as the key into nxData.face.
        /// </summary>
        public const string AppearState = "AppearState"; // 精灵的表现
        public const string RobotState = "RobotState"; // 自动狗
        public const string InvolveState = "InvolveState"; // 参与
        public const string MoveState = "MoveState"; // 移动
        public const string Collect = "Collect"; // 采集
    }

    // 精灵广播
    public class SpriteNotify
    {
        /// <summary>
        /// The appearance logic passes this to RegisterDataState together with fromState and
        /// toState.
        /// </summary>
        public const string UpdateState = "UpdateState"; // 更新状态，用于驱动states刷新自已的状态
        public const string ServerStepUpdate = "ServerStepUpdate"; // 更新状态，用于驱动states刷新自已的状态
        public const string ActiveMovePulse = "ActiveMovePulse"; // 更新状态，用于驱动states刷新自已的状态
        public const string AreaJumpPulse = "AreaJumpPulse"; // 更新状态，用于驱动states刷新自已的状态
    }

    // 精灵属性集(传递数据用，确保该类下方的属性值不使用引用对象，以确保交互合法性)
    public class SpriteProtery
    {
        /// <summary>
        /// These two names are what RegisterDataState receives for the appearance machine's
        /// transitions.
        /// </summary>
        public const string fromState = "fromState"; // 状态机-from状态
        public const string toState = "toState"; // 状态机-to状态
        public const string severStepFrom = "severStepFrom"; // 服务器-from步
        public const string severStepTo = "severStepTo"; // 服务器-to步  
        public const string severAltitudeFrom = "severAltitudeFrom"; // 服务器-from高
        public const string severAltitudeTo = "severAltitudeTo"; // 服务器-to高  
        public const string severGravity = "severGravity"; // 服务器-重力(应急使用)

        public const string intWalkType = "intWalkType"; // 参与詷－（多人双人修炼等）
        public const string intPattenType = "intPattenType"; // 参与詷－（多人双人修炼等）
        public const string intTaskPattern = "intTaskPattern"; // 参与詷－（多人双人修炼等）
        public const string intPastPattern = "intPastPattern"; // 参与詷－（多人双人修炼等）
        public const string intFightPattern = "intFightPattern"; // 参与詷－（多人双人修炼等）
        public const string intHangupPattern = "intHangupPattern"; // 参与詷－（多人双人修炼等）
        public const string intLastTaskId = "intLastTaskId"; // 上次任务－（任务编号）
        public const string intLastTaskState = "intLastTaskState"; // 上次任务－（任务状态）
        public const string fltCollectTime = "fltCollectTime"; // 采集时间
        public const string fltTotalTime = "fltTotalTime"; // 总时间
        public const string bTigger = "bTigger"; // 是否点击
    }
}
