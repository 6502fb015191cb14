/*
 * Wraps a UI effect model as a widget. OnLoad formats the model name with m_strPathRoot and
 * fetches it from GameModelPool. Position, parent and open requests made before isReady are stored
 * and replayed from OnOpen. SetPosition puts the model under a UI object, copies its layer and
 * remembers its UIWidget. On every render call, OnRender gives each child renderer's material a
 * render queue one above that widget's draw call queue, but only when the queue changes.
 */
using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// UI物件部件。
    /// </summary>
    public class NxUIEffectModel : NxBasicWidget
    {
        /// <summary>
        /// 特效UI路径。
        /// </summary>
        public const string strEffectUIPath = "UI/{0}";
        /// <summary>
        /// The common path format. OnLoad only uses m_strPathRoot, which starts as the UI format.
        /// </summary>
        public const string strEffectCommonPath = "Common/{0}";

        /// <summary>
        /// For example, a model name "Glow" becomes the pool path "UI/Glow".
        /// </summary>
        protected string m_strPathRoot = "UI/{0}";

        protected string m_strModelName;

        protected Vector3 m_vecScale = Vector3.one;

        protected GameModelItem m_gameItem;

        protected GameObject m_parentObj;

        /// <summary>
        /// Last copied parent queue. It starts at 0, so the first non-zero queue triggers a sync.
        /// </summary>
        protected int m_preRenderqueue = 0;
        /// <summary>
        /// Set by Open before loading. The load callback clears it and calls Open again.
        /// </summary>
        protected bool m_bTempOpen = false;
        /// <summary>
        /// Saved by SetPosition before loading and replayed by OnOpen.
        /// </summary>
        float m_intTempPox;
        float m_intTempPoy;
        UIWidget m_parentWidget;

        /// <summary>
        /// Includes renderers on inactive children, because GetComponentsInChildren is called with
        /// true.
        /// </summary>
        protected Renderer[] m_arrRender;

        /// <summary>
        /// Cleared after OnOpen replays it, so the saved position is applied only once.
        /// </summary>
        GameObject m_objTempParent = null;

        public NxUIEffectModel(string url)
            : base()
        {
            m_strModelName = url;
        }

        public override void SetPosition(float x, float y, GameObject parentObj)
        {
            // Before loading, the values wait for OnOpen. When loaded, a null parent leaves the
            // model where it is.
            if (isReady)
            {
                if (parentObj != null)
                {
                    m_parentObj = parentObj;
                    m_parentWidget = m_parentObj.GetComponent<UIWidget>();
                    // The parent is set before the layer and the position, so the position is
                    // local to the new parent.
                    NxUICommonTools.SetGameObjectParent(gv, parentObj);
                    NxUICommonTools.SetGameObjectLayer(gv, parentObj.layer);

                    NxUICommonTools.SetLocalPosition(gv, x, y, 0f);

                    gv.transform.localScale = m_vecScale;
                }
            }
            else
            {
                m_intTempPox = x;
                m_intTempPoy = y;
                m_objTempParent = parentObj;
            }
        }

        /// <summary>
        /// The scale is always stored, but applied at once only when loaded; otherwise OnOpen
        /// applies it.
        /// </summary>
        public void SetScale(float x, float y, float z)
        {
            m_vecScale = new Vector3(x, y, z);
            if (isReady)
            {
                gv.transform.localScale = m_vecScale;
            }
        }

        /// <summary>
        /// The rotation is not stored, so a call made before loading is dropped.
        /// </summary>
        public void SetLocalRotation(Quaternion rot)
        {
            if (isReady)
            {
                gv.transform.localRotation = rot;
            }
        }

        [LuaInterface.NoToLuaAttribute]
        public override void Open()
        {
            if (isReady)
            {
                base.Open();
            }
            else
            {
                m_bTempOpen = true;
            }
        }

        protected override void OnLoad()
        {
            SetStepCount(1);
            // 获取模型
            GameModelPool.Instance.GetModel(string.Format(m_strPathRoot, m_strModelName), "Effect", delegate(GameModelItem modelItem)
            {
                // If the widget was destroyed during loading, the pooled item is released and
                // nothing else runs.
                if (state == WidgetState.Destory)
                {
                    modelItem.Release();
                    return;
                }

                m_gameItem = modelItem;

                gv = modelItem.gameObject;
                // 初始化缩放和朝向

                m_arrRender = gv.GetComponentsInChildren<Renderer>(true);

                OnSetRotation(Quaternion.AngleAxis(0f, new Vector3(0f, 0f, 0f)));
                Step(1);

                // Replays an Open that came in while loading.
                if (m_bTempOpen)
                {
                    m_bTempOpen = false;
                    Open();
                }

            }, 0);
        }

        protected override void OnDestroy()
        {
            // Null when loading never completed.
            if (null != m_gameItem)
            {
                m_gameItem.Destroy();
            }
        }

        protected override void OnOpen()
        {
            if (null != m_objTempParent)
            {
                SetPosition(m_intTempPox, m_intTempPoy, m_objTempParent);
                m_objTempParent = null;
            }
            // Reapplies a scale that may have been set before loading.
            gv.transform.localScale = m_vecScale;
            // 显示
            gv.SetActive(true);
        }

        protected override void OnClose()
        {
            // 不显示
            gv.SetActive(false);
        }

        public override void OnRender(float curTime, float tick)
        {
            // Runs on every call with no time interval. Materials are rewritten only when the
            // parent queue changes; for example, a queue of 3000 gives 3001.
            if (m_parentWidget != null)
            {
                if (m_parentWidget != null)
                {
                    if (m_parentWidget.drawCall != null)
                    {
                        if (m_parentWidget.drawCall.renderQueue != m_preRenderqueue)
                        {
                            m_preRenderqueue = m_parentWidget.drawCall.renderQueue;
                            for (int i = 0; i < m_arrRender.Length; i++)
                            {
                                if (m_arrRender[i] != null)
                                {
                                    m_arrRender[i].material.renderQueue = m_preRenderqueue + 1;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
