/*
 * Base game object that bundles three things, each kept in its own structure. Drivers sit in an
 * 11-slot array keyed by DriverGroup. Logic components sit in a 21-slot array keyed by
 * intLogicName, mirrored by a list that fixes the run order. Named timers run on the object's own
 * clock. NxObjectManager calls Create, then Process and Render each frame with the tick scaled by
 * speed, and Destroy ends drivers and logics, drops timers and frees the id. An object starts
 * paused and is skipped by the manager until StartLogic or Resume. Timer changes are queued and
 * applied at the start of the next UpdateTimer.
 */
namespace Game.Brivotra
{
    using LuaInterface;
    using System.Collections.Generic;

    /// <summary>
    /// 基本对象
    /// 拥有几个功能组件
    /// Driver组件
    /// BasicObjLogic逻辑
    /// </summary>
    public class NxObj
    {
        /// <summary>
        /// 速率比率,基础的 时间比率
        /// </summary>
        protected float m_fltRate = 1.0f;
        /// <summary>
        /// 执行中的逻辑对象
        /// </summary>
        protected List<ObjLogicElment> m_listObjLogics = new List<ObjLogicElment>();
        /// <summary>
        /// 逻辑索引数组
        /// </summary>
        protected ObjLogicElment[] m_arrObjLogics = new ObjLogicElment[21];
        /// <summary>
        /// 唯一id
        /// </summary>
        protected int m_uid;
        /// <summary>
        /// 可用性
        /// </summary>
        protected bool m_valid;
        /// <summary>
        /// 基础数据
        /// </summary>
        protected NxObjectVO m_baseVO;
        /// <summary>
        /// 创建状态
        /// </summary>
        int m_intState;
        /// <summary>
        /// 数据配置
        /// </summary>
        protected NxData m_nxData;
        /// <summary>
        /// 是否暂停
        /// </summary>
        protected bool m_bPause = true;
        /// <summary>
        /// Driver数组
        /// </summary>
        protected BasicObjDriver[] m_listObjDriver = new BasicObjDriver[11];
        //计在秒
        private float m_curTime;
        /// <summary>
        /// Shared RequestCommand; RequestLogic hands it this object together with the wrapped
        /// arguments.
        /// </summary>
        private RequestCommand m_command = RequestCommand.Instance;
        /// <summary>
        /// 内置定时器列表
        /// </summary>
        private List<TimerNode> m_listTimerNode = new List<TimerNode>();
        /// <summary>
        /// 内置定时器添加列表
        /// </summary>
        private List<TimerNode> m_listTimerTagToAdd = new List<TimerNode>();
        /// <summary>
        /// 内置定时器删除列表
        /// </summary>
		private List<string> m_listTimerTagToDelete = new List<string>();
		/// <summary>
		/// 构造方法
		/// </summary>
		/// <param name="id"></param>
		public NxObj(int id)
        {
            // Only the id is stored. Data comes from Create, components from AddDriver and
            // AddObjLogic, and the object stays paused until StartLogic or Resume.
            m_uid = id;
        }
        /// <summary>
        /// 内置定时器节点
        /// </summary>
        class TimerNode
        {
            /// <summary>
            /// The lookup key for every timer query. SetTimer keeps tags unique across the add
            /// queue and the live timers that are not queued for deletion.
            /// </summary>
            public string strTimeTag;
            /// <summary>
            /// Time of the last firing on the object's own m_curTime clock. The next firing is due
            /// at fltStartTime + fltStepTime.
            /// </summary>
            public float fltStartTime;
            public float fltStepTime;
            /// <summary>
            /// Remaining firings. It is decremented before the callback runs and keeps going below
            /// zero for repeating timers.
            /// </summary>
            public int intCount;
            /// <summary>
            /// True when SetTimer received a count of 0, meaning the timer never queues its own
            /// removal.
            /// </summary>
            public bool bforRepeat;
            public cbOnObjTimer cbTimer;
        }
        /// <summary>
        /// 指定对象的唯一id是否与当前对象的唯一id相同
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        [NoToLua]
        public override bool Equals(object obj)
        {
            // Equality is by UID alone, through a direct cast, so a non-NxObj argument throws. The
            // List Contains and Remove calls in NxObjectManager match objects this way.
            return ((NxObj)obj).UID == this.UID;
        }
        /// <summary>
        /// 创建对象
        /// </summary>
        /// <param name="vo"></param>
        [NoToLua]
        public virtual void Create(NxObjectVO vo)
        {
            // m_intState is 1 after Create and 2 after Destroy. Create can run again on a live
            // object (NxObjectManager does this); it replaces the VO and data but keeps the
            // drivers, logics and timers.
            m_intState = 1;
            m_valid = true;
            m_baseVO = vo;
            m_nxData = vo.nxData;
        }
        /// <summary>
        /// 暂停逻辑
        /// </summary>
        public virtual void Pause()
        {
            // The flag makes NxObjectManager skip this object's Process and Render, and every
            // logic then gets OnPause. Per-logic bPause flags are left as they are.
            m_bPause = true;
            PauseLogic();
        }
        /// <summary>
        /// 恢复逻辑
        /// </summary>
        public virtual void Resume()
        {
            // Clears the object flag and calls OnResume on every logic. A logic paused by key
            // keeps its bPause, so it stays skipped even though it received OnResume.
            m_bPause = false;
            ResumeLogic();
        }
        /// <summary>
        /// 是否中断
        /// </summary>
        /// <returns></returns>
        public virtual bool isPause()
        {
            return m_bPause;
        }
        /// <summary>
        /// 逻辑速率处理
        /// </summary>
        /// <param name="fltRate"></param>
        public virtual void OnSpeed(float fltRate)
        {
            // Passes the rate to each logic's OnSpeed only. m_fltRate, which scales the tick in
            // Process and Render, is not changed here.
            SpeedLogic(fltRate);
        }
        /// <summary>
        /// 可用性
        /// </summary>
        public bool valid
        {
            get { return m_valid; }
        }
        /// <summary>
        /// 时间比率
        /// </summary>
        public float speed
        {
            get
            {
                return m_fltRate;
            }
            set
            {
                // Takes effect from the next Process or Render call, scaling the tick passed to
                // timers and logics.
                if (value != m_fltRate)
                {
                    m_fltRate = value;
                }
            }
        }
        /// <summary>
        /// 销毁对象
        /// </summary>
        /// <param name="time"></param>
        [NoToLua]
        public virtual void Destroy(float time = 0)
        {
            // The object is marked invalid first, so the manager's valid check skips it. Every
            // driver and logic then gets OnEnd, and pending and live timers are dropped without
            // callbacks. Finally the id goes to NxObjIDGenerator.freeId.
            m_intState = 2;
            m_valid = false;
            RemoveAllDriver();
            RemoveObjLogics();
            RemoveAllTimer();
            NxObjIDGenerator.freeId(m_uid);
        }
        /// <summary>
        /// 逻辑处理
        /// </summary>
        /// <param name="curTime"></param>
        /// <param name="tick"></param>
        [NoToLua]
        public virtual void Process(float curTime, float tick)
        {
            // Timers run before logics, and both receive the scaled tick. For example, speed 0.5
            // with tick 0.02 passes 0.01 to each. curTime itself is not scaled.
            UpdateTimer(curTime, tick * m_fltRate);
            LogicProcess(curTime, tick * m_fltRate);
        }
        /// <summary>
        /// 更新处理
        /// </summary>
        /// <param name="curTime"></param>
        /// <param name="tick"></param>
        [NoToLua]
        public virtual void Render(float curTime, float tick)
        {
            // Render scales the tick the same way Process does, so OnRender gets 0.01 in the same
            // example.
            LogicRender(curTime, tick * m_fltRate);
        }
        /// <summary>
        /// 唯一id
        /// </summary>
        public int UID
        {
            get
            {
                return this.m_uid;
            }
            set
            {
                this.m_uid = value;
            }
        }
        /// <summary>
        /// 基础数据
        /// </summary>
        public NxData nxData
        {
            set
            {
                m_nxData = value;
            }
            get
            {
                return m_nxData;
            }
        }
        /// <summary>
        /// 基础数据名称
        /// </summary>
        public string nxDataName
        {
            get
            {
                // Null-safe: with no data assigned, the name is null.
                return m_nxData == null ? null : m_nxData.name;
            }
        }
		/// <summary>
		/// 如果没有Driver直接返回false
		/// </summary>
		/// <param name="intKey">DriverGroup中声明的name</param>
		/// <param name="intCmd">该Driver对应的逻辑命令</param>
		/// <param name="args"></param>
		/// <returns></returns>
		public virtual bool Request(int intKey, int intCmd, params object[] args)
        {
            // intKey must be 0 to 10; other values throw on the array index instead of returning
            // false. True only means a driver occupies the slot; the command's outcome is not
            // reported.
            if (this.m_listObjDriver[intKey] != null)
            {
                this.m_listObjDriver[intKey].Request(intCmd, args);
                return true;
            }
            return false;
        }
        /// <summary>
        /// 添加Driver行为对象
        /// </summary>
        /// <param name="pDriver"></param>
        /// <returns></returns>
        [NoToLua]
        public virtual bool AddDriver(BasicObjDriver pDriver)
        {
            // One driver per key: a second driver with an occupied intKey is rejected and the
            // first one kept. The driver is linked to this object but not started; StartDriver
            // calls OnStart.
            if (this.m_listObjDriver[pDriver.intKey] != null)
            {
                return false;
            }
            pDriver.nxObj = this;
            this.m_listObjDriver[pDriver.intKey] = pDriver;
            return true;
        }
        /// <summary>
        /// 释放Driver行为对象
        /// </summary>
        /// <param name="intKey"></param>
        /// <returns></returns>
        [NoToLua]
        public virtual bool RemoveDriver(int intKey)
        {
            // OnEnd runs before the slot is cleared, so the driver can still reach this object
            // while ending.
            if (this.m_listObjDriver[intKey] != null)
            {
                this.m_listObjDriver[intKey].OnEnd();
                this.m_listObjDriver[intKey] = null;
                return true;
            }
            return false;
        }
        /// <summary>
        /// 移除所有的Driver对象
        /// </summary>
        [NoToLua]
        public virtual void RemoveAllDriver()
        {
            // Walks every slot in key order, ending and clearing each driver. Destroy relies on
            // this.
            for (int i = 0, _l = m_listObjDriver.Length; i < _l; ++i)
            {
                if (m_listObjDriver[i] != null)
                {
                    m_listObjDriver[i].OnEnd();
                    m_listObjDriver[i] = null;
                }
            }
        }
        /// <summary>
        /// 恢复对应Driver中对已对应的function
        /// </summary>
        [NoToLua]
        public virtual void StartDriver()
        {
            // Calls OnStart on each registered driver in key order without changing the slots.
            // This pairs with EndDriver, and the two can be called repeatedly.
            for (int i = 0, _l = m_listObjDriver.Length; i < _l; ++i)
            {
                if (m_listObjDriver[i] != null)
                {
                    m_listObjDriver[i].OnStart();
                }
            }
        }
        /// <summary>
        /// 释放对应Driver中对已对应的function
        /// </summary>
        [NoToLua]
        public virtual void EndDriver()
        {
            // Ends drivers but keeps them in their slots, unlike RemoveAllDriver, so StartDriver
            // can start them again.
            for (int i = 0, _l = m_listObjDriver.Length; i < _l; ++i)
            {
                if (m_listObjDriver[i] != null)
                {
                    m_listObjDriver[i].OnEnd();
                }
            }
        }
        /// <summary>
        /// 获取Driver对象
        /// </summary>
        /// <param name="intKey"></param>
        /// <returns></returns>
        public BasicObjDriver driver(int intKey)
        {
            // An empty slot returns null; a key outside 0 to 10 throws.
            return this.m_listObjDriver[intKey];
        }
        /// <summary>
        /// 复合类型获取Driver对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="intKey"></param>
        /// <returns></returns>
        [NoToLua]
        public T driver<T>(int intKey) where T : BasicObjDriver
        {
            if (this.m_listObjDriver[intKey] != null)
            {
                // Direct cast: a driver of another type in the slot throws InvalidCastException
                // rather than returning null.
                return (T)(this.m_listObjDriver[intKey]);
            }
            return (T)(null);
        }
        /// <summary>
        /// 开始执行指定逻辑
        /// </summary>
        [NoToLua]
        public virtual void StartLogic()
        {
            // Clearing the object flag lets NxObjectManager start calling Process and Render.
            // Logics then get OnStart in the order they were added.
            m_bPause = false;
            for (int i = 0; i < m_listObjLogics.Count; i++)
                m_listObjLogics[i].pLogic.OnStart();
        }
        /// <summary>
        /// 暂停执行指定逻辑
        /// </summary>
        public virtual void PauseLogic()
        {
            // Object-wide pause: OnPause goes to every logic, but bPause is not set, so
            // LogicProcess and LogicRender keep calling them.
            for (int i = 0; i < m_listObjLogics.Count; i++)
            {
                m_listObjLogics[i].pLogic.OnPause();
            }
        }
        public virtual void PauseLogic(int intKey)
        {
            // The keyed pause sets the logic's own bPause, which LogicProcess and LogicRender
            // check. The guard fires OnPause once however often this is called, and an empty slot
            // is ignored.
            if (m_arrObjLogics[intKey] != null && m_arrObjLogics[intKey].pLogic.bPause == false)
            {
                m_arrObjLogics[intKey].pLogic.bPause = true;
                m_arrObjLogics[intKey].pLogic.OnPause();
            }
        }
        /// <summary>
        /// 恢复执行指定逻辑
        /// </summary>
        public virtual void ResumeLogic()
        {
            for (int i = 0; i < m_listObjLogics.Count; i++)
                m_listObjLogics[i].pLogic.OnResume();
        }
        public virtual void ResumeLogic(int intKey)
        {
            // Mirror of the keyed pause: bPause is cleared and OnResume is called only if the
            // logic was paused by key.
            if (m_arrObjLogics[intKey] != null && m_arrObjLogics[intKey].pLogic.bPause == true)
            {
                m_arrObjLogics[intKey].pLogic.bPause = false;
                m_arrObjLogics[intKey].pLogic.OnResume();
            }
        }
        /// <summary>
        /// 是否暂停指定逻辑
        /// </summary>
        /// <param name="intKey"></param>
        /// <returns></returns>
        public virtual bool IsPauseLogic(int intKey)
        {
            // False for an empty slot as well as for a running logic.
            return m_arrObjLogics[intKey] != null && m_arrObjLogics[intKey].pLogic.bPause;
        }
        /// <summary>
        /// 逻辑速率
        /// </summary>
        /// <param name="fltRate"></param>
        public virtual void SpeedLogic(float fltRate)
        {
            // Logics get the rate in add order; the object's own speed is unchanged.
            for (int i = 0; i < m_listObjLogics.Count; i++)
                m_listObjLogics[i].pLogic.OnSpeed(fltRate);
        }
        /// <summary>
        /// 结束指定逻辑
        /// </summary>
        [NoToLua]
        public virtual void EndLogic()
        {
            // Calls OnEnd on each logic but keeps them registered, so LogicProcess still runs them
            // afterwards.
            for (int i = 0; i < m_listObjLogics.Count; i++)
                m_listObjLogics[i].pLogic.OnEnd();
        }
        /// <summary>
        /// 增加状态逻辑
        /// </summary>
        /// <param name="pLogic"></param>
        /// <param name="tickWish"></param>
        /// <returns></returns>
        [NoToLua]
        public virtual bool AddObjLogic(BasicObjLogic pLogic, float tickWish = 0)
        {
            // The slot is the logic's intLogicName. An occupied slot leaves the existing logic in
            // place, and the new one is neither stored nor given an owner. tickWish 0 means every
            // frame; a positive value throttles OnProcess as LogicProcess shows. Logics are not
            // started here, and OnStart comes only from StartLogic.
            if (m_arrObjLogics[pLogic.intLogicName] == null)
            {
                ObjLogicElment element = new ObjLogicElment(pLogic, tickWish);
                m_arrObjLogics[pLogic.intLogicName] = element;
                pLogic.objOwner = this;
                m_listObjLogics.Add(element);
            }
            return false;
        }
        /// <summary>
        /// 根据索引移除指定逻辑
        /// </summary>
        /// <param name="intKey"></param>
        /// <returns></returns>
        [NoToLua]
        public virtual bool RemoveObjLogic(int intKey)
        {
            // OnEnd runs first, then the element leaves both the list and the slot array, keeping
            // the two structures matched.
            if (m_arrObjLogics[intKey] != null)
            {
                m_arrObjLogics[intKey].pLogic.OnEnd();
                m_listObjLogics.Remove(m_arrObjLogics[intKey]);
                m_arrObjLogics[intKey] = null;
                return true;
            }
            return false;
        }
        /// <summary>
        /// 移除所有逻辑
        /// </summary>
        [NoToLua]
        public virtual void RemoveObjLogics()
        {
            // Walks the slot array, so OnEnd order follows slot number rather than add order. The
            // list is cleared once at the end.
            for (int i = 0; i < m_arrObjLogics.Length; i++)
            {
                if (m_arrObjLogics[i] != null)
                {
                    m_arrObjLogics[i].pLogic.OnEnd();
                    m_arrObjLogics[i] = null;
                }
            }
            m_listObjLogics.Clear();
        }
        /// <summary>
        /// 逻辑对象的处理方法
        /// </summary>
        /// <param name="curTime"></param>
        /// <param name="tick"></param>
        [NoToLua]
        public virtual void LogicProcess(float curTime, float tick)
        {
            // Logics run in add order. With tickExpect 0 the frame's tick passes straight through.
            // Otherwise ticks accumulate, and once the sum exceeds tickExpect, OnProcess runs with
            // tickExpect as its tick and the surplus carries over. Example: tickExpect 0.1 with
            // ticks of 0.04 gives sums 0.04, 0.08 and 0.12; the third frame fires with 0.1 and
            // leaves 0.02. At most one call happens per frame.
            ObjLogicElment element;
            for (int i = 0; i < m_listObjLogics.Count; i++)
            {
                element = m_listObjLogics[i];
                // bPause comes from the keyed pause and bLazy from the logic itself. Lazy logics
                // still render.
                if (element.pLogic.bPause == false && element.pLogic.bLazy == false)
                {
                    if (element.tickExpect != 0)
                    {
                        element.tickSum += tick;
                        if (element.tickSum > element.tickExpect)
                        {
                            element.tickSum -= element.tickExpect;
                            element.pLogic.OnProcess(curTime, element.tickExpect);
                        }
                    }
                    else
                        element.pLogic.OnProcess(curTime, tick);
                }
            }
        }
        /// <summary>
        /// 逻辑对象的显示方法
        /// </summary>
        /// <param name="curTime"></param>
        /// <param name="tick"></param>
        [NoToLua]
        public virtual void LogicRender(float curTime, float tick)
        {
            for (int i = 0; i < m_listObjLogics.Count; i++)
            {
                // Rendering skips only logics paused by key. It ignores bLazy and tickExpect and
                // passes every frame's tick.
                if (m_listObjLogics[i].pLogic.bPause == false)
                    m_listObjLogics[i].pLogic.OnRender(curTime, tick);
            }
        }
        /// <summary>
        /// 复合类型获取指定逻辑
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="intKey"></param>
        /// <returns></returns>
        [NoToLua]
        public T logic<T>(int intKey) where T : BasicObjLogic
        {
            if (m_arrObjLogics[intKey] != null)
            {
                // Direct cast: a logic of another type in the slot throws InvalidCastException.
                return (T)(m_arrObjLogics[intKey].pLogic);
            }
            return (T)(null);
        }
        /// <summary>
        /// 获取指定逻辑
        /// </summary>
        /// <param name="intKey"></param>
        /// <returns></returns>
        public BasicObjLogic logic(int intKey)
        {
            if (m_arrObjLogics[intKey] != null)
            {
                return (BasicObjLogic)(m_arrObjLogics[intKey].pLogic);
            }
            return null;
        }
        /// <summary>
        /// 执行逻辑
        /// </summary>
        /// <param name="intCommand"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public object RequestLogic(int intCommand, params object[] args)
        {
            // Packs the arguments into RequestArgs and returns whatever RequestCommand answers for
            // this object and command.
            RequestArgs reqArgs = new RequestArgs(args);
            return m_command.Request(this, intCommand, reqArgs);
        }
        #region timer

