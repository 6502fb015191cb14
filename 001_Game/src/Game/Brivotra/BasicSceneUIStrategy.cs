/*
 * Base for per-scene UI strategies. Constructing one registers its UI definition with NxUIDefine,
 * and SceneCustomLogic later calls InitUI once the scene loads, which routes to the overridable
 * OnInitUI that opens the scene's widgets.
 */
using UnityEngine;
using PureMVC.Interfaces;

namespace Game.Brivotra
{
    public class BasicSceneUIStrategy
    {
        public SceneCustomLogic parentLogic;

        private NxSceneObj m_sceneObj;
        /// <summary>
        /// Needs NxUIDefine.Instance, which only the NxUIDefine constructor sets; registering
        /// replaces any earlier definition, so the most recently built UI strategy's definition is
        /// the active one.
        /// </summary>
        public BasicSceneUIStrategy(INxUIDefineStrategy uiDefine)
        {
            NxUIDefine.Instance.RegisterDefine(uiDefine);
        }

        private int m_intSceneId;

        public void InitUI()
        {
            OnInitUI();
        }

        public virtual void OnStart()
        {

        }

        public virtual void OnEnd()
        {
        }

        /// <summary>
        /// Default widgets for subclasses that call base: the screen-click layer and the floating
        /// hurt numbers.
        /// </summary>
        protected virtual void OnInitUI()
        {
            NxLayout.Instance.OpenWidget(NxUIWidgetNameDef.ScreenClickWidget);
            NxLayout.Instance.OpenWidget(NxUIWidgetNameDef.SpriteShowHurtView);
        }

        public virtual void OnProcess(float time, float tick)
        {
        }

        public virtual void OnPause()
        {
        }
        public virtual void OnResume()
        {
        }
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
    }
}
