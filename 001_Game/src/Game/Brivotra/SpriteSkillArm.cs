/*
 * Keeps a sprite's skills in a list for ordered iteration and in a dictionary keyed by skill id
 * for lookup. Both must hold the same infos, so adds and removes change them together. Each frame,
 * OnProcess counts every skill's timers down by the tick. GetSkillInfos runs the stored list
 * through a chain of filters, and End finishes every skill and empties both collections. objSprite
 * must be set before any filter that uses the sprite's driver is applied.
 */
using System.Collections.Generic;

namespace Game.Brivotra
{
    ///精灵技能逻辑
    public class SpriteSkillArm : ISpriteSkillArm
    {
        NxSpriteObj m_spriteObj;

        ///精灵技能
        List<SpriteSkillInfo> m_listSkillInfo = new List<SpriteSkillInfo>();

        ///精灵 技能 查询Id
        Dictionary<int, SpriteSkillInfo> m_dicSkillInfo = new Dictionary<int, SpriteSkillInfo>();

        public SpriteSkillArm()
        {
        }

        public void DebugChangeCd()
        {
            for (int i = 0; i < m_listSkillInfo.Count; ++i)
            {
                m_listSkillInfo[i].DebugChangeCd();
            }
        }

        public void Start()
        {
        }

        public void OnProcess(float curTime, float tick)
        {
            for (int i = 0; i < m_listSkillInfo.Count; ++i)
            {
                SpriteSkillInfo skillInfo = m_listSkillInfo[i];
                // Both timers fall by the raw tick each frame. With fltReadTime at 1.0 and a tick
                // of 0.25, four frames bring it to 0.
                skillInfo.fltReadTime -= tick;
                skillInfo.fltCurTime -= tick;
            }
        }

        public void End()
        {
            for (int i = 0; i < m_listSkillInfo.Count; ++i)
            {
                //技能结束
                m_listSkillInfo[i].OnEnd();
            }
            m_listSkillInfo.Clear();
            m_dicSkillInfo.Clear();
        }

        public void SortSkillByReadyTime()
        {
        }

        ///增加技能
        public SpriteSkillInfo AddSkill(int intSkillId, int intLv)
        {
            // An existing id only gets its level updated; the info object and its place in the
            // list are kept.
            if (!m_dicSkillInfo.ContainsKey(intSkillId))
            {
                SpriteSkillInfo skillInfo = new SpriteSkillInfo(intSkillId, intLv);
                m_listSkillInfo.Add(skillInfo);
                m_dicSkillInfo.Add(intSkillId, skillInfo);
            }
            else
            {
                m_dicSkillInfo[intSkillId].intSkillLv = intLv;
            }
            return m_dicSkillInfo[intSkillId];
        }

        ///移除技能
        public void RemoveSkill(int intSkill)
        {
            if (m_dicSkillInfo.ContainsKey(intSkill))
            {
                m_listSkillInfo.Remove(m_dicSkillInfo[intSkill]);
                m_dicSkillInfo.Remove(intSkill);
            }
        }

        /// 获取技能信息
        public List<SpriteSkillInfo> GetSkillInfos(List<ISkillFilter> listFilter = null)
        {
            // With no filters, the internal list itself is returned, so any change a caller makes
            // to it changes the arm's skills.
            List<SpriteSkillInfo> listOutSkillInfo = m_listSkillInfo;
            if (null != listFilter)
            {
                for (int i = 0; i < listFilter.Count; ++i)
                {
                    // Each filter receives the previous filter's output. A null result stops the
                    // chain, and null is returned.
                    if (null != listOutSkillInfo)
                    {
                        listOutSkillInfo = listFilter[i].FilterSkillList(objSprite, listOutSkillInfo);
                    }
                    else
                    {
                        break;
                    }
                }
            }

            return listOutSkillInfo;
        }

        public SpriteSkillInfo GetSkillInfo(int intSkillId)
        {
            if (m_dicSkillInfo.ContainsKey(intSkillId))
            {
                return m_dicSkillInfo[intSkillId];
            }
            return null;
        }

        /// 精灵 拥有者 状态(Get,Set)
        public NxSpriteObj objSprite
        {
            get { return m_spriteObj; }
            set { m_spriteObj = value; }
        }
    }
}
