/*
 * Passes the engine's error and exception logs on to a single handler, through one lazily created
 * instance. Logs go to the handler only while OnLog is subscribed and a handler is set, and are
 * dropped otherwise.
 */
using System;
using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// Lua-facing hook on the engine's log: between Register and UnRegister, errors and exceptions
    /// go to the handler as (condition, stackTrace, type).
    /// </summary>
    public class AndroidClientErrorManager
    {
        private static AndroidClientErrorManager m_instance;

        private Action<string, string, string> m_handLogFunc;

        public static AndroidClientErrorManager Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new AndroidClientErrorManager();
                }
                return m_instance;
            }
        }

        public void Register()
        {
            // Removing first means a second Register call does not subscribe OnLog twice, which
            // would send every log to the handler twice.
            Application.logMessageReceived -= OnLog;
            Application.logMessageReceived += OnLog;
        }

        public void UnRegister()
        {
            Application.logMessageReceived -= OnLog;
        }

        public void SetHandLogFunc(Action<string, string, string> func)
        {
            m_handLogFunc = func;
        }

        private void OnLog(string condition, string stackTrace, LogType type)
        {
            // Warnings, asserts and plain logs are skipped. With no handler set, a log is lost,
            // not kept for later as HeldLog does.
            if (m_handLogFunc != null && (type == LogType.Error || type == LogType.Exception))
            {
                // The type is passed as its enum name, for example "Error" or "Exception".
                m_handLogFunc(condition, stackTrace, type.ToString());
            }
        }
    }
}
