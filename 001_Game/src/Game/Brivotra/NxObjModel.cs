/*
 * Defines the base object model that scene objects derive from, plus an anchor that follows a UI
 * host GameObject. A model binds at most one IModelAnchor. Process ticks the anchor, and Render
 * asks it to render and then copies its pose either at once or through FrameManager's late update,
 * detaching it when OnRender returns false. Subclasses override the virtual action, visibility and
 * pose members, which do nothing or return false here. Destory notifies the anchor and sets
 * m_bDestroy, which subclasses check when a load finishes late.
 */
using UnityEngine; 
namespace Game.Brivotra
{
    /// <summary>
///UI层的模型Anchor
/// </summary>
    public class UIModelEffectAnchor : BasicModelAnchor
    {
        /// <summary>
        /// Fixed rotation chosen at construction; it never follows the host.
        /// </summary>
        Quaternion m_rotation;
        GameObject m_modelHostModel;
        Transform m_modelTrans;
        bool m_bRotation = true;

        public UIModelEffectAnchor(GameObject hostModel)
        {
            m_modelHostModel = hostModel;
            m_rotation = Quaternion.identity;
        }

        public UIModelEffectAnchor(GameObject hostModel,Vector3 vecRotation)
        {
            m_modelHostModel = hostModel;
            m_rotation = Quaternion.Euler(vecRotation);
        }

        /// <summary>
        /// 锚点的更新时机
        /// </summary>
        public override AnchorMoment frameType
        {
            // CurFrame makes NxObjModel.Render copy this anchor's pose in the same pass instead of
            // deferring it.
            get { return AnchorMoment.CurFrame; }
        }

        //当前的位置
        public override Vector3 position
        {
            // Re-reads the host transform on every get, so the position follows the host as it
            // moves; with no host ever set it returns Vector3.zero.
            get
            {
                this.UpdateObj();
                if (null != m_modelTrans)
                {
                    return m_modelTrans.position;
                }
                return Vector3.zero;
            }
        }

        //当前的旋转方向
        public override Quaternion rotation
        {
            get
            {
                return m_rotation;
            }
        }

        void UpdateObj()
        {
            if (null != m_modelHostModel)
            {
                
                m_modelTrans = m_modelHostModel.transform;
            }
        }
    }

    /// <summary>
    /// 对象模型数据
    /// </summary>
    public class NxObjModel : IFrameFucAgentHandle
    {
        // 绑定的锚点
        IModelAnchor m_anchor;

        // 回调，锚点被分离时执行
        OnAnchorDetach m_cbDetach;

        // 模型唯一id
        public int intId;

        // 对象位置
        protected Vector3 m_objPosition;
        //对象朝向
        protected Quaternion m_objRotation;

        // 销毁标志
        protected bool m_bDestroy = false;

        public NxObjModel()
        {
        }

        /// <summary>
        /// 播放动作
        /// </summary>
        /// <param name="active"></param>
        public virtual void StartActive(string active, float fltSpeed = 1.0f, int quality = -1)
        {
        }

        /// <summary>
        /// 停止动作
        /// </summary>
        public virtual void StopActive()
        {
        }

        /// <summary>
        /// 停止动作
        /// </summary>
        /// <param name="active"></param>
        public virtual void StopActive(string active)
        {
        }

        /// <summary>
        /// 是否播放特定动作
        /// </summary>
        /// <param name="active"></param>
        /// <returns></returns>
        public virtual bool IsActiving(string active)
        {
            return false;
        }

        /// <summary>
        /// 暂停播放动作
        /// </summary>
        public virtual void PauseActive()
        {
        }

        /// <summary>
        /// 恢复暂停播放的动作
        /// </summary>
        public virtual void ResumeActive()
        {
        }

        /// <summary>
        /// 设置动作播放速度
        /// </summary>
        /// <param name="fltRate">播放速率 正常速度是1.0</param>
        public virtual void SpeedActive(float fltRate)
        {
        }

