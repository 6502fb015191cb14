/*
 * Wraps a native sprite for Lua. It forwards position, heading and physical properties to the
 * NxSpriteObj, sends option, query and action calls to three singleton dispatchers, and relays
 * engine events to Lua callbacks. Lua subscribes through AddEvent, which keeps one list of
 * functions per LuaSpriteEventEum value. Init must run after construction to hook, by group tag,
 * the sprite's state logics and its intViewShowState data. State changes arrive in
 * OnObjStateChange and data changes in OnReplaceData; both call each subscribed function with the
 * event's integer code first, and OnRemoveSpriteObj undoes the hooks.
 */
using System.Collections.Generic;
using UnityEngine;
using Game.Brivotra;
using LuaInterface;

namespace Game.Brivotra
{
    public class LuaSpriteObj : LuaSpriteDataObj, INxObjStateEvent
    {
        protected NxSpriteObj m_spriteObj;
        protected LuaSpriteSetOption m_setOption;

        /// <summary>
        /// One callback list per event. A list is created on the first AddEvent for its event and
        /// is never removed, even when it becomes empty.
        /// </summary>
        private Dictionary<LuaSpriteEventEum, List<LuaFunction>> m_eventDic;
        /// <summary>
        /// Maps a state logic's intLogicName to the Lua event it raises; a logic whose name is not
        /// in this map raises no Lua event.
        /// </summary>
        private Dictionary<int, LuaSpriteEventEum> m_stateEvent;

        public LuaSpriteObj(NxSpriteObj spriteObj)
        {
            m_eventDic = new Dictionary<LuaSpriteEventEum, List<LuaFunction>>();

            Dictionary<int, LuaSpriteEventEum> eventConvertor = new Dictionary<int, LuaSpriteEventEum>();
            eventConvertor.Add(1, LuaSpriteEventEum.AppearState);

            eventConvertor.Add(0, LuaSpriteEventEum.MoveState);
            eventConvertor.Add(9, LuaSpriteEventEum.RobotState);
            eventConvertor.Add(7, LuaSpriteEventEum.InvolveState);
            m_stateEvent = eventConvertor;

            m_spriteObj = spriteObj;
        }

        /// <summary>
        /// The constructor does not call this, so a newly built wrapper receives no engine events
        /// until Init runs.
        /// </summary>
        [NoToLua]
        public void Init()
        {
            Registers();
        }

        private void Registers()
        {
            // Only group tag 1 subscribes to the move, appear, robot and involve logics, calling
            // RegisterEvent directly on each, so a tag-1 sprite must own all four. Every tag,
            // including unlisted ones through default, registers intViewShowState with bScan true.
            // That fires OnViewShowState at once when the value is non-empty. A second Init adds
            // no second data subscription, because RegisterData refuses duplicates.
            switch(m_spriteObj.strGroupTag)
            {
                case 1:
                {
                    m_spriteObj.logic<SpriteMoveLogic>(LogicGroup.Move).RegisterEvent(this);
                    m_spriteObj.logic<SpriteAppearLogic>(LogicGroup.Appear).RegisterEvent(this);
                    m_spriteObj.logic<PlayerRobotLogic>(LogicGroup.Robot).RegisterEvent(this);
                    m_spriteObj.logic<SpriteInvolveLogic>(LogicGroup.Involve).RegisterEvent(this);

                    this.RegisterData(m_spriteObj.nxData, "intViewShowState", string.Empty, null, true, false);
                    break;
                }
                case 2:
                {
                    this.RegisterData(m_spriteObj.nxData, "intViewShowState", string.Empty, null, true, false);
                    break;
                }
                case 5:
                {
                    this.RegisterData(m_spriteObj.nxData, "intViewShowState", string.Empty, null, true, false);
                    break;
                }
                case 3:
                {
                    this.RegisterData(m_spriteObj.nxData, "intViewShowState", string.Empty, null, true, false);
                    break;
                }
                case 6:
                {
                    this.RegisterData(m_spriteObj.nxData, "intViewShowState", string.Empty, null, true, false);
                    break;
                }
                case 7:
                {
                    this.RegisterData(m_spriteObj.nxData, "intViewShowState", string.Empty, null, true, false);
                    break;
                }
                default:
                {
                    this.RegisterData(m_spriteObj.nxData, "intViewShowState", string.Empty, null, true, false);
                    break;
                }
            }
        }

