/*
 * A widget with one button and one input field; pressing the button passes the input label's text
 * to a callback. OnLoad fetches the prefab asynchronously and fills the control fields only in its
 * callback. SetDeafultValue, OnActive and the open, close and position overrides therefore need
 * that load to have finished.
 */
using UnityEngine;


namespace Game.Brivotra
{
    public class CheatCellItem : NxBasicWidget
    {
        public const string CheatCellItemModelUrl = "UICheat/UICheatItem";
        private GameObject m_go;
        private UIButton m_btnEnter;
        private UILabel m_labelbBtn;
        private UIInput m_inputLable;
        private CheatProxy.cheatHandler m_call;
        public CheatCellItem()
        {

        }

        /// <summary>
        /// 设置默认的按钮和输入框字符串，
        /// </summary>
        /// <param name="buttonLabel"></param>
        /// <param name="labelStr"></param>
        public void SetDeafultValue(string buttonLabel,string labelStr ,CheatProxy.cheatHandler callback)
        {
            m_call = callback;
            m_labelbBtn.text = buttonLabel;
            m_inputLable.defaultText = labelStr;
        }

        protected override void OnOpen()
        {
            m_go.SetActive(true);
        }

        protected override void OnClose()
        {
            m_go.SetActive(false);
        }

        protected override void OnLoad()
        {
            base.OnLoad();
            // One load step, completed by Step(1) once the prefab arrives.
            SetStepCount(1);
            UIModelManager.Instance.GetUIGameObject(CheatCellItemModelUrl, (GameObject obj, object param) =>
            {
                m_go = obj;
                m_go.SetActive(true);
                m_btnEnter	= NxUICommonTools.GetChild<UIButton>(obj,"Button");
                m_labelbBtn = NxUICommonTools.GetChild<UILabel>(obj, "Button/Label");
                m_inputLable = NxUICommonTools.GetChild<UIInput>(obj, "InputLabel");
                Step(1);
            });

        }

        protected override void OnActive()
        {
            base.OnActive();
            m_btnEnter.onClick.Add(new EventDelegate(BnttonClick));
        }
        protected override void OnSetPosition(float x, float y, UnityEngine.GameObject parentObj)
        {
            // A null parent keeps the current parent and only moves the object.
            if ( null != parentObj )
            {
                NxUICommonTools.SetGameObjectParent(m_go, parentObj);
            }
            NxUICommonTools.SetLocalPosition(m_go, x, y, 0f);
        }

        private void BnttonClick()
        {
            // Passes the text the input label shows; m_call must have been set through
            // SetDeafultValue first.
            m_call.Invoke(m_inputLable.label.text);
        }

    }
}
