/*
 * Keeps C# companion objects for dynamic menu-activity entries whose behaviour lives in Lua
 * tables. GetActivityData asks the Lua function GetMenuDynData for a table by key, creates and
 * caches a MenuDynActivityData the first time a table comes back, and links the two both ways: the
 * data holds the table, and the table's "csData" field holds the data. The SetTime overloads and
 * the red-dot setter forward to the table's Lua methods, and intTime reads the table's "fltTime".
 * The visible-type and state classes are plain integer constant sets.
 */
using LuaInterface;
using PureMVC.Patterns;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Game.Brivotra
{
    public class MenuDynItemVisibleType
    {
        public const int Normal = 0;
        public const int Open = 1;
        public const int Close = 2;
    }
    public class MenuDynItemState
    {
        public const int Normal = 0;
        public const int Prepare = 1;
        public const int Lottery = 2;
        public const int HideTxt = 3;
    }

    public class MenuDynActivityData
    {
        /// <summary>
        /// Written only by the intTime setter and Reset; the intTime getter reads the Lua table
        /// instead, so this field and the reported time can differ.
        /// </summary>
        private int m_intTime = -1;
        public bool bRemoveAfterTimeEnd = true;
        public bool bAutoTime = false;
        public bool bShowEffect = true;
        private bool m_bShowTxt = true;
        private int m_intRedDotCount = 0;
        public Action onClick;
        public int wordState = 0;
        public LuaTable luaTable = null;
        /// <summary>
        /// Becomes true when intTime is set above zero, and false when it is set to zero or below.
        /// </summary>
        private bool m_bActivityActive = false;
        private int m_visibleType = MenuDynItemVisibleType.Normal;

        /// <summary>
        /// Restores flags, counters and visible type to defaults so a cached instance can be
        /// reused; m_intTime becomes 0 here although it starts at -1, and onClick, luaTable,
        /// bRemoveAfterTimeEnd and m_bShowTxt keep their values.
        /// </summary>
        [NoToLua]
        public void Reset()
        {
            bAutoTime = false;
            bShowEffect = true;
            m_intTime = 0;
            m_intRedDotCount = 0;
            m_visibleType = MenuDynItemVisibleType.Normal;
            m_bActivityActive = false;
        }

        public void SetTime(int intTime)
        {
            // The table is pushed first as the Lua method's self argument, then the time; luaTable
            // must already be set by GetActivityData, and Begin, Push, PCall and End must run in
            // this order.
            LuaFunction fun = luaTable.GetLuaFunction("SetTime");
            fun.BeginPCall();
            fun.Push(luaTable);
            fun.Push(intTime);
            fun.PCall();
            fun.EndPCall();
            fun = null;
        }

        /// <summary>
        /// Same call as the one-argument overload, with wordState passed as the third Lua argument.
        /// </summary>
        public void SetTime(int intTime, int wordState)
        {
            LuaFunction fun = luaTable.GetLuaFunction("SetTime");
            fun.BeginPCall();
            fun.Push(luaTable);
            fun.Push(intTime);
            fun.Push(wordState);
            fun.PCall();
            fun.EndPCall();
            fun = null;
        }

        /// <summary>
        /// Pushes 0 into the wordState slot so the removal flag arrives as the fourth Lua argument,
        /// matching the argument order of the other overloads.
        /// </summary>
        public void SetTime(int intTime, bool bRemoveAfterTimeEnd)
        {
            LuaFunction fun = luaTable.GetLuaFunction("SetTime");
            fun.BeginPCall();
            fun.Push(luaTable);
            fun.Push(intTime);
            fun.Push(0);
            fun.Push(bRemoveAfterTimeEnd);
            fun.PCall();
            fun.EndPCall();
            fun = null;
        }

        public void TriggerClick()
        {
            if (null != onClick)
            {
                onClick();
            }
        }

        public int intTime
        {
            // Lua numbers arrive boxed as double, so the value is unboxed as double and then
            // truncated, e.g. 12.7 becomes 12; unboxing straight to int would throw
            // InvalidCastException.
            get { return (int)(double)luaTable["fltTime"]; }
            set
            {
                // Negative values clamp to 0; zero also turns auto time off and marks the activity
                // inactive, and any value above zero marks it active.
                m_intTime = value >= 0 ? value : 0;
                if (m_intTime == 0)
                {
                    bAutoTime = false;
                    if(m_bActivityActive)
                    {
                        m_bActivityActive = false;
                    }
                }

                else
                {
                    if(!m_bActivityActive)
                    {
                        m_bActivityActive = true;
                    }
                }
            }
        }


        public int intRedDotCount
        {
            get { return m_intRedDotCount; }
            set
            {
                // Calls Lua's SetRedDot only when the count changes, so assigning the same count
                // again makes no Lua call.
                if (m_intRedDotCount != value)
                {
                    m_intRedDotCount = value;
                    LuaFunction fun = luaTable.GetLuaFunction("SetRedDot");
                    fun.BeginPCall();
                    fun.Push(luaTable);
                    fun.Push(value);
                    fun.PCall();
                    fun.EndPCall();
                    fun = null;
                }

            }
        }

        public int visibleType
        {
            get { return m_visibleType; }
            set
            {
                if (m_visibleType != value)
                {
                    m_visibleType = value;
                }
            }
        }
    }

    public class MenuDynActivityManager
    {
        private List<MenuDynActivityData> m_listActivityData = new List<MenuDynActivityData>();

        private static MenuDynActivityManager m_instance = null;

        public static MenuDynActivityManager Instance
        {
            get
            {
                if (null == m_instance)
                {
                    m_instance = new MenuDynActivityManager();
                }

                return m_instance;
            }
        }

        private Dictionary<string, MenuDynActivityData> m_dicActiveData = new Dictionary<string, MenuDynActivityData>();
        public List<MenuDynActivityData> listActivityData { get { return m_listActivityData; } }

        public void Init()
        {
        }



        public MenuDynActivityData GetActivityData(string strKey)
        {
            MenuDynActivityData data = null;
            // A cached instance found here still has its Lua table refreshed below when Lua
            // returns one.
            if (m_dicActiveData.ContainsKey(strKey))
            {
                data = m_dicActiveData[strKey];
            }

            if(null != LuaManager.Instance)
            {
                object[] objs = LuaManager.Instance.CallFunction("GetMenuDynData", strKey);
                // Needs exactly one non-null return value; otherwise a cached instance comes back
                // unchanged, or null if the key was never cached.
                if (objs.Length == 1 && objs[0]!=null)
                {
                    if(data == null)
                    {
                        data = new MenuDynActivityData();
                        m_dicActiveData.Add(strKey, data);
                    }
                    // The table is replaced on every successful call, and the csData
                    // back-reference lets Lua code reach this C# object.
                    data.luaTable = objs[0] as LuaTable;
                    data.luaTable["csData"] = data;
                }
            }

            return data;
        }
    }

}
