/*
 * One row of a scroll panel that shows up to five cheat entries as buttons. Load binds child
 * objects Button0 to Button4 to CheatLineItem wrappers, and SetData hands them a list of
 * CheatConfigVo in order. Each item calls the shared click delegate with its entry and shows the
 * entry's title and description as a tooltip. The click delegate can be set before or after Load:
 * it is kept in m_onClick and copied onto items as they are created.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
namespace Game.Brivotra
{
    public class CheatLineCell : IOptimalScrollPanelCell
    {
        private CheatItemClick m_onClick;
        private GameObject m_go;
        private List<CheatLineItem> m_listItem = new List<CheatLineItem>();

        /// <summary>
        /// 列编号
        /// </summary>
        public int intLineIndex
        {
            get;
            set;
        }

        /// <summary>
        /// 子编号
        /// </summary>
        public int intSubIndex
        {
            get;
            set;
        }

        public void SetData(object data)
        {
            List<CheatConfigVo> _data = (List<CheatConfigVo>)data;
            // Fills buttons from the list in order: three entries fill buttons 0 to 2 and set 3
            // and 4 to null, which shows "None". Entries past the fifth are ignored. Load must
            // have run first.
            for (int i = 0; i < m_listItem.Count; i++)
            {
                if (i < _data.Count)
                {
                    m_listItem[i].data = _data[i];
                }
                else {
                    m_listItem[i].data = null;
                }
            }
        }



        public void Open()
        {
            m_go.SetActive(true);
        }

        public void Close()
        {
            m_go.SetActive(false);
        }

        public void SetPosition(float x, float y)
        {
            NxUICommonTools.SetLocalPosition(m_go, x, y, 0f);
        }

        public void Destroy()
        {
            UIModelManager.Instance.DestroyUIGameObject(m_go);
        }

        public void Load(GameObject obj)
        {
            m_go = obj;
            // The row has exactly five buttons, named Button0 to Button4.
            for (int i = 0; i < 5; i++)
            {
                CheatLineItem _item = new CheatLineItem();
                _item.Load(NxUICommonTools.GetChild(m_go,"Button" + i));
                // A delegate set before Load is applied here, since the items did not exist when
                // it was set.
                if (null != m_onClick)
                    _item.onClick = m_onClick;
                m_listItem.Add(_item);
            }
        }

        #region 类定义


        public delegate void CheatItemClick(CheatConfigVo data);

        #endregion

        #region 属性与方法
        public CheatItemClick onClick
        {
            set
            {
                // Applied to the items that already exist and also stored for items that Load
                // creates later.
                for (int i = 0; i < m_listItem.Count; i++ )
                {
                    m_listItem[i].onClick = value;
                }
                m_onClick = value;
            }
         }

        #endregion



        private class CheatLineItem
        {
            private CheatItemClick m_onClick;
            private GameObject m_go;
            private CheatConfigVo m_data;
            private UILabel m_txtBtn;
            public CheatLineItem()
            {

            }

            public CheatConfigVo data
            {
                set 
                {
                    // A null entry shows "None" and makes the button's click and tooltip do
                    // nothing.
                    m_data = value;
                    if (null != m_data)
                    {
                        m_txtBtn.text = m_data.strTitle;
                    }
                    else {
                        m_txtBtn.text = "None";
                    }
                }
            }

            public void Load(GameObject obj)
            {
                m_go = obj;

                m_txtBtn = NxUICommonTools.GetChild<UILabel>(obj, "Label");

                NxUICommonTools.GetChild<UIButton>(m_go, null).onClick.Add(new EventDelegate(
                    () =>
                        {
                            // Clicks are ignored until both an entry and a delegate are set.
                            if (null != m_data && null != m_onClick)
                            {
                                m_onClick.Invoke(m_data);
                            }
                        }
                    ));
                        UIEventListener.Get(m_go).onTooltip = (d, value) =>
                            {
                                // Tips are shown only when the tooltip turns on; the off event is
                                // ignored.
                                if (value)
                                {
                                    if (null != m_data)
                                    {
                                        NxComTips.Show(m_data.strTitle, m_data.strDes);
                                    }
                                }
                            };
            }

            public CheatItemClick onClick
            {
                set
                {
                    m_onClick = value;
                }
            }





        }


    }
}
