/*
 * Wraps a pooled effect model as a widget. OnLoad fetches the model by name from GameModelPool;
 * position, parent and open requests made before isReady are stored and replayed after loading.
 * SetPosition puts the model under a UI object, copies that object's layer and remembers its
 * UIWidget. About once per second of accumulated tick, OnRender copies that widget's draw call
 * render queue, plus one, onto each child renderer's material. If a load finishes after the widget
 * was destroyed, the item is released instead of kept.
 */
using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// 物件部件。
    /// </summary>
    public class NxEffectModel : NxBasicWidget
    {
        /// <summary>
        /// Passed unchanged to GameModelPool.GetModel in OnLoad, so it must be a full model name.
        /// </summary>
        protected string m_strModelName;

        /// <summary>
        /// Kept so that a SetScale call made before loading is still applied by OnOpen.
        /// </summary>
        protected Vector3 m_vecScale = Vector3.one;

        protected int renderQueue = -1;

        protected GameModelItem m_gameItem;

        protected GameObject m_parentObj;

        /// <summary>
        /// Set only by SetPosition once loaded. OnRender reads its draw call, so if the parent has
        /// no UIWidget, no render queue sync happens.
        /// </summary>
        protected UIWidget m_parentWidget;

        /// <summary>
        /// Records an Open call that arrived before the model existed. The load callback clears it
        /// and calls Open again.
        /// </summary>
        protected bool m_bTempOpen = false;

        /// <summary>
        /// Position and parent saved by SetPosition before loading. OnOpen replays them once and
        /// clears the parent so the replay does not repeat.
        /// </summary>
        protected float m_intTempPox;
        protected float m_intTempPoy;

        /// <summary>
        /// Includes renderers on inactive children, because GetComponentsInChildren is called with
        /// true.
        /// </summary>
        protected Renderer[] m_arrRender;

        protected GameObject m_objTempParent = null;

        public NxEffectModel(string url)
           : base()
        {
            m_strModelName = url;
           
        }

        /// <summary>
        /// Starts at 0, so the first non-zero parent queue triggers a sync.
        /// </summary>
        protected int m_preRenderqueue = 0;
        protected float m_fltTime = 0f;

        public override void SetPosition(float x, float y, GameObject parentObj)
        {
            // Before loading there is nothing to move, so the values wait for OnOpen. When loaded,
            // a null parent does nothing.
            if (isReady)
            {
                if (parentObj != null)
                {
                    m_parentObj = parentObj;
                    m_parentWidget = m_parentObj.GetComponent<UIWidget>();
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
        /// The scale is always stored but applied at once only when loaded; otherwise OnOpen or
        /// SetPosition applies it.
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
            GameModelPool.Instance.GetModel(m_strModelName, "Effect", delegate(GameModelItem modelItem)
            {
                // If the widget was destroyed while the pool was loading, the item is handed back
                // and nothing else runs.
                if (state == WidgetState.Destory)
                {
                    modelItem.Release();
                    return;
                }

                m_gameItem = modelItem;

                gv = modelItem.gameObject;
                m_arrRender = gv.GetComponentsInChildren<Renderer>(true);
                // 初始化缩放和朝向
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
            // Null if loading never completed, for example when the widget was destroyed first.
            if (null != m_gameItem)
            {
                m_gameItem.Destroy();
                m_gameItem = null;
            }
        }

        protected override void OnOpen()
        {
            if (null != m_objTempParent)
            {
                SetPosition(m_intTempPox, m_intTempPoy, m_objTempParent);
                m_objTempParent = null;
            }
            // Reapplies the scale in case SetScale ran before the model loaded.
            gv.transform.localScale = m_vecScale;
            // 显示
            gv.SetActive(true);
        }

        protected override void OnClose()
        {
            // 不显示
            gv.SetActive(false);
        }

        [LuaInterface.NoToLuaAttribute]
        public override void OnRender(float curTime, float tick)
        {
            // With a tick of 0.016 per frame, about 63 frames pass before the total exceeds 1. The
            // reset to 0 drops the small remainder.
            m_fltTime += tick;
            if (m_fltTime > 1f)
            {
                m_fltTime = 0f;
                if (m_parentWidget != null)
                {
                    if (m_parentWidget != null)
                    {
                        if (m_parentWidget.drawCall != null)
                        {
                            // Materials are touched only when the parent queue changes. For
                            // example, a draw call at 3000 puts every renderer at 3001, just after
                            // the widget.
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
}