        /// <summary>
        /// Mirrors Registers tag by tag. If strGroupTag changes between Init and removal, the tag-1
        /// logic subscriptions are either left in place or removed without having been added.
        /// </summary>
        private void UnRegisters()
        {
            switch (m_spriteObj.strGroupTag)
            {
                case 1:
                {
                    m_spriteObj.logic<SpriteMoveLogic>(LogicGroup.Move).RemoveEvent(this);
                    m_spriteObj.logic<SpriteAppearLogic>(LogicGroup.Appear).RemoveEvent(this);
                    m_spriteObj.logic<PlayerRobotLogic>(LogicGroup.Robot).RemoveEvent(this);
                    m_spriteObj.logic<SpriteInvolveLogic>(LogicGroup.Involve).RemoveEvent(this);

                    this.UnRegisterData(m_spriteObj.nxData, "intViewShowState");
                    break;
                }
                case 2:
                {
                    this.UnRegisterData(m_spriteObj.nxData, "intViewShowState");
                    break;
                }
                case 5:
                {
                    this.UnRegisterData(m_spriteObj.nxData, "intViewShowState");
                    break;
                }
                case 3:
                {
                    this.UnRegisterData(m_spriteObj.nxData, "intViewShowState");
                    break;
                }
                case 6:
                {
                    this.UnRegisterData(m_spriteObj.nxData, "intViewShowState");
                    break;
                }
                case 7:
                {
                    this.UnRegisterData(m_spriteObj.nxData, "intViewShowState");
                    break;
                }
                default:
                {
                    this.UnRegisterData(m_spriteObj.nxData, "intViewShowState");
                    break;
                }
            }
        }

        #region INxObjStateEvent

        /// <summary>
        /// Looks up the Lua event for the logic that changed and calls each subscriber with (event
        /// code, fromState, toState); curTime is not passed on. For example, a logic with
        /// intLogicName 0 going from state 2 to 5 calls each MoveState function with (MoveState, 2,
        /// 5).
        /// </summary>
        [NoToLua]
        public void OnObjStateChange(SpriteStateLogic logic, float curTime, int fromState, int toState)
        {
            if (m_stateEvent.ContainsKey(logic.intLogicName))
            {
                LuaSpriteEventEum eventEnum = m_stateEvent[logic.intLogicName];
                if (m_eventDic.ContainsKey(eventEnum))
                {
                    List<LuaFunction> listFunc = m_eventDic[eventEnum];
                    for (int i = 0; i < listFunc.Count; i++)
                    {
                        listFunc[i].Call((int)eventEnum, fromState, toState);
                    }
                }
            }
        }

        #endregion


        protected override void OnDataNotify(NxData data, string strEvent, string strContext, object args)
        {
        }
        
