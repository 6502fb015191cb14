/*
 * Holds the integer codes that classify a skill's career and the runtime state of one skill on a
 * sprite: its phase cursor, cooldown timer and stored charges. SpriteSkillInfo copies its static
 * values from the perform and base configs in Init. Callers then drive it through setters: setting
 * intPhaseId when a phase fires, and writing back decreasing values to fltReadTime and fltCurTime.
 * Those setters consume and refill charges and reset the phase chain. Phase ids run from 1 to
 * intPhaseCount and index listPhaseSkill as id minus one.
 */
namespace Game.Brivotra
{
    /// <summary>
    /// Integer career codes for skills. Codes 1 to 4 are the character careers, 0 is the fallback,
    /// and the codes from 100 upward mark special skill kinds apart from that range.
    /// </summary>
    public class SkillCareerType
    {
        public const int Other = 0;
        public const int ShenJiang = 1;
        public const int TianZun = 2;
        public const int XiuLuo = 3;
        /// <summary>
        /// 第四职业  
        /// </summary>
        public const int XiangYu = 4;
        /// <summary>
        /// 属性技
        /// </summary>
        public const int ShuXing = 100;
        /// <summary>
        /// 神器
        /// </summary>
        public const int ShenQi = 200;

        /// <summary>
        /// 天神技能
        /// </summary>
        public const int GodSkill = 201;
        /// <summary>
        /// 转职技能
        /// </summary>
        public const int ChangeSkill = 202;

    }
    /// <summary>
    /// Per-sprite skill state. m_intPhaseId is the next phase to run (1-based), while
    /// m_intCurrentPhase is the phase that last fired, or 0 when none has. m_fltReadTime is the
    /// remaining cooldown, and 0 means no cooldown is running.
    /// </summary>
    public class SpriteSkillInfo
    {
        //效果表ID
        private int m_intPerformId = 0;
        //当前阶段Id
        private int m_intPhaseId = 0;
        //当前阶段Id
        private int m_intCurrentPhase = 0;
        //技能阶段数量
        private int m_intPhaseCount = 0;
        //技能类型
        private int m_intSkillType = 0;
        //技能动作类型
        private int m_intSkillActionType = 0;
        //技能等级
        private int m_intSkillLv = 0;
        //缓存次数
        private int m_intCacheCount = 0;
        //技能缓存技
        private int m_intCacheCountLimit = 0;
        //法术消耗值
        private int m_intMpCost = 0;
        //职业
        private int m_intCareer = 0;
        //技能CD时间 
        private float m_fltCDTime = 0f;
        //技能读条时间 
        private float m_fltReadTime = 0f;
        //技能当前时间 秒
        private float m_fltCurTime = 0f;
        //技能提前时间 秒
        private float m_fltAdvanceTime = 0f;
        //技能的技能排序id
        private int m_intSkillSort = 0;
        //技能数据表基础数据
        private SkillInfoConfigVo m_baseInfo;
        //改ID是否有效
        private bool m_isValid = false;
        //播放技能的施法声音效果展示
        private string m_strSound = null;
        //技能表现配置数据
        private SkillPerformConfigVo m_performVo;
        //是否挂机技能
        private bool m_bHangUp = false;
        //图标
        private string m_strIcon = string.Empty;

        //技能排序 位置
        private int m_intLocation = -1;

        /// <summary>
        /// Delegates to Init, so a new instance starts with full charges, no cooldown and phase 1
        /// next.
        /// </summary>
        public SpriteSkillInfo(int intPerformId, int intSkillLv)
        {
            Init(intPerformId, intSkillLv);
        }

        /// <summary>
        /// Debug容量时 改变CD
        /// </summary>
        public void DebugChangeCd()
        {
            // Toggles the cooldown between 0 and the configured CD, then resets charges, timers
            // and the phase chain the same way Init does.
            if (m_fltCDTime == 0)
            {
                m_fltCDTime = m_performVo.fltCD;
            }
            else
            {
                m_fltCDTime = 0;
            }
            m_intCacheCount = m_intCacheCountLimit;

            m_fltReadTime = 0f;
            m_fltCurTime = 0f;
            m_intPhaseId = 1;
            m_intCurrentPhase = 0;
            m_isValid = true;
        }

