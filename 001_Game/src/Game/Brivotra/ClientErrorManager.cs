using System;
using System.Collections.Generic;

namespace Game.Brivotra
{
    /// <summary>
    /// Collects client (C#) error logs from ClientErrorHandle; once Lua sets a handler they go to
    /// it, the ones kept before first.
    /// </summary>
    public class ClientErrorManager
    {
        private static ClientErrorManager m_instance;

        private List<string[]> m_listLog = new List<string[]>();
        private Action<string, string, string> m_handLogFunc;

        public static ClientErrorManager Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new ClientErrorManager();
                }
                return m_instance;
            }
        }

        public void AddClientErrorLog(string condition, string stackTrace, string type)
        {
            if (m_handLogFunc != null)
            {
                m_handLogFunc(condition, stackTrace, type);
            }
            else
            {
                m_listLog.Add(new string[] { condition, stackTrace, type });
            }
        }

        public void SetHandLogFunc(Action<string, string, string> func)
        {
            m_handLogFunc = func;
            if (m_handLogFunc != null)
            {
                for (int i = 0; i < m_listLog.Count; i++)
                {
                    m_handLogFunc(m_listLog[i][0], m_listLog[i][1], m_listLog[i][2]);
                }
                m_listLog.Clear();
            }
        }
    }
}
