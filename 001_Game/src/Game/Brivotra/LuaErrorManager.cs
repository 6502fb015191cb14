using System;

namespace Game.Brivotra
{
    /// <summary>
    /// Collects Lua error logs; once a handler is set they go to it, the ones kept before first.
    /// </summary>
    public class LuaErrorManager
    {
        private static LuaErrorManager m_instance;

        private HeldLog<string> m_log = new HeldLog<string>();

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
            m_log.Add(log);
        }

        public void SetHandLogFunc(Action<string> func)
        {
            m_log.SetHandLogFunc(func);
        }
    }
}