        /// <summary>
        /// 绑定位置锚点
        /// 绑定位置锚点将导致自动改变当前对象的位置
        /// </summary>
        /// <param name="anchor">绑定位置锚点对象</param>
        /// <returns></returns>
        public bool AttachAnchor(IModelAnchor anchor, OnAnchorDetach cbDetach = null)
        {
            // Only one anchor is bound at a time: the previous one gets OnDetach, and its detach
            // callback is replaced without being called.
            if (m_anchor != null)
            {
                m_anchor.OnDetach();
            }
            m_anchor = anchor;
            m_cbDetach = cbDetach;

            // anchor must be non-null, since OnAttach is called on it directly.
            m_anchor.OnAttach();

            return true;
        }

        /// <summary>
        /// 解除绑定位置锚点
        /// </summary>
        /// <returns></returns>
        public void DetachAnchor()
        {
            if (m_anchor != null)
            {
                m_anchor.OnDetach();
                m_anchor = null;

                // The callback receives this model and is cleared after one use.
                if (m_cbDetach != null)
                {
                    m_cbDetach(this);
                    m_cbDetach = null;
                }
            }
        }

        public IModelAnchor anchor
        {
            get { return m_anchor; }
        }

        /// <summary>
        /// 克隆模型
        /// </summary>
        /// <returns>克隆好的模型</returns>
        public virtual NxObjModel CloneModel()
        {
            return null;
        }

        /// <summary>
        /// 隐藏模型
        /// </summary>
        public virtual void HideModel()
        {
        }

        /// <summary>
        /// 显示模型
        /// </summary>
        public virtual void ShowModel()
        {
        }

        /// <summary>
        /// 模型是否已经可见
        /// </summary>
        /// <returns></returns>
        public virtual bool IsShow()
        {
            return false;
        }

        /// <summary>
        /// 对象的位置
        /// </summary>
        public virtual Vector3 position
        {
            get { return m_objPosition; }
            // The base only stores the pose; subclasses override the setters to push it to scene
            // objects.
            set { m_objPosition = value; }
        }

        /// <summary>
        /// 对象的朝向
        /// </summary>
        public virtual Quaternion rotation
        {
            get { return m_objRotation; }
            set { m_objRotation = value; }
        }

        /// <summary>
        /// 在场景中创建对象
        /// </summary>
        public virtual void Create()
        {
        }

        /// <summary>
        /// 处理对象逻辑数据
        /// </summary>
        /// <param name="curTime"></param>
        /// <param name="tick"></param>
        public virtual void Process(float curTime, float tick)
        {
            if (m_anchor != null)
            {
                m_anchor.OnProcess(curTime, tick);
            }
        }

        /// <summary>
        /// 渲染对象的动画及效果等
        /// </summary>
        /// <param name="curTime"></param>
        /// <param name="tick"></param>
        public virtual void Render(float curTime, float tick)
        {
            if (m_anchor != null)
            {
                if (m_anchor.OnRender(curTime, tick))
                {
                    // CurFrame copies rotation and then position now. LateFrame instead registers
                    // this model with FrameManager for a late update, passing null args.
                    if (m_anchor.frameType == AnchorMoment.CurFrame)
                    {
                        this.rotation = m_anchor.rotation;
                        this.position = m_anchor.position;
                    }
                    else if (m_anchor.frameType == AnchorMoment.LateFrame)
                    {
                        FrameManager.Instance.DoLateUpdate(this, null);
                    }
                }
                else
                {
                    // A false OnRender ends the binding and fires the detach callback.
                    DetachAnchor();
                }
            }
        }

        protected virtual void OnLateUpdate(object args)
        {
            IModelAnchor anc = m_anchor;

            if (anc != null)
            {
                position = anc.position;
                rotation = anc.rotation;
            }
        }

        /// <summary>
        /// Public counterpart of OnLateUpdate with the same pose copy from the currently bound
        /// anchor.
        /// </summary>
        public void OnCallHandle(object args)
        {
            IModelAnchor anc = m_anchor;

            if (anc != null)
            {
                position = anc.position;
                rotation = anc.rotation;
            }
        }

        /// <summary>
        /// 销毁
        /// </summary>
        public virtual void Destory()
        {
            // m_anchor itself is kept and the detach callback is not run; only m_bDestroy records
            // the destroy.
            if (m_anchor != null)
            {
                m_anchor.OnDetach();
            }
            m_bDestroy = true;
        }
    }
}
