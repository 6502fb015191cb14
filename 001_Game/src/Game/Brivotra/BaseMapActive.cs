/*
 * Default IMapActive that holds a GameObject and a duration and gives every lifecycle hook an
 * empty body, so a subclass overrides only the stages it needs.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class BaseMapActive : IMapActive
    {
        private GameObject m_gameObject;
        /// <summary>
        /// Protected so subclasses can read the duration; this class never reads it itself.
        /// </summary>
        protected float m_duration = 0;

        public BaseMapActive(GameObject obj,float duration)
        {
            m_gameObject = obj;
            m_duration = duration;
        }

        #region Implementation of IMapActive

        public GameObject gameObject
        {
            get{return m_gameObject;}
            set{m_gameObject = value;}
        }

        /// <summary>
        /// 动画开始
        /// </summary>
        public virtual void OnStart()
        {
        }

        /// <summary>
        /// 动画过程
        /// </summary>
        /// <param name="curTime"></param>
        /// <param name="tick"></param>
        public virtual bool OnProcess(float curTime, float tick)
        {
            // The base step does no work and reports true on every call.
            return true;
        }

        /// <summary>
        /// 动画结束
        /// </summary>
        public virtual void OnEnd()
        {
        }

        /// <summary>
        /// 动画暂停
        /// </summary>
        public virtual void OnPause()
        {
        }

        /// <summary>
        /// 动画恢复
        /// </summary>
        public virtual void OnResume()
        {
        }

        public virtual bool IsActiving()
        {
            // Always reports true; a subclass overrides this to report its own state.
            return true;
        }

        #endregion
    }
}