        /// <summary>
        /// Both config lookups must return objects, since their fields are read straight away. It
        /// can be called again to rebuild the state for another perform id or level.
        /// </summary>
        public void Init(int intPerformId, int intSkillLv)
        {
            m_intSkillLv = intSkillLv;
            m_intPerformId = intPerformId;
            m_performVo = SkillDataManager.Instance.GetSkillPerformConfig(intPerformId);
            m_baseInfo = SkillDataManager.Instance.GetSkillInfoConfigVo(intPerformId);

            m_intSkillActionType = m_performVo.btSkillActionType;
            // The phase count is the length of the phase list, so valid phase ids are 1 through
            // this count.
            m_intPhaseCount = m_performVo.listPhaseSkill.Count;
            m_intCacheCountLimit = m_performVo.btCacheCount;
            m_intSkillType = m_performVo.btSkillType;
            m_fltCDTime = m_performVo.fltCD;
            m_intCareer = m_performVo.intCareer;
            m_intSkillSort = m_baseInfo.btSkillSort;
            m_bHangUp = m_baseInfo.bHangup;
            m_intLocation = m_baseInfo.intLocation; ;
            m_strIcon = m_performVo.strIcon;

            // Starting state: all cached charges available, no cooldown, no phase time left, phase
            // 1 next and no current phase.
            m_intCacheCount = m_intCacheCountLimit;
            m_fltReadTime = 0f;
            m_fltCurTime = 0f;
            m_intPhaseId = 1;
            m_intCurrentPhase = 0;
            m_isValid = true;
        }

        public void OnEnd()
        {
        }

        /// <summary>
        /// 改变技能CD 
        /// </summary>
        /// <param name="intPhaseId">阶段Id </param>
        /// <param name="cd">修改后的cd时间 </param>
        public void SetSkillCD(int intPhaseId, float cd)
        {
            // Puts the skill into the state of having fired intPhaseId with cd seconds of cooldown
            // left. The phase config below is read using m_intPhaseId as it stands before the
            // assignment further down.
            m_intCurrentPhase = intPhaseId;
            SkillPhasePerformConfigVo vo = m_performVo.listPhaseSkill[m_intPhaseId - 1];
            //实际时间=总时间-已读取时间 
            m_fltCurTime = vo.fltKeepTime - (m_fltCDTime - cd);
            m_fltAdvanceTime = vo.fltAdvanceTime;
            m_strSound = vo.strSound;

            m_intPhaseId = intPhaseId;
            m_fltReadTime = cd;
            // Remaining charges are the limit minus the phase id, floored at 0. Example: limit 3
            // and phase 1 gives 2; phase 3 or above gives 0.
            m_intCacheCount = intPhaseId >= m_intCacheCountLimit ? 0 : m_intCacheCountLimit - intPhaseId;
        }

        /// <summary>
        /// 技能效果表ID
        /// </summary>
        public int intPerformId
        {
            get { return m_intPerformId; }
        }

        /// <summary>
        /// 技能阶段Id 1开始 
        /// </summary>
        public int intPhaseId
        {
            get { return m_intPhaseId; }

            set
            {
                // Firing a phase records the phase being left as current and loads its keep time,
                // advance time and sound before the cursor moves.
                m_intCurrentPhase = m_intPhaseId;
                SkillPhasePerformConfigVo vo = m_performVo.listPhaseSkill[m_intPhaseId - 1];
                m_fltCurTime = vo.fltKeepTime;
                m_fltAdvanceTime = vo.fltAdvanceTime;
                m_strSound = vo.strSound;

                // Advances past the given value and wraps to 1 after the last phase. Example with
                // 3 phases: 1 becomes 2, 2 becomes 3, 3 becomes 1.
                m_intPhaseId = value < m_intPhaseCount ? value + 1 : 1;
                // Guards against non-positive input. For example, -5 first becomes -4 and then 1.
                m_intPhaseId = 0 < m_intPhaseId ? m_intPhaseId : 1;
                // The cooldown starts only if none is running, so later phases of a chain do not
                // restart it.
                if (0 == m_fltReadTime)
                {
                    m_fltReadTime = m_fltCDTime;
                }
                // Each fired phase uses one charge, and the count never drops below 0.
                m_intCacheCount = 0 >= m_intCacheCount ? 0 : m_intCacheCount - 1;
            }
        }

        /// <summary>
        /// 技能总阶段数量
        /// </summary>
        public int intPhaseCount { get { return m_intPhaseCount; } }

