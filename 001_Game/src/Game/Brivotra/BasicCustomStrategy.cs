/*
 * Base for per-scene logic strategies. It holds the scene object and id that SceneCustomLogic
 * assigns when it is constructed, and offers empty virtual hooks for start, end, tick, render,
 * pause and resume, which SceneCustomLogic forwards to. Subclasses override the protected
 * OnSceneLoaded and OnObjStateChange rather than the public entry points, because those entry
 * points add a once-only guard and unwrap the arguments.
 */
using UnityEngine;
using PureMVC.Interfaces;

namespace Game.Brivotra
{
    //自定义场景基础策略
    public class BasicCustomStrategy : INxObjStateEvent, ICustomStrategy
    {
        /// <summary>
        /// Back-reference set by SceneCustomLogic's constructor together with sceneObj and
        /// intSceneId, so all three are unset until the strategy is handed to one.
        /// </summary>
        public SceneCustomLogic parentLogic;

        private int m_intSceneId;

        /// <summary>
        /// Latch for SceneLoaded that is never cleared, so one instance runs OnSceneLoaded at most
        /// once.
        /// </summary>
        private bool m_bLoaded = false;

        public BasicCustomStrategy()
        { }

        private NxSceneObj m_sceneObj;

        public NxSceneObj sceneObj
        {
            get
            {
                return m_sceneObj;
            }
            set
            {
                m_sceneObj = value;
            }
        }

        /// <summary>
        /// 场景id，根据场景id读取的不同的表格
        /// </summary>
        public int intSceneId
        {
            get
            {
                return m_intSceneId;
            }
            set
            {
                m_intSceneId = value;
            }
        }

        /// <summary>
        /// 消息类
        /// </summary>
        /// <param name="name"></param>
        /// <param name="body"></param>
        /// <param name="type"></param>
        public static void SendNotification(string name, object body, string type)
        {
            // Static shortcut to the PureMVC facade singleton, so subclasses can post
            // notifications without holding a facade.
            PureMVC.Patterns.Facade.Instance.SendNotification(name, body, type);
        }

        #region ICustomStrategy 成员

        public virtual void OnStart()
        {

        }

        public virtual void OnEnd()
        {
        }

        public virtual void OnProcess(float curTime, float tick)
        {
        }

        public virtual void OnRender(float curTime, float tick)
        {
        }

        public virtual void OnPause()
        {
        }

        public virtual void OnResume()
        {
        }

        public virtual void SceneLoaded()
        {
            // Calls after the first return at once, and the flag is set before OnSceneLoaded, so a
            // call made from inside it also returns.
            if (m_bLoaded) return;

            m_bLoaded = true;
            OnSceneLoaded();
        }

        //对象切换动作的事件(状态切换)
        public void OnObjStateChange(SpriteStateLogic logic, float curTime, int fromState, int toState)
        {
            // Takes the sprite out of the state logic and drops curTime before handing off to the
            // protected overload.
            OnObjStateChange(logic.objSprite, fromState, toState); //调用子类的方法
        }

        protected virtual void OnObjStateChange(NxSpriteObj objSprite, int fromState, int toState)
        {
        }

        protected virtual void OnSceneLoaded()
        {
        }

        #endregion



    }
}
