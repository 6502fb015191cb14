/*
 * Declares the appearance state ids and the base appearance logic, which owns the data objects its
 * states share.
 */
using UnityEngine;
using Game.Brivotra;
 
namespace Game.Brivotra
{
    /// <summary>
    /// 精灵的表现
    /// </summary>
    class SpiritAppearId
    {
        public static int Idle = 1;
        public static int Perfrom = 2;
        public static int Collect = 3;
        public static int Suffer = 4;
        public static int Dead = 5;
        public static int Fly = 6;
        public static int Jump = 7;
        public static int SitDown = 8;
        public static int SceneChange = 9;
    }

    public class SpriteAppearLogic : SpriteStateLogic
    {
        public PerfMVo m_Perf;
        public CollectMVo m_Colt;
        public SuffMVo m_Suff;
        public DeadMVo m_Dead;
        public JumpMVo m_jump;
        public SitMVo m_sit;
        public ShootFlyMVo m_bootFly;

        /// <summary>
        /// Each state reads and writes these value objects through its activeLogic; all of them are
        /// created once, here.
        /// </summary>
        public SpriteAppearLogic()
        {
            this.intLogicName = 1;
            m_Perf = new PerfMVo();
            m_Colt = new CollectMVo();
            m_Suff = new SuffMVo();
            m_Dead = new DeadMVo();
            m_jump = new JumpMVo();
            m_sit = new SitMVo();
            m_bootFly = new ShootFlyMVo();
        }

        /// <summary>
        /// Subclasses register their states first and call this last. It registers a data state
        /// keyed by the sprite's AppearState face entry, with the from/to property names and the
        /// UpdateState notification.
        /// </summary>
        public override void OnStart()
        {
            // 外貌状态机配置 
            RegisterDataState(objSprite.nxData.face[SpriteFace.AppearState], SpriteProtery.fromState, SpriteProtery.toState, SpriteNotify.UpdateState);

            base.OnStart();
        }
    }
}
