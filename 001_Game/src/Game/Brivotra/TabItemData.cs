/*
 * Controller for one tab instance. SetItemGO stores the GameObject, toggle group, tab index and
 * click callback, then Awake finds the name label, toggle and optional red dot and hooks the click
 * listener. SetSelect updates the toggle, optionally recolors the label, and can clear the red
 * dot. Subclasses may override Awake, SetTabName and SetSelect.
 */
using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// 页签子项数据对象，可按子项界面做不同的子类
    /// </summary>
    public class TabItemData
    {
        protected GameObject m_tabObj;
        protected UILabel tab_name;
        protected UIToggle tab_toggle;
        protected int m_tabGroup;
        protected System.Action<int> m_ClickCallBack;
        protected int m_tabIndex;

        protected UILabel reddot_num = null;
        protected GameObject reddot = null;

       protected  bool m_useCustomColor = false;

        protected bool m_RedDotClickUnSee = true;
        protected Color32 m_selectColor = new Color32(255, 255, 255, 255);
        protected Color32 m_unSelectColor = new Color32(255, 255, 255, 255);

        public TabItemData()
        {}

        public void SetItemGO(GameObject tabObj, int tabGroup, int tabIndex, System.Action<int> callBack)
        {
            m_tabObj = tabObj;
            m_tabGroup = tabGroup;
            m_tabIndex = tabIndex;
            m_ClickCallBack = callBack;
            Awake();
        }

        protected virtual void Awake()
        {
            // Requires a child named tab_name with a UILabel. The toggle and the red dot are
            // optional.
            tab_name = NxUICommonTools.GetChild(m_tabObj, "tab_name").GetComponent<UILabel>();
            tab_toggle = m_tabObj.GetComponent<UIToggle>();
            if (null != tab_toggle)
            {
                tab_toggle.value = false;
                // Every tab of one helper shares this group, so turning one toggle on turns the
                // others off.
                tab_toggle.group = m_tabGroup;
            }


            // 红点统一获取处理
            Transform reddotTransform = m_tabObj.transform.FindChild("UIRedDot");
            if(null != reddotTransform)
            {
                reddot = reddotTransform.gameObject;
                reddot_num = NxUICommonTools.GetChild<UILabel>(reddot, "Label");
                // The dot starts hidden until SetRetDotNum gives a positive count.
                reddot.SetActive(false);
            }

            UIEventListener.Get(m_tabObj).onClick = OnBtnClick;
        }

        public void SetRedDotClick(bool isUnsee)
        {
            m_RedDotClickUnSee = isUnsee;
        }

        public virtual void SetTabName(string name)
        {
            if (null != tab_name)
            {
                tab_name.text = name;
            }
        }

        public void SetUseCustomColor(bool isUse = true)
        {
            m_useCustomColor = isUse;
        }

        /// <summary>
        /// 设置页签选中文字颜色
        /// </summary>
        public void SetSelectTextColor(Color32 color)
        {
            m_selectColor = color;
        }

        /// <summary>
        /// 设置页签未选中文字颜色
        /// </summary>
        public void SetUnselectTextColor(Color32 color)
        {
            m_unSelectColor = color;
        }
        public virtual void SetSelect(bool value)
        {
            if (null != tab_toggle)
            {
                // Custom colors use tab_name directly, so this path expects the label to exist.
                tab_toggle.Set(value);
            }
            if (m_useCustomColor)
            {
				if( value )
				{
					tab_name.color = m_selectColor;
				}
				else
				{
					tab_name.color = m_unSelectColor;
				}
				
            }
            if (value && m_RedDotClickUnSee == true)
            {
                // A count of 0 hides the dot. This happens only on selection, and only while
                // clearing on click is enabled.
                SetRetDotNum(0, false);
            }
        }

        private void OnBtnClick(GameObject obj)
        {
            if (null != m_ClickCallBack)
            {
                // Sends the stored index, so the helper learns which tab was clicked without
                // searching.
                m_ClickCallBack(m_tabIndex);
            }
        }


        /// <summary>
        /// 红点统一管理 设置数据
        /// </summary>
        /// <param name="num">设置数据</param>
        /// <param name="isShowNum">是否开启数据显示</param>
        public void SetRetDotNum(int num, bool isShowNum = false)
        {
            if (null != reddot)
            {
                // The dot is visible only for positive counts. For example, SetRetDotNum(5, true)
                // shows the dot with the text 5, while a count of 0 hides it whatever isShowNum
                // is.
                reddot.SetActive(num > 0);
                if (!isShowNum)
                {
                    if (null != reddot_num)
                    {
                        reddot_num.gameObject.SetActive(false);
                    }
                }
                else
                {
                    if (null != reddot_num)
                    {
                        reddot_num.gameObject.SetActive(true);
                        reddot_num.text = num.ToString();
                    }
                }
            }
        }
    }
}