        /// <summary>
        /// 当前Phase
        /// </summary>
        public int intCurrentPhase
        {
            get { return m_intCurrentPhase; }
        }

        /// <summary>
        /// 提前量 秒
        /// </summary>
        public float fltAdvanceTime
        {
            get { return m_fltAdvanceTime; }
        }

        /// <summary>
        /// 当前技能可释放次数
        /// </summary>
        public int intCacheCount
        {
            get { return m_intCacheCount; }
        }

        /// <summary>
        /// 技能读条时间 秒
        /// </summary>
        public float fltReadTime
        {
            get { return m_fltReadTime; }
            // Callers write back a decreasing timer. Positive values are simply stored; a
            // non-positive value means the cooldown has elapsed.
            set
            {
                if (0f < value)
                {
                    m_fltReadTime = value;
                }
                else
                {
                    // With no cooldown configured, charges are refilled to the limit at once.
                    if (0 == m_fltCDTime)
                    {
                        m_intCacheCount = m_intCacheCountLimit;
                    }
                    else if (0f != m_fltReadTime)
                    {
                        // One charge is recovered per elapsed cooldown, and the timer restarts
                        // until the limit is reached. Example: limit 3, count 1, CD 5 gives count
                        // 2 and the timer reset to 5; the next expiry gives count 3 and the timer
                        // set to 0.
                        m_intCacheCount++;
                        if (m_intCacheCount < m_intCacheCountLimit)
                        {
                            m_fltReadTime = m_fltCDTime;
                        }
                        else
                        {
                            m_fltReadTime = 0;
                        }
                    }
                    else
                    {
                        m_fltReadTime = 0;
                    }
                }
            }
        }

        /// <summary>
        /// 技能阶段当前时间 秒
        /// </summary>
        public float fltCurTime
        {
            get { return m_fltCurTime; }
            set
            {
                m_fltCurTime = value;
                // Once phase time falls 0.2 s below zero, the combo chain resets to phase 1 with
                // no current phase. A value of -0.1 keeps the chain; -0.21 resets it.
                if (-0.2f > m_fltCurTime)
                {
                    m_intPhaseId = 1;
                    m_intCurrentPhase = 0;
                }
            }
        }

        /// <summary>
        /// 改技能是否可用
        /// </summary>
        public bool isValid
        {
            get { return m_isValid; }
            set { m_isValid = value; }
        }

        /// <summary>
        /// 职业
        /// </summary>
        public int intCareer
        {
            get { return m_intCareer; }
        }

        /// <summary>
        /// 是否挂机技能
        /// </summary>
        public bool bHangup
        {
            get { return m_bHangUp; }
        }

        /// <summary>
        /// 法术消耗值
        /// </summary>
        public int intMpCost
        {
            get { return m_intMpCost; }
        }

        /// <summary>
        /// 技能类型
        /// </summary>
        public int intSkillType
        {
            get { return m_intSkillType; }
        }

        /// <summary>
        /// 技能排序 普攻为0
        /// </summary>
        public int intSkillSort
        {
            get { return m_intSkillSort; }
        }

        /// <summary>
        /// 技能动作类型
        /// </summary>
        public int intSkillActionType { get { return m_intSkillActionType; } }

        /// <summary>
        /// 攻击半径
        /// </summary>
        public float fltAttackRange
        {
            // The range comes from the phase that will run next, so it changes as the chain
            // advances.
            get { return m_performVo.listPhaseSkill[m_intPhaseId - 1].fltAttackRange; }
        }

        /// <summary>
        /// 追击半径
        /// </summary>
        public float fltChaseRange
        {
            get { return m_performVo.listPhaseSkill[m_intPhaseId - 1].fltChaseRange; }
        }

        /// <summary>
        /// 技能等级
        /// </summary>
        public int intSkillLv
        {
            get { return m_intSkillLv; }
            set { m_intSkillLv = value; }
        }

        /// <summary>
        /// 技能CD时间  秒
        /// </summary>
        public float fltCDTime
        {
            get { return m_fltCDTime; }
            set { m_fltCDTime = value; }
        }

        /// <summary>
        /// 技能声音效果
        /// </summary>
        public string strSound
        {
            get { return m_strSound; }
        }

        /// <summary>
        /// 技能排序 位置
        /// </summary>
        public int intLocation { get { return m_intLocation; } }

        public string strSkillIcon { get { return m_strIcon; } }
    }
}
