/*
 * Implements a tip popup that closes when tapped, plus static helpers that show plain or titled
 * tips. Show(content) stores the text on the registered tip widget and then opens it. OnOpen
 * copies the stored text into the label, so the content must be set before opening. The titled
 * overload hands off to NxComTitleTips. OnLoad fetches the prefab asynchronously, finds the panel,
 * label and background, and completes its single load step. A click on the background closes the
 * tip.
 */
using UnityEngine;
using Game.Brivotra;

namespace Game.Brivotra
{
    public class NxComTips:NxBasicWidget
    {
        #region 属性
        private UIPanel m_panel = null;
        private UISprite m_spBg = null;

        private UILabel m_txtContent = null;
        private string m_strContent = null;
        #endregion 属性

        /// <summary>
        /// 显示提示板
        /// </summary>
        /// <param name="content">提示内容(string)</param>
        public static void Show(string content)
        {
            // If the widget is not found, the call does nothing.
            NxComTips tip = NxLayout.Instance.GetWidget<NxComTips>(NxUIWidgetNameDef.TipWidget, false);
            if (tip != null)
            {
                tip.strContent = content;
                NxLayout.Instance.OpenWidget(NxUIWidgetNameDef.TipWidget);
            }
        }
        /// <summary>
        /// 显示提示板
        /// </summary>
        /// <param name="title">提示标题(string)</param>
        /// <param name="content">提示内容(string)</param>
        /// <param name="bDefaultColor">标题是否为默认色，默认为true</param>
        public static void Show(string title, string content, bool bDefaultColor = true)
        {
            NxComTitleTips tip = NxLayout.Instance.GetWidget<NxComTitleTips>(NxUIWidgetNameDef.TitleTipWidget, false);
            if (tip != null)
            {
                // With the default color, the title is wrapped in the yellow color prefix and the
                // [-] tag that ends it. For example, a title Hint becomes the yellow prefix, then
                // Hint, then [-]. With bDefaultColor false the title is used unchanged.
                title = bDefaultColor ? string.Format("{0}{1}[-]", ColorTools.GetColor(ColorTools.ColorKind.YELLOW), title) : title;
                tip.SetContent(title, content);
                NxLayout.Instance.OpenWidget(NxUIWidgetNameDef.TitleTipWidget);
            }
        }
        /// <summary>
        /// 关闭提示板
        /// </summary>
        public static void CloseShow()
        {
            // Closes both kinds of tip, so the caller does not need to know which one is showing.
            NxLayout.Instance.CloseWidget(NxUIWidgetNameDef.TitleTipWidget);
            NxLayout.Instance.CloseWidget(NxUIWidgetNameDef.TipWidget);
        }

        /// <summary>
        /// 显示文字内容
        /// </summary>
        public string strContent
        {
            // Write-only. The label is filled only in OnOpen, so setting this while the tip is
            // already open shows nothing new until it is opened again.
            set
            {
                m_strContent = value;
            }
        }
        #region NXWidget接口
        /// <summary>
        /// 加载UI
        /// </summary>
        protected override void OnLoad()
        {
            // One load step, completed by Step(1) inside the asynchronous callback below.
            SetStepCount(1);

            UIModelManager.Instance.GetUIGameObject(NxWidgetUrlConfig.uiUrlTips, delegate(GameObject obj, object data)
            {
                this.gv = obj;
                m_panel = NxUICommonTools.GetChild<UIPanel>(this.gv, null);

                m_txtContent = NxUICommonTools.GetChild<UILabel>(this.gv, "Label");

                m_spBg = NxUICommonTools.GetChild<UISprite>(this.gv, "Bg");
                // Makes the background clickable. Because onClickHandler is set to OnClickClose
                // just below, a click on it dismisses the tip.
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
            UIModelManager.Instance.DestroyUIGameObject(NxWidgetUrlConfig.uiUrlTips, gv);
        }

        /// <summary>
        /// 打开
        /// </summary>
        protected override void OnOpen()
        {
            // Depth is assigned on every open, not once at load.
            m_panel.depth = nextPanelDepth;
            m_txtContent.text = this.m_strContent;
            this.gv.SetActive(true);
            // Anchors are refreshed after the new text is set and the object is active.
            m_spBg.UpdateAnchors();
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
            // Closes by widget name, the same way CloseShow does.
            NxLayout.Instance.CloseWidget(NxUIWidgetNameDef.TipWidget);
        }
    }
}
