/*
 * Adds clipping to a UIPanel on top of the effect model. At load, each child renderer's material
 * gets the shader from ShaderConfig.UIRegionClipPath. On every render call, after the base render
 * queue sync, the panel's corner rectangle is written into the materials' _Region vector. That
 * update waits until SetPosition has given the model a parent.
 */
using UnityEngine;
using System.Collections;

namespace Game.Brivotra
{
    /// <summary>
    /// Region的物件部件
    /// </summary>
    public class NxRegionEffectModel : NxEffectModel
    {
        /// <summary>
        /// Given in the constructor. If it is null, the _Region update never runs.
        /// </summary>
        UIPanel m_panel;
        Vector4 m_region = new Vector4();

        public NxRegionEffectModel(string url,UIPanel panel)
            : base(url)
        {
            m_panel = panel;
        }

        protected override void OnLoad()
        {
            // This load sets the scale directly and replaces the shader, instead of calling
            // OnSetRotation as the base load does.
            SetStepCount(1);
            // 获取模型
            GameModelPool.Instance.GetModel(m_strModelName, "Effect", delegate(GameModelItem modelItem)
            {
                if (state == WidgetState.Destory)
                {
                    modelItem.Release();
                    return;
                }

                m_gameItem = modelItem;

                gv = modelItem.gameObject;
                // 初始化缩放和朝向
                gv.transform.localScale = m_vecScale;

                Shader shader = ShaderManager.Instance.GetShader(ShaderConfig.UIRegionClipPath);
                m_arrRender = gv.GetComponentsInChildren<Renderer>(true);
                for (int i = 0, max = m_arrRender.Length; i < max; ++i)
                {
                    // Renderers whose material is null keep no shader change and are skipped again
                    // in the region update.
                    if (m_arrRender[i].material != null)
                    {
                        m_arrRender[i].material.shader = shader;
                    }
                }

               
                Step(1);

                if (m_bTempOpen)
                {
                    m_bTempOpen = false;
                    Open();
                }

            }, 0);
        }

        public override void OnRender(float curTime, float tick)
        {
            base.OnRender(curTime, tick);
            // The region update runs on every call, not on the base class's one-second interval.
            UpdateRegionAndRenderQueue(m_panel);
        }

        //更新 Region 和 Render Queue。
        void UpdateRegionAndRenderQueue(UIPanel panel)
        {
            if (m_parentObj != null && panel != null)
            {
                // On a 1920x1080 screen the aspect is about 1.778, so a corner x of 1.0 becomes
                // about 0.5625. The y values pass through unchanged.
                float fAspect = Screen.width / (float)Screen.height;
                Vector3[] arrWorldCorners = panel.worldCorners;
                // Corners 0 and 2 of worldCorners are opposite corners; their x and y fill x, y
                // and z, w.
                Vector4 region = new Vector4(arrWorldCorners[0].x / fAspect, arrWorldCorners[0].y,
                             arrWorldCorners[2].x / fAspect, arrWorldCorners[2].y);

                m_region.x = region.x;
                m_region.y = region.y;
                m_region.z = region.z;
                m_region.w = region.w;

                for (int i = 0, max = m_arrRender.Length; i < max; ++i)
                {
                    if (m_arrRender[i].material != null)
                    {
                        m_arrRender[i].material.SetVector("_Region", m_region);
                    }
                }
            }
        }
    }
}
