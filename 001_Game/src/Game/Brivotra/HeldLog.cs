using System;
using System.Collections.Generic;

namespace Game.Brivotra
{
    /// <summary>
    /// Logs kept until a handler is set; then they go to it, the ones kept before first.
    /// </summary>
    public class HeldLog<T>
    {
        private List<T> m_listLog = new List<T>();
        private Action<T> m_handLogFunc;

        public void Add(T log)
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

        public void SetHandLogFunc(Action<T> func)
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
