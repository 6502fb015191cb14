/*
 * Stores callbacks by event name, each with a context string and an argument object, and calls
 * them in registration order when ToNotify fires that name. A callback can be registered only once
 * per event name, and removal matches on the delegate.
 */
using System;
using System.Collections.Generic;

namespace Game.Brivotra
{
    public class NxEvent
    {
        /// <summary>
        /// Callbacks get the event name, then the context and args stored when they were added.
        /// </summary>
        public delegate void NxOnEvent(string strEvent, string strContext, object args);
        
        public struct EventElemnt
        {
            public NxOnEvent cbEvent;
            public string strContext;
            public object objArgs;
            public EventElemnt(NxOnEvent cbFun, string context, object obj)
            {
                cbEvent = cbFun;
                strContext = context;
                objArgs = obj;
            }
        }

        /// <summary>
        /// One list per event name; lists are created on the first AddNotify and removed only by
        /// RemoveNotifys.
        /// </summary>
        private Dictionary<string, List<EventElemnt>> m_listMsgEvent = new Dictionary<string, List<EventElemnt>>();

        public NxEvent()
        {

        }

        /// <summary>
        /// The index follows the current callback's new position, or is shifted by the change in list
        /// length if it removed itself, so a callback can add or remove
        /// callbacks mid-dispatch. Example: if a callback removes itself, len 3 becomes 2, i += 0
        /// and the next one moves into slot i.
        /// </summary>
        public void ToNotify(string strEvent)
        {
            if (m_listMsgEvent.ContainsKey(strEvent))
            {
                // The loop keeps this list reference, so a RemoveNotifys call from a callback does
                // not stop callbacks still ahead in it.
                List<EventElemnt> list = m_listMsgEvent[strEvent];
                int i = 0;
                int len;
                while(i < list.Count)
                {
                    len = list.Count;
                    NxOnEvent cur = list[i].cbEvent;
                    list[i].cbEvent(strEvent, list[i].strContext, list[i].objArgs);
                    // Delegate equality lets this lookup find the same callback again; AddNotify's
                    // duplicate check keeps the match unique.
                    int j = list.FindIndex(e => e.cbEvent == cur);
                    i = j >= 0 ? j + 1 : i + 1 + list.Count - len;
                }
            }
        }

        /// <summary>
        /// Returns false and keeps the first registration, with its context and args, when the
        /// delegate is already present for strEvent.
        /// </summary>
        public bool AddNotify(string strEvent, NxOnEvent onEvent, string strContext = null, object args = null)
        {
            if (!m_listMsgEvent.ContainsKey(strEvent))
            {
                m_listMsgEvent.Add(strEvent, new List<EventElemnt>());
            }
            else
            {
                List<EventElemnt> list = m_listMsgEvent[strEvent];
                for(int i = 0; i < list.Count;++i)
                {
                    if (onEvent == list[i].cbEvent)
                    {
                        return false;
                    }
                }
            }
            m_listMsgEvent[strEvent].Add(new EventElemnt(onEvent,strContext, args));
            return true;
        }

        /// <summary>
        /// Removes the first match, which is the only one given AddNotify's duplicate check.
        /// </summary>
        public void RemoveNotify(string strEvent, NxOnEvent onEvent)
        {
            if (m_listMsgEvent.ContainsKey(strEvent))
            {
                List<EventElemnt> list = m_listMsgEvent[strEvent];
                for(int i = 0; i < list.Count;++i)
                {
                    if(list[i].cbEvent == onEvent)
                    {
                        list.RemoveAt(i);
                        break;
                    }
                }
            }
        }

        public void RemoveNotifys()
        {
            m_listMsgEvent.Clear();
        }
    }
}
