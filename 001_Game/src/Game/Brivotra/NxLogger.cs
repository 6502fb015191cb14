/*
 * Keeps an in-game log console: the static Log and LogError append entries to a list shared by
 * every instance, and OnGUI draws the list in a scrollable 600×400 box with buttons to toggle the
 * "UI Root" object and to clear the log. Adding entries needs no instance, but showing them
 * requires one attached to an active object.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Game.Brivotra
{
    public class NxLogger : MonoBehaviour
    {
        /// <summary>
        /// Entries are dropped only when Count is above this before an add, so the list settles at
        /// 257 entries: one removed, one added.
        /// </summary>
        const int MAX_LOG_LENGTH = 256;

        private class LogData
        {
            /// <summary>
            /// 1 marks a normal entry; any other value is drawn as an error.
            /// </summary>
            public int type;
            public string msg;
        }

        /// <summary>
        /// Static, so entries from every caller, and the Clear button, affect all NxLogger
        /// instances alike.
        /// </summary>
        private static List<LogData> m_log_list = new List<LogData>();

        Vector2 scrollBar;

        GameObject UIRoot;

        public static void Log(string msg)
        {
            LogData logData = new LogData();
            logData.type = 1;
            logData.msg = msg;

            if (m_log_list.Count > MAX_LOG_LENGTH)
            {
                // Removes the oldest entry first, keeping the newest lines.
                m_log_list.RemoveAt(0);
            }
            m_log_list.Add(logData);
        }

        public static void LogError(string msg)
        {
            LogData logData = new LogData();
            logData.type = 2;
            logData.msg = msg;

            if (m_log_list.Count > MAX_LOG_LENGTH)
            {
                m_log_list.RemoveAt(0);
            }
            m_log_list.Add(logData);
        }

        void Start ()
        {
            // Looked up once by name; if no object is called "UI Root" the toggle button does
            // nothing.
            UIRoot = GameObject.Find("UI Root");
        }

        private void OnGUI()
        {
            GUILayout.BeginArea(new Rect(10, 10, 600, 400));
            {
                GUILayout.BeginVertical();

                // The scroll position is stored back into the field each frame so the view keeps
                // its place between OnGUI calls.
                scrollBar = GUILayout.BeginScrollView(scrollBar);
                {
                    for (int i = 0; i < m_log_list.Count; ++i)
                    {
                        LogData data = m_log_list[i];
                        // A fresh style is built for every entry on every OnGUI pass, with
                        // 22-point text, green for type 1 and red otherwise.
                        GUIStyle labelStyle = new GUIStyle();
                        labelStyle.fontSize = 22;
                        if (data.type == 1)
                        {
                            labelStyle.normal.textColor = Color.green;
                        }
                        else
                        {
                            labelStyle.normal.textColor = Color.red;
                        }
                        GUILayout.Label(data.msg, labelStyle);
                    }
                }
                GUILayout.EndScrollView();

                if(GUILayout.Button("Show/Hide UI"))
                {
                    if(null != UIRoot)
                    {
                        bool isActive = UIRoot.activeSelf;
                        // Flips the object's own active flag, hiding or showing that UI tree.
                        UIRoot.SetActive(!isActive);
                    }
                }

                if (GUILayout.Button("Clear"))
                {
                    m_log_list.Clear();
                }


                GUILayout.EndVertical();
            }
            GUILayout.EndArea();
        }
    }
}
