/*
 * Implements a waiting widget whose label cycles through three queuing texts with one, two and
 * three dots. The constructor builds the list of texts. OnLoad fetches the prefab and shows the
 * first text. OnProcess advances the text each time elapsed time crosses a whole second, and
 * restarts the cycle every three seconds.
 */
using System.Collections.Generic;

using UnityEngine;
using Game.Brivotra;

namespace Game.Brivotra
{
    public class NxComWaitingView : NxBasicWidget
    {
        #region 属性
        private UIPanel m_panel = null;
        private UILabel m_txtContent = null;

        /// <summary>
        /// Seconds elapsed in the current three-second cycle.
        /// </summary>
        private float m_fltTime = 0;
        /// <summary>
        /// Last whole-second step shown, so the label is rewritten only when the step changes.
        /// </summary>
        private int m_intTime = 0;
        /// <summary>
        /// Index 0 has one dot, 1 has two and 2 has three.
        /// </summary>
        private List<string> m_listDot = null;
        #endregion 属性


        public NxComWaitingView()
        {
            List<string> listDot = new List<string>();
            listDot.Add("Queuing.");
            listDot.Add("Queuing..");
            listDot.Add("Queuing...");
            m_listDot = listDot;
        }

        #region NXWidget接口
        /// <summary>
        /// 加载UI
        /// </summary>
        protected override void OnLoad()
        {
            SetStepCount(1);

            UIModelManager.Instance.GetUIGameObject(NxWidgetUrlConfig.uiUrlWaitingView, delegate(GameObject obj, object data)
            {
                this.gv = obj;
                m_panel = UtilsGameObj.CheckComponent<UIPanel>(this.gv);
                m_txtContent = NxUICommonTools.GetChild<UILabel>(this.gv, "Label");
                m_txtContent.text = m_listDot[0];
                Step(1);
            });
        }

        /// <summary>
        /// 销毁
        /// </summary>
        protected override void OnDestroy()
        {
            UIModelManager.Instance.DestroyUIGameObject(NxWidgetUrlConfig.uiUrlWaitingView, gv);
        }

        /// <summary>
        /// 打开
        /// </summary>
        protected override void OnOpen()
        {
            m_panel.depth = nextPanelDepth;
            this.gv.SetActive(true);
        }

        /// <summary>
        /// 关闭
        /// </summary>
        protected override void OnClose()
        {
            this.gv.SetActive(false);
        }

        /// <summary>
        /// 每帧更新
        /// </summary>
        /// <param name="curTime"></param>
        /// <param name="tick"></param>
        public override void OnProcess(float curTime, float tick)
        {
            // Ceiling turns elapsed time into a step. At 0.4 s the step is 1, which shows two
            // dots. At 1.2 s it is 2, which shows three dots. At 2.5 s it is 3, and 3 % 3 gives
            // the one-dot text. Once the time reaches 3, the else branch resets everything to zero
            // and the one-dot text.
            if (m_fltTime < 3)
            {
                m_fltTime += tick;
                int intTime = (int)System.Math.Ceiling(m_fltTime);
                if (intTime != m_intTime)
                {
                    m_intTime = intTime;
                    m_txtContent.text = m_listDot[m_intTime % 3];
                }
            }
            else
            {
                m_fltTime = 0;
                m_intTime = 0;
                m_txtContent.text = m_listDot[0];
            }
        }
        #endregion
    }
}