        /// <summary>
        /// 定时器处理方法
        /// </summary>
        /// <param name="curTime"></param>
        /// <param name="tick"></param>
        [NoToLua]
        public void UpdateTimer(float curTime, float tick)
        {
            // The object's clock advances by the scaled tick, so timers measure scaled time. They
            // also stand still while the manager skips a paused object.
            m_curTime += tick;
            //删除
            for (int i = 0; i < m_listTimerTagToDelete.Count; i++)
            {
                // Queued deletions apply first, each removing the first live timer with its tag.
                // Queued additions come next. Changes made inside callbacks therefore take effect
                // on the following call.
                for (int j = 0; j < m_listTimerNode.Count; j++)
                {
                    if (m_listTimerNode[j].strTimeTag == m_listTimerTagToDelete[i])
                    {
                        m_listTimerNode.RemoveAt(j);
                        break;
                    }
                }
            }
            m_listTimerTagToDelete.Clear();
            //添加
            for (int j = 0; j < m_listTimerTagToAdd.Count; j++)
            {
                m_listTimerNode.Add(m_listTimerTagToAdd[j]);
            }
            m_listTimerTagToAdd.Clear();

            for (int j = 0; j < m_listTimerNode.Count; j++)
            {

                // A timer fires at most once per call even when several steps are overdue, and
                // fltStartTime advances one step at a time. Example: step 1.0 started at 0 and
                // clock at 2.5 fires and moves to 1.0; the next call fires again, since 2.0 is
                // still not past the clock.
                float curTiming = m_curTime;

                if (m_listTimerNode[j].fltStartTime + m_listTimerNode[j].fltStepTime <= curTiming)
                {
                    m_listTimerNode[j].fltStartTime += m_listTimerNode[j].fltStepTime;
                    // The count drops before the callback, which receives the remaining count
                    // clamped at 0. A one-shot timer reports 0, and a repeating timer keeps
                    // reporting 0 as its count goes negative.
                    m_listTimerNode[j].intCount--;
                    if (m_listTimerNode[j].cbTimer != null)
                        m_listTimerNode[j].cbTimer(this, m_listTimerNode[j].strTimeTag, m_listTimerNode[j].intCount < 0 ? 0 : m_listTimerNode[j].intCount);
                    // A finite timer that reaches 0 queues its own removal, and the next call's
                    // delete pass drops it before it could fire again. A negative starting count
                    // never reaches 0, so that timer repeats.
                    if (m_listTimerNode[j].intCount == 0 && m_listTimerNode[j].bforRepeat == false)
                    {
                        RemoveTimer(m_listTimerNode[j].strTimeTag);
                    }
                }
            }
        }
        /// <summary>
        /// 设置定时器
        /// </summary>
        /// <param name="strTimerTag"></param>
        /// <param name="cbTimer"></param>
        /// <param name="fltTimer"></param>
        /// <param name="intCount"></param>
        /// <returns></returns>
        public bool SetTimer(string strTimerTag, cbOnObjTimer cbTimer, float fltTimer, int intCount = 1)
        {
            // A tag is refused if it is already waiting to be added, or if it is live and not
            // queued for deletion. A live tag queued for deletion can be set again, because
            // deletions apply before additions.
            if (IsInAddList(strTimerTag) || (IsInRunList(strTimerTag) && !IsInDelList(strTimerTag)))
            {
                return false;
            }
            TimerNode timer = new TimerNode();
            timer.strTimeTag = strTimerTag;
            // The first firing is due fltTimer after the current object clock, not immediately. A
            // step of 0 or less fires on every call.
            timer.fltStartTime = m_curTime;
            timer.fltStepTime = fltTimer;
            timer.intCount = intCount;
            // A count of 0 marks a repeating timer; any other count makes it finite.
            timer.bforRepeat = intCount != 0 ? false : true;
            timer.cbTimer = cbTimer;
            m_listTimerTagToAdd.Add(timer);
            return true;
        }
        /// <summary>
        /// 移除指定tag
        /// </summary>
        /// <param name="strTimerTag"></param>
        public void RemoveTimer(string strTimerTag)
        {
            // A tag already queued for deletion is ignored. Otherwise a pending add with that tag
            // is dropped and the tag is queued, which removes any live timer with that tag on the
            // next update.
            if (IsInDelList(strTimerTag) == false)
            {
                //动态添加里面也有就直接删除
                for (int j = 0; j < m_listTimerTagToAdd.Count; j++)
                {
                    if (m_listTimerTagToAdd[j].strTimeTag == strTimerTag)
                    {
                        m_listTimerTagToAdd.RemoveAt(j);
                        break;
                    }
                }
                m_listTimerTagToDelete.Add(strTimerTag);//添加删除队列
            }
        }
        /// <summary>
        /// 移除所有定时器
        /// </summary>
        [NoToLua]
        public void RemoveAllTimer()
        {
            // Clears all three lists at once, so nothing fires and no queued change survives.
            m_listTimerNode.Clear();
            m_listTimerTagToDelete.Clear();
            m_listTimerTagToAdd.Clear();
        }
        /// <summary>
        /// 是否存在指定tag的定时器
        /// </summary>
        /// <param name="strTimerTag"></param>
        /// <returns></returns>
        public bool IsHaveTimer(string strTimerTag)
        {
            //将要添加中有或者已经在运行中
            if (IsInAddList(strTimerTag) || IsInRunList(strTimerTag))
                return true;
            // Unlike SetTimer's check, a live timer already queued for deletion still counts as
            // present until the next update removes it.
            return false;
        }
        /// <summary>
        /// Linear scans by tag; the tag lists are searched on every SetTimer, RemoveTimer and
        /// IsHaveTimer call.
        /// </summary>
        bool IsInAddList(string strTimerTag)
        {
            for (int i = 0; i < m_listTimerTagToAdd.Count; i++)
            {
                if (m_listTimerTagToAdd[i].strTimeTag == strTimerTag)
                    return true;
            }
            return false;
        }
        bool IsInRunList(string strTimerTag)
        {
            for (int i = 0; i < m_listTimerNode.Count; i++)
            {
                if (m_listTimerNode[i].strTimeTag == strTimerTag)
                    return true;
            }
            return false;
        }
        bool IsInDelList(string strTimerTag)
        {
            for (int i = 0; i < m_listTimerTagToDelete.Count; i++)
            {
                if (m_listTimerTagToDelete[i] == strTimerTag)
                    return true;
            }
            return false;
        }
        #endregion
    }
}
