/*
 * Implements the titled tip popup. It holds a title and body text, loads its prefab
 * asynchronously, and fills both labels when opened. SetContent stores the strings and writes them
 * to the labels straight away only when the widget reports it is ready. OnOpen writes them again
 * in any case. A click on the background closes the popup. Destroying it also removes the timer
 * named NxExplainPopView before the UI object is released.
 */
using UnityEngine;
using Game.Brivotra;

namespace Game.Brivotra
{
    public class NxComTitleTips:NxBasicWidget
    {
        #region 属性
        private string m_strTitle = null;
        private string m_strContent = null;

        private UIPanel m_panel = null;
        private UILabel m_txtTitle = null;
        private UILabel m_txtContent = null;
        private UISprite m_spBg = null;
        #endregion 属性

        /// <summary>
        /// 显示文字内容
        /// </summary>
        public void SetContent(string title, string content)
        {
            m_strTitle = title;
            m_strContent = content;

            // The labels are assigned only in the load callback, so this check keeps label access
            // out of the time before that. The stored strings still reach the labels in OnOpen.
            if (isReady)
            {
                m_txtTitle.text = m_strTitle;
                m_txtContent.text = m_strContent;
            }
        }

        #region NXWidget接口
        /// <summary>
        /// 加载UI
        /// </summary>
        protected override void OnLoad()
        {
            SetStepCount(1);

            UIModelManager.Instance.GetUIGameObject(NxWidgetUrlConfig.uiUrlTitleTips, delegate(GameObject obj, object data)
            {
                this.gv = obj;
                m_panel = NxUICommonTools.GetChild<UIPanel>(this.gv, null);

                m_txtTitle = NxUICommonTools.GetChild<UILabel>(this.gv, "LabelName");
                m_txtContent = NxUICommonTools.GetChild<UILabel>(this.gv, "LabelContent");

                m_spBg = NxUICommonTools.GetChild<UISprite>(this.gv, "Bg");
                // Makes the background clickable. With onClickHandler set to OnClickClose below, a
                // click closes this popup.
                AddClickTrigger(m_spBg, null);

                onClickHandler = OnClickClose;

                Step(1);
            });
        }

        /// <summary>
        /// 销毁
        /// </summary>
        protected override void OnDestroy()
        {
            NxTimer.Instance.RemoveTimer("NxExplainPopView");
            UIModelManager.Instance.DestroyUIGameObject(NxWidgetUrlConfig.uiUrlTitleTips, gv);
        }

        /// <summary>
        /// 打开
        /// </summary>
        protected override void OnOpen()
        {
            // Depth is reassigned on every open.
            m_panel.depth = nextPanelDepth;
            m_txtTitle.text = m_strTitle;
            m_txtContent.text = m_strContent;
            this.gv.SetActive(true);
            m_spBg.UpdateAnchors();
            // Title anchors are refreshed as well, because the title text can change between
            // opens.
            m_txtTitle.UpdateAnchors();
        }

        /// <summary>
        /// 关闭
        /// </summary>
        protected override void OnClose()
        {
            this.gv.SetActive(false);
        }
        #endregion
        /// <summary>
        /// 关闭回调
        /// </summary>
        /// <param name="go"></param>
        /// <param name="pos"></param>
        private void OnClickClose(GameObject go, Vector2 pos)
        {
            NxLayout.Instance.CloseWidget(NxUIWidgetNameDef.TitleTipWidget);
        }
    }
}
