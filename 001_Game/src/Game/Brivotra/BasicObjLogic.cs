/*
 * Base class for components an NxObj drives through AddObjLogic. The object calls OnStart from
 * StartLogic, OnProcess and OnRender each frame, OnPause and OnResume, OnSpeed, and OnEnd on
 * removal. Every hook is empty here.
 */
namespace Game.Brivotra
{
    public class BasicObjLogic
    {
        /// <summary>
        /// When true, NxObj.LogicProcess skips OnProcess, but LogicRender still calls OnRender.
        /// </summary>
        public bool bLazy = false;
        /// <summary>
        /// Set only by the keyed NxObj.PauseLogic and ResumeLogic. While true, both processing and
        /// rendering are skipped.
        /// </summary>
        public bool bPause = false;
        private NxObj m_objOwner;
        /// <summary>
        /// Slot index in NxObj's 21-entry logic array (0 to 20). It must be set before AddObjLogic,
        /// because -1 is not a valid index.
        /// </summary>
        public int intLogicName = -1;

        //开始
        public virtual void OnStart()
        {
        }
        //逻辑处理
        public virtual void OnProcess(float curTime, float tick)
        {
        }
        //显示处理
        public virtual void OnRender(float curTime, float tick)
        {
        }
        //结束
        public virtual void OnEnd()
        {
        }
        //暂停
        public virtual void OnPause()
        {
        }
        //恢复
        public virtual void OnResume()
        {
        }
        //同意执行速度
        public virtual void OnSpeed(float fltRate)
        {
        }
        //获取拥有者
        public virtual NxObj objOwner
        {
            get
            {
                return this.m_objOwner;
            }
            set
            {
                this.m_objOwner = value;
            }
        }
    }

}
