/*
 * Timed-dungeon strategy that exposes the remaining time through the "dyndungeonOut" activity icon
 * fetched from MenuDynActivityManager.
 */
using UnityEngine;
using PureMVC.Interfaces;

namespace Game.Brivotra
{
    // 副本自定义策略
    public class TimeFightCustomStrategy : FightCustomStrategy
    {

        public TimeFightCustomStrategy()
        { }

        private MenuDynActivityData m_outActivityData;

        //剩余时间
        public float fltRemainTime
        {
            get
            {
                return outActivityData.intTime;
            }
            set
            {
                // Truncates, so 12.9 is stored as 12, and the getter returns that whole number.
                outActivityData.SetTime((int)value);
            }
        }

        private MenuDynActivityData outActivityData
        {
            get
            {
                // Fetched on first use and cached; a null result is fetched again on the next
                // access.
                if (null == m_outActivityData)
                {
                    m_outActivityData = MenuDynActivityManager.Instance.GetActivityData("dyndungeonOut");
                }
                return m_outActivityData;
            }
        }
    }
}
