/*
 * Plain data holders passed between the appearance logic, its states and other sprite logics. They
 * carry flags, targets and forces but no behaviour.
 */
using UnityEngine;
using Game.Brivotra;

namespace Game.Brivotra
{
    public class DeadMVo
    {
        private string m_strKillerName = string.Empty;
        /// <summary>
        /// One-shot request, consumed by AppearDeadState.BreakCondition and cleared again in its
        /// onEnd.
        /// </summary>
        public bool bTrigger;
        public bool bBreak;
        /// <summary>
        /// Facing copied onto the sprite when death starts; the knock-back also pushes opposite to
        /// it.
        /// </summary>
        public Vector2 header = Vector2.zero;
        public int intComboCount;
        public float fltGavityRate;
        public bool bPlayingDeath;
    }

    public class WalkMVo
    {
        private Vector2 m_posTarget = Vector2.zero;
        public Vector2 posTarget
        {
            get { return m_posTarget; }
            set { m_posTarget = value; }
        }
        /// <summary>
        /// Defaults are speed 5 and turn speed -1; the constructor overrides the speed.
        /// </summary>
        private float m_fltPosSpeed = 5f;
        public float fltPosSpeed
        {
            get { return m_fltPosSpeed; }
            set { m_fltPosSpeed = value; }
        }
        private float m_fltTrunSpeed = -1f;
        public float fltTrunSpeed
        {
            get { return m_fltTrunSpeed; }
            set { m_fltTrunSpeed = value; }
        }
        public WalkMVo(float fltSpeed)
        {
            m_fltPosSpeed = fltSpeed;
        }
    }
    public class CollectMVo
    {
        public float fltKeepTime;
        /// <summary>
        /// AppearCollectState compares this with CollectDeputeId.None.
        /// </summary>
        public int collectState;
    }
    public class ShootFlyMVo
    {
        public bool bTrigger;
        public bool bBreak;
        public bool bUp = false; // 落地时判断高度是否要变化(飞翔时状态要特殊切换)
    }
    public class JumpMVo
    {
        public bool bTrigger;
        /// <summary>
        /// Name of the animation that AppearJumpState starts; empty by default.
        /// </summary>
        public string active = string.Empty;
    }
    public class SitMVo
    {
        public bool bSitdown;
        public bool bTrigger;
        public bool bBreak;
    }
    public class SuffMVo
    {
        public Vector2 position = Vector2.zero;
        public Vector2 header = Vector2.zero;
        /// <summary>
        /// Read by AppearDeadState, which adds 2 to each force for the death knock-back.
        /// </summary>
        public float fltHorForce;
        public float fltVerForce;
        public bool bFromPlayer;
        public bool bTrigger;
    }

    public class PerfMVo
    {
        public bool m_bTrigger;

        /// <summary>
        /// Wraps the public field m_bTrigger, so writing through either changes the same value.
        /// </summary>
        public bool bTrigger
        {
            get { return m_bTrigger; }
            set
            {
                m_bTrigger = value;
            }
        }
        public ISpritePhasePerfrom triggerPhase;
        public CombinRangePerfrom triggerRange;
        public ISpritePhasePerfrom shotPhase;
        public CombinRangePerfrom shotRange;
        public int intPerfromId;
        public int btPhase;
        public Vector2 posTarget;
        public float fltRadius;
        public bool bBreak;
    }
}