        /// <summary>
        /// Reacts only to the sprite's own data and only to intViewShowState. The value is read
        /// again from nxData with 0 as the fallback, rather than taken from toValue.
        /// </summary>
        protected override void OnReplaceData(NxData data, string strKey, object fromValue, object toValue, string strContext, object args)
        {
            if (data == m_spriteObj.nxData)
            {
                switch (strKey)
                {
                    case "intViewShowState":
                    {
                        int viewShowState = m_spriteObj.nxData.Get<int>("intViewShowState", 0);
                        OnViewShowState(viewShowState);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Each callback receives (ShowViewState code, current value); nothing happens when no
        /// function is subscribed.
        /// </summary>
        private void OnViewShowState(int viewShowState)
        {
            if (m_eventDic.ContainsKey(LuaSpriteEventEum.ShowViewState))
            {
                List<LuaFunction> listFunc = m_eventDic[LuaSpriteEventEum.ShowViewState];
                for (int i = 0; i < listFunc.Count; i++)
                {
                    listFunc[i].Call((int)LuaSpriteEventEum.ShowViewState, viewShowState);
                }
            }
        }

        #region Property

        public int uid { get { return m_spriteObj.UID; } }

        public bool valid { get { return m_spriteObj.valid; } }

        /// <summary>
        /// These properties pass straight through to the sprite and add no checks or events of
        /// their own.
        /// </summary>
        public Vector2 position { 
            get { return m_spriteObj.position; }
            set { m_spriteObj.position = value; }
        }

        public Vector2 header
        {
            get { return m_spriteObj.header; }
            set { m_spriteObj.header = value; }
        }

        public float altitude
        {
            get { return m_spriteObj.altitude; }
            set { m_spriteObj.altitude = value; }
        }

        public int intBlock
        {
            get { return m_spriteObj.intBlock; }
        }

        public int strGroupTag
        {
            get { return m_spriteObj.strGroupTag; }
            set { m_spriteObj.strGroupTag = value; }
        }

        public int strGroupCamp
        {
            get { return m_spriteObj.strGroupCamp; }
            set { m_spriteObj.strGroupCamp = value; }
        }

        public float roof
        {
            get { return m_spriteObj.roof; }
            set { m_spriteObj.roof = value; }
        }

        public float fltRadius
        {
            get { return m_spriteObj.fltRadius; }
            set { m_spriteObj.fltRadius = value; }
        }

        public float fltWeight
        {
            get { return m_spriteObj.fltWeight; }
            set { m_spriteObj.fltWeight = value; }
        }

        #endregion

        #region function

        [NoToLua]
        public NxSpriteObj GetSpriteObj()
        {
            return m_spriteObj;
        }

        public void SetPosition(float x, float y)
        {
            m_spriteObj.position = new Vector2(x, y);
        }

        public void SetHeader(float x, float y)
        {
            m_spriteObj.header = new Vector2(x, y);
        }

        /// <summary>
        /// These three calls forward to the shared dispatch singletons, whose key ranges and
        /// empty-slot rules apply. For example, GetOption on an unfilled key returns null.
        /// </summary>
        public void SetOption(int key, params object[] args)
        {
            LuaSpriteSetOption.Instance.Set(m_spriteObj, key, args);
        }

        public object GetOption(int key, params object[] args)
        {
            return LuaSpriteGetOption.Instance.Get(m_spriteObj, key, args);
        }

        public object DoAction(int key, params object[] args)
        {
            return LuaSpriteAction.Instance.DoAction(m_spriteObj, key, args);
        }

        [NoToLua]
        public void RemoveSpriteObjFromeScene()
        {
            // Asks the object manager to remove the sprite. The Lua hooks are undone separately,
            // in OnRemoveSpriteObj.
            NxObjectManager.Instance.RemoveNxObject(m_spriteObj, 0);
        }

        [NoToLua]
        public void OnRemoveSpriteObj()
        {
            UnRegisters();
        }

        [NoToLua]
        public bool IsEqualSpriteObj(NxSpriteObj spriteObj)
        {
            return m_spriteObj == spriteObj;
        }

        /// <summary>
        /// The same function can be added more than once, and is then called once per entry.
        /// </summary>
        public void AddEvent(int intEvent, LuaFunction fun)
        {
			LuaSpriteEventEum eventEnum = (LuaSpriteEventEum)intEvent;
			if (!m_eventDic.ContainsKey(eventEnum))
			{
				List<LuaFunction> listEvent = new List<LuaFunction>();
				listEvent.Add(fun);
				m_eventDic.Add(eventEnum, listEvent);
			}
			else
			{
				List<LuaFunction> listEvent = m_eventDic[eventEnum];
				listEvent.Add(fun);
			}
        }

        /// <summary>
        /// Matches with ==, removes only the first matching entry, and keeps the list in the
        /// dictionary even when it becomes empty.
        /// </summary>
        public void RemoveEvent(int intEvent, LuaFunction func)
        {
            LuaSpriteEventEum eventEnum = (LuaSpriteEventEum)intEvent;
            if (m_eventDic.ContainsKey(eventEnum))
            {
                List<LuaFunction> listEvent = m_eventDic[eventEnum];
                int count = listEvent.Count;
                for (int i = 0; i < count; i++)
                {
                    if (listEvent[i] == func)
                    {
                        listEvent.RemoveAt(i);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Prepends the event's integer code to args and passes the array as the call's arguments.
        /// For example, NotifyEvent(e, 3, "a") calls each function with ((int)e, 3, "a"). The array
        /// is built even when no function listens.
        /// </summary>
        [NoToLua]
        public void NotifyEvent(LuaSpriteEventEum Event, params object[] args)
        {
            LuaSpriteEventEum eventEnum = Event;
            int tmpIntEvent = (int)Event;
            int argsLen = args.Length;
            object[] Args = new object[argsLen + 1];
            Args[0] = tmpIntEvent;
            for (int i = 0; i < argsLen; i++)
            {
                Args[i + 1] = args[i];
            }
            if (m_eventDic.ContainsKey(eventEnum))
            {
                List<LuaFunction> listEvent = m_eventDic[eventEnum];
                for (int i = 0; i < listEvent.Count; i++)
                {
                    listEvent[i].Call(Args);
                }
            }
        }

        #endregion

        /// <summary>
        /// Places the sprite on the map at the given position, heading and altitude and returns
        /// AddSpiritObj's result; it does not call Init.
        /// </summary>
        [NoToLua]
        public bool EnterScene(NxMapObj mapObj, Vector2 position, Vector2 header, float altitude)
        {
            bool bResult = false;

            bResult = mapObj.AddSpiritObj(m_spriteObj, position, header, altitude, null);

            return bResult;
        }
    }
}
