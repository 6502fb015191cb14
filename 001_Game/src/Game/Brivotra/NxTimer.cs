/*
 * Runs string-keyed timers that outside code advances by calling Update once per frame with the
 * current time and the frame tick. AddTimer puts new timers in a pending list and RemoveTimer
 * queues keys for deletion. Update first moves pending timers into the active list, then applies
 * queued deletions, then advances each timer. Calls made from callbacks therefore do not add to or
 * remove from the active list while it is iterated. Real-time timers advance by the measured
 * change in Time.realtimeSinceStartup, the others by the tick argument.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Game.Brivotra
{
    /// <summary>
    /// Holds one timer: m_fltCurrentTime collects elapsed seconds toward m_fltDelay, and m_intCount
    /// is the number of fires left, with -1 meaning it repeats until removed.
    /// </summary>
    public class NxTimmerData
    {
        public string m_key;
        public int m_intCount;
        public object m_data;
        public float m_fltDelay;
        public bool m_bRealTime;
        public float m_fltCurrentTime = 0.0f;
        public NxTimer.OnTimmer m_call;

        public NxTimmerData(string key, float fltDelay, NxTimer.OnTimmer call, int count, object data, bool bRealT)
        {
            m_key = key;
            m_intCount = count;
            m_data = data;
            m_fltDelay = fltDelay;
            m_call = call;
            m_bRealTime = bRealT;
            m_fltCurrentTime = 0;
        }
    }

    public class NxTimer
    {
        /// <summary>
        /// Callbacks receive the curTime passed to Update, the timer's delay as the tick argument,
        /// the count left after this fire, and the timer's data.
        /// </summary>
        public delegate void OnTimmer(float curTime, float tick, int intCount, object data);
        private static NxTimer m_instance = null;

        private float m_lastRealTime;

        private List<string> m_listDel = new List<string>();
        private List<NxTimmerData> m_listAdd = new List<NxTimmerData>();

        private List<NxTimmerData> m_listTimmer = new List<NxTimmerData>();

        public static NxTimer Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new NxTimer();

                    // Seeding here makes the first real-time delta measure from instance creation
                    // rather than from zero.
                    m_instance.m_lastRealTime = Time.realtimeSinceStartup;
                }
                return m_instance;
            }
        }

        [LuaInterface.NoToLuaAttribute]
        public void Update(float curTime, float tick)
        {
            // One real-time delta per Update is shared by every real-time timer, so they advance
            // together even if Update is called irregularly.
            float curRealTime = Time.realtimeSinceStartup; float subRealTime = curRealTime - m_lastRealTime; m_lastRealTime = curRealTime;

            // Pending timers join before deletions are applied, so a timer added and then removed
            // before the next Update never fires.
            for (int i = 0; i < m_listAdd.Count; i++)
            {
                m_listTimmer.Add(m_listAdd[i]);
            }

            m_listAdd.Clear();

            for (int i = 0; i < m_listDel.Count; i++)
            {
                for (int j = 0; j < m_listTimmer.Count; j++)
                {
                    // Each queued key removes only the first active timer with that key.
                    if (m_listDel[i] == m_listTimmer[j].m_key)
                    {
                        m_listTimmer.RemoveAt(j);
                        break;
                    }
                }
            }

            m_listDel.Clear();

            NxTimmerData timmerData = null;
            for (int i = 0; i < m_listTimmer.Count; i++)
            {
                timmerData = m_listTimmer[i];
                if (timmerData.m_bRealTime) { timmerData.m_fltCurrentTime += subRealTime; }
                else { timmerData.m_fltCurrentTime += tick; }

                if (timmerData.m_fltCurrentTime >= timmerData.m_fltDelay)
                {
                    // Subtracting instead of zeroing keeps repeating timers from drifting.
                    // Example: delay 1.0 reached at 1.3 leaves 0.3 toward the next fire. Done
                    // before the call, so a callback that adds its own key again starts from zero.
                    timmerData.m_fltCurrentTime -= timmerData.m_fltDelay;
                    // A count of -1 is never decremented here, so the timer stays until
                    // RemoveTimer or RemoveTimers queues its key, or AddTimer gives it a finite
                    // count.
                    if (timmerData.m_intCount == -1)
                    {
                        if (timmerData.m_call != null)
                        {
                            timmerData.m_call(curTime, timmerData.m_fltDelay, -1, timmerData.m_data);
                        }
                    }
                    else
                    {
                        // Decrementing before the call means the callback sees the fires still
                        // left: a count of 3 shows 2, 1, 0, and the timer is then removed. A count
                        // of 0 fires once and reports -1.
                        timmerData.m_intCount--;

                        if (timmerData.m_call != null)
                        {
                            timmerData.m_call(curTime, timmerData.m_fltDelay, timmerData.m_intCount, timmerData.m_data);
                        }
                        if (0 >= timmerData.m_intCount)
                        {
                            // Stepping i back keeps the timer that moved into slot i from being
                            // skipped.
                            this.m_listTimmer.RemoveAt(i);
                            i--;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// An existing timer with the same key, active or pending, is reused: delay, count and
        /// callback are overwritten and elapsed time restarts, while data and the real-time flag
        /// keep their first values. Any queued removal of the key is cancelled.
        /// </summary>
        public NxTimmerData AddTimer(string key, float fltDelay, OnTimmer onCall, int intCount = -1, object data = null, bool bRealTime = true)
        {
            NxTimmerData timmerData = this.GetTimer(key);
            if (timmerData == null) { timmerData = this.GetAddTimer(key); }
            if (timmerData != null)
            {
                timmerData.m_fltDelay = fltDelay;
                timmerData.m_fltCurrentTime = 0;
                timmerData.m_intCount = intCount;
                timmerData.m_call = onCall;
            }
            else
            {
                timmerData = new NxTimmerData(key, fltDelay, onCall, intCount, data, bRealTime);
                m_listAdd.Add(timmerData);
            }

            this.m_listDel.Remove(key);

            return timmerData;
        }

        /// <summary>
        /// Removal takes effect at the next Update, so HaseTimer still reports the timer until
        /// then. The result is true in every case.
        /// </summary>
        public bool RemoveTimer(string key)
        {
            if (!m_listDel.Contains(key))
            {
                m_listDel.Add(key);
            }

            return true;
        }

        /// <summary>
        /// Drops pending timers and queues every active key, so all timers stop at the next Update
        /// unless AddTimer restores a key first.
        /// </summary>
        public void RemoveTimers()
        {
            m_listAdd.Clear();
            m_listDel.Clear();

            for (int i = 0; i < m_listTimmer.Count; i++)
            {
                m_listDel.Add(m_listTimmer[i].m_key);
            }
        }

        /// <summary>
        /// Looks only at the active list, so a timer added since the last Update is not found yet.
        /// </summary>
        public bool HaseTimer(string key)
        {
            for(int i = 0; i < m_listTimmer.Count; i++)
            {
                if(m_listTimmer[i].m_key == key)
                {
                    return true;
                }
            }

            return false;
        }

        [LuaInterface.NoToLuaAttribute]
        public NxTimmerData GetTimer(string key)
        {
            for (int i = 0; i < m_listTimmer.Count; i++)
            {
                if (m_listTimmer[i].m_key == key)
                {
                    return m_listTimmer[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Searches only the timers added since the last Update.
        /// </summary>
        [LuaInterface.NoToLuaAttribute]
        public NxTimmerData GetAddTimer(string key)
        {
            for (int i = 0; i < m_listAdd.Count; i++)
            {
                if (m_listAdd[i].m_key == key)
                {
                    return m_listAdd[i];
                }
            }

            return null;
        }
    }
}
