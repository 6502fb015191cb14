/*
 * Shows a full-screen snapshot of the scene. Opening renders the cut camera once into a 640x360
 * render texture and shows it on a stretched UITexture under the 2D UI root. It then hides the
 * sprite UI root and the cut camera and registers itself with FrameManager.DoPreProcess. When
 * OnCallHandle is invoked, it saves the main camera's culling mask and sets it to 0. Closing
 * clears the texture, releases the render texture, shows the sprite UI root again and restores the
 * saved mask. A screen resize while the view is shown recaptures the snapshot.
 */
using UnityEngine;
using LuaInterface;
namespace Game.Brivotra
{
    public class NxSceneShotView : NxBasicWidget,IFrameFucAgentHandle
    {
        UITexture m_tex;
        Shader m_shader;
        RenderTexture m_renderTex;

        bool m_bScreenChange = false;

        /// <summary>
        /// A mask of 0 is never saved, so repeated calls keep the first real mask for OnClose.
        /// </summary>
        int m_intMask = 0;

        public NxSceneShotView()
        {
            // Delegate.Combine adds this handler alongside any already registered for screen
            // resizes.
            UICamera.onScreenResize = (UICamera.OnScreenResize)System.Delegate.Combine(UICamera.onScreenResize, new UICamera.OnScreenResize(OnScreenChange));
        }

        private RenderTexture renderTex
        {
            get
            {
                // Created on first read and reused afterwards. It is always 640x360 with a 16-bit
                // depth buffer, whatever the screen size.
                if (null == m_renderTex)
                {
                    m_renderTex = new RenderTexture(640, 360, 16);
                    m_renderTex.anisoLevel = 1;
                    m_renderTex.format = RenderTextureFormat.Default;
                    m_renderTex.name = "renderTex";
                }

                m_bScreenChange = false;

                return m_renderTex;
            }

        }

        public override void Open()
        {
            // A view in the Null state is loaded first and opened from the load callback. Any
            // other state opens straight away.
            if (this.state == WidgetState.Null)
            {
                Load(delegate(NxWidget widget)
                {
                    base.Open();
                }, null);

            }
            else
            {
                base.Open();
            }
        }

        public override void Destroy()
        {
            // Close runs first so OnClose can restore the camera mask and the sprite UI root
            // before teardown.
            Close();
            base.Destroy();
        }

        protected override void OnLoad()
        {
            m_shader = ShaderManager.Instance.GetShader("Custom/UI/nx_ui_texture");
			this.gv = NGUITools.AddChild(LayerManager.Instance.UIRoot2D);
            // Stays hidden until OnOpen has captured the scene.
            this.gv.SetActive(false);
            this.gv.name = "SceneShot";
            UIStretch stretch = this.gv.AddComponent<UIStretch>();
            stretch.style = UIStretch.Style.Both;
            m_tex = this.gv.AddComponent<UITexture>();
            this.gv.AddComponent<BoxCollider2D>();
            m_tex.autoResizeBoxCollider = true;
            m_tex.shader = m_shader;
            Step(0);
        }

        protected override void OnDestroy()
        {
            UIModelManager.Instance.DestroyUIGameObject(this.gv);
            m_tex = null;
        }

        protected override void OnOpen()
        {
            // CaptureCamera turns the cut camera on to render. It is switched off again just
            // below, after the capture.
            CaptureCamera(m_tex);
            gv.SetActive(true);
            LayerManager.Instance.SpriteUIRoot.SetActive(false);
            LayerManager.Instance.cutCamera.gameObject.SetActive(false);
            FrameManager.Instance.DoPreProcess(this, null);
            // OnTexRender unsubscribes on the first non-null material, so the shader is set once
            // per open.
            m_tex.onRender += OnTexRender;
        }

        public void OnCallHandle(object args)
        {
            if (null != m_tex && m_tex.gameObject.activeSelf)
            {
                if (Camera.main.cullingMask != 0)
                {
                    m_intMask = Camera.main.cullingMask;
                }
                Camera.main.cullingMask = 0;
            }
        }

        void OnTexRender(Material mat)
        {
            if (null != mat)
            {
                mat.shader = m_shader;
                m_tex.onRender -= OnTexRender;
            }
        }

        protected override void OnClose()
        {
            // Clearing mainTexture matters because CaptureCamera returns early while a texture is
            // assigned.
            m_tex.mainTexture = null;
            if (null != m_renderTex)
            {
                m_renderTex.Release();
            }

            LayerManager.Instance.cutCamera.gameObject.SetActive(false);
            if (null != LayerManager.Instance.SpriteUIRoot)
            {
                LayerManager.Instance.SpriteUIRoot.SetActive(true);
            }
            // The mask is restored only while it is still 0, so a mask set by other code in the
            // meantime is kept.
            if (null != Camera.main && Camera.main.cullingMask == 0)
            {
                Camera.main.cullingMask = m_intMask;
            }
            gv.SetActive(false);
        }

        void OnScreenChange()
        {
            m_bScreenChange = true;
            if (null != m_tex && m_tex.gameObject.activeSelf)
            {
                // Cleared first so the early return in CaptureCamera does not skip the new
                // capture.
                m_tex.mainTexture = null;
                CaptureCamera(m_tex);
            }
        }

        /// <summary>
        /// 捕获相机。
        /// </summary>
        void CaptureCamera(UITexture tex)
        {
            if (null != tex.mainTexture)
            {
                return;
            }

            LayerManager.Instance.cutCamera.gameObject.SetActive(true);

            // The camera renders once by hand into the texture and is then detached, so later
            // frames do not overwrite the snapshot.
            LayerManager.Instance.cutCamera.targetTexture = renderTex;
            LayerManager.Instance.cutCamera.ResetAspect();

            LayerManager.Instance.cutCamera.Render();

            RenderTexture.active = renderTex;
            LayerManager.Instance.cutCamera.targetTexture = null;
            RenderTexture.active = null;

            tex.mainTexture = renderTex;
        }
    }
}
