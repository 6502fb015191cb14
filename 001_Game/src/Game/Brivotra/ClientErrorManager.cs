using System;

namespace Game.Brivotra
{
    /// <summary>
    /// Collects client (C#) error logs from ClientErrorHandle; once Lua sets a handler they go to
    /// it, the ones kept before first.
    /// </summary>
    public class ClientErrorManager
    {
        private static ClientErrorManager m_instance;

        private HeldLog<string[]> m_log = new HeldLog<string[]>();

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
            m_log.Add(new string[] { condition, stackTrace, type });
        }

        public void SetHandLogFunc(Action<string, string, string> func)
        {
            m_log.SetHandLogFunc(func == null ? (Action<string[]>)null : log => func(log[0], log[1], log[2]));
        }
    }
}
