/*
 * Gives access to the main role's data store and runs per-second automatic recovery for role
 * properties such as stamina. roleBasicInfo is fetched lazily from the "RoleInfo" proxy and named
 * with the role uid. Recovery entries are added, updated, looked up or removed by property name.
 * OnStartPropertyRecover registers a one-second timer that ticks every entry and calls its
 * callback every m_perTimeRq ticks while the stored value is below the maximum, and
 * OnEndPropertyRecover removes that timer by the same name.
 */
using PureMVC.Patterns;
using UnityEngine;
using System.Collections.Generic;

namespace Game.Brivotra
{

    /// <summary>
    /// One recovery entry per property: m_curTime counts ticks since the last callback, m_isFrozen
    /// marks that the value has reached m_maxValue, and m_intTime drops by one on each tick below
    /// the maximum.
    /// </summary>
    public class RolePropertyRecoverData
    {
        public string m_property;
        public int m_maxValue;
        public int m_intTime;
        public int m_perTimeRq;
        public int m_curTime;
        public OnPropertyRecover m_callRq;
        public bool m_isFrozen;
        public object m_params;

        /// <summary>
        /// m_curTime and m_isFrozen start at 0 and false.
        /// </summary>
        public RolePropertyRecoverData(string pro, int max, int time, int perTime, OnPropertyRecover call, object data)
        {
            m_property = pro;
            m_maxValue = max;
            m_intTime = time;
            m_callRq = call;
            m_perTimeRq = perTime;
            m_params = data;
        }
    }

    public class RoleInfoModel : EventDelegate
    {
        #region field

        private static RoleInfoModel m_instance;

        private NxData m_roleBasicInfo;

        public int intRoleId = 0;
        private string m_strRoleUid = "mainRole";

        private List<RolePropertyRecoverData> m_listProRecover = new List<RolePropertyRecoverData>();
        #endregion


        #region property
        public static RoleInfoModel Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new RoleInfoModel();
                }
                return m_instance;
            }
        }

        public string strRoleUid
        {
            get { return m_strRoleUid; }
            set
            {
                m_strRoleUid = value;
                // Writing the uid goes through roleBasicInfo, which loads the data store first if
                // it has not been fetched yet.
                roleBasicInfo.name = value;
            }
        }
        public NxData roleBasicInfo
        {
            get
            {
                if (m_roleBasicInfo == null)
                {
                    // The RoleInfo proxy must be registered before the first access; the uid name
                    // is applied once here and afterwards only by the strRoleUid setter.
                    m_roleBasicInfo = (Facade.Instance.RetrieveProxy("RoleInfo") as RoleInfoProxy).data;
                    m_roleBasicInfo.name = strRoleUid;
                }
                return m_roleBasicInfo;
            }
        }
        #endregion
        #region function
        /// <summary>
        /// 数值自动恢复,如体力
        /// 范围上限由功能开发人员决定，时间间隔最佳维度为分钟，时间传入使用秒级维度，
        /// 使用减法规整请求间隔内的循环时间的误差。
        /// </summary>
        public void AddPropertyRecover(string pro, int maxValue, int intTime, int perTime, OnPropertyRecover call, object data = null)
        {
            // An existing entry for the same property is updated in place and its tick counter
            // reset; its callback and params are kept, so the new ones are ignored.
            for (int i = 0; i < m_listProRecover.Count; i++)
            {
                if (m_listProRecover[i].m_property == pro)
                {
                    m_listProRecover[i].m_intTime = intTime;
                    m_listProRecover[i].m_maxValue = maxValue;
                    m_listProRecover[i].m_perTimeRq = perTime;
                    m_listProRecover[i].m_curTime = 0;
                    return;
                }
            }

            m_listProRecover.Add(new RolePropertyRecoverData(pro, maxValue, intTime, perTime, call, data));
        }

        public void RemovePropertyRecover(string pro)
        {
            for (int i = 0; i < m_listProRecover.Count; i++)
            {
                if (m_listProRecover[i].m_property == pro)
                {
                    m_listProRecover.RemoveAt(i);
                    return;
                }
            }
        }

        public RolePropertyRecoverData GetPropertyRecoverData(string pro)
        {
            for (int i = 0; i < m_listProRecover.Count; i++)
            {
                if (m_listProRecover[i].m_property == pro)
                {
                    return m_listProRecover[i];
                }
            }
            return null;
        }

        public void OnStartPropertyRecover()
        {
            // The lambda ignores its timer arguments and is called once per second under the name
            // that OnEndPropertyRecover removes.
            NxTimer.Instance.AddTimer("RolePropertyRecover", 1f, (float curTime, float tick, int intCount, object data) =>
            {
                lock (m_listProRecover)
                {
                    for (int i = 0; i < m_listProRecover.Count; i++)
                    {
                        RolePropertyRecoverData rpr = m_listProRecover[i];
                        // A property missing from the data store reads as 0.
                        bool reachMaxValue = roleBasicInfo.Get<int>(rpr.m_property,0) >= rpr.m_maxValue;

                        // On the first tick at or above the maximum the entry freezes and both
                        // counters reset; later ticks at the maximum do nothing.
                        if (!rpr.m_isFrozen && reachMaxValue)
                        {
                            rpr.m_isFrozen = true;
                            rpr.m_intTime = 0;
                            rpr.m_curTime = 0;
                        }
                        else if(rpr.m_isFrozen && reachMaxValue)
                        {

                        }
                        else
                        {
                            // Below the maximum the entry unfreezes and counts. With m_perTimeRq
                            // 300, the callback fires on every 300th tick below the maximum, about
                            // every five minutes, and the counter then restarts.
                            rpr.m_isFrozen = false;
                            rpr.m_intTime--;
                            // Pre-increment counts the current tick before the comparison, so with
                            // m_perTimeRq 1 the callback fires on every tick.
                            if ((++rpr.m_curTime) >= rpr.m_perTimeRq)
                            {
                                rpr.m_curTime = 0;
                                rpr.m_callRq(rpr.m_params);
                            }
                        }
                    }
                }
            });
        }

        public void OnEndPropertyRecover()
        {
            NxTimer.Instance.RemoveTimer("RolePropertyRecover");
        }
        #endregion
    }
}
