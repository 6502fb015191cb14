using System;
using System.Collections.Generic;

namespace Game.Brivotra
{
    /// <summary>
    /// Collects Lua error logs; once a handler is set they go to it, the ones kept before first.
    /// </summary>
    public class LuaErrorManager
    {
        private static LuaErrorManager m_instance;

        private List<string> m_listLog = new List<string>();
        private Action<string> m_handLogFunc;

        public static LuaErrorManager Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new LuaErrorManager();
                }
                return m_instance;
            }
        }

        public void AddLuaErrorLog(string log)
        {
            if (m_handLogFunc != null)
            {
                m_handLogFunc(log);
            }
            else
            {
                m_listLog.Add(log);
            }
        }

        public void SetHandLogFunc(Action<string> func)
        {
            m_handLogFunc = func;
            if (m_handLogFunc != null)
            {
                for (int i = 0; i < m_listLog.Count; i++)
                {
                    m_handLogFunc(m_listLog[i]);
                }
                m_listLog.Clear();
            }
        }
    }
}
