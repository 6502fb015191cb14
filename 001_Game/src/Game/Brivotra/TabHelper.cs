/*
 * Builds and drives a row of NGUI tabs inside a UITable. Each tab name gets a pooled prefab
 * instance paired with a TabItemData of type T. All tabs of one helper share a toggle group unique
 * to that helper. Selection is applied in the table's onReposition callback, so the highlight is
 * set after the layout. Clicks arrive through OnSubTabClick, which checks the player's level
 * against optional per-tab open levels before switching and raising onTabChange. Display settings
 * such as colors and red-dot behavior are kept on the helper, pushed to existing tabs, and
 * reapplied to tabs created later.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Game.Brivotra
{
    /// <summary>
    /// 利用UITable处理页签，
    /// </summary>
    public class TabHelper<T> where T : TabItemData
    {
        private UIScrollView m_scrollView = null;
        private UITable m_table;
        private int m_tabGroup;

        private GameObject m_tabPrefab;

        private string[] m_data = null; //界面数据

        private List<GameObject> m_prefab_pool = new List<GameObject>(); //UI控件
        private List<TabItemData> m_tabItemData = new List<TabItemData>(); //对应UI控件的控制类
        private int m_currentIndex = -1;//当前选择子项
		/// <summary>
		/// Entry i is the level needed to open tab i. Tabs past the end of the list have no level
		/// requirement.
		/// </summary>
		public List< int > m_openLvs = new List< int >();//当前子页签开启的

        string tabName;
        System.Type m_type = null;
        /// <summary>
        /// Filled only by the scroll view constructor. It supplies the step size that ScrollToTab
        /// multiplies by the tab index.
        /// </summary>
        private Bounds prefabBounds;

        /// <summary>
        /// Shared counter. Each constructor pre-increments it, so every helper gets a distinct
        /// toggle group value.
        /// </summary>
        static int tabGroup = 69475438;

        private Vector3 m_ori_pos;
        private Vector2 m_ori_offset;

        /// <summary>
        /// Invoked with the new index after a click changes the tab. onTableReposition runs after
        /// each layout triggered through RepositionTable.
        /// </summary>
        public System.Action<int> onTabChange;
        public System.Action onTableReposition;

        private bool m_useCustomColor = false;

        private bool m_RedDotClickUnSee = true;
        private Color32 m_selectColor = new Color32(255, 255, 255, 255);
        private Color32 m_unSelectColor = new Color32(255, 255, 255, 255);

        public TabHelper(UITable table, GameObject tabPrefab)
        {
            m_table = table;
            m_tabPrefab = tabPrefab;
            m_tabPrefab.SetActive(false);
            tabName = tabPrefab.name;
            m_type = typeof(T);
            m_tabGroup = ++tabGroup;//让每个tabHelper有一个唯一的tabGroup
        }

        /// <summary>
        /// Also records the scroll view's starting position and clip offset. ScrollToTab measures
        /// every scroll from these values rather than from the current position.
        /// </summary>
        public TabHelper(UITable table, GameObject tabPrefab, UIScrollView scrollView)
        {
            m_scrollView = scrollView;
            m_table = table;
            m_tabPrefab = tabPrefab;
            tabName = tabPrefab.name;
            m_type = typeof(T);
            m_tabGroup = ++tabGroup;

            UIWidget[] uiWedgets = tabPrefab.GetComponents<UIWidget>();
            prefabBounds = new Bounds();
            for (int i = 0; i < uiWedgets.Length; i++)
            {
                // Starts from a default Bounds at the origin, so the combined box also spans the
                // origin.
                prefabBounds.Encapsulate(uiWedgets[i].CalculateBounds());
            }

            m_ori_pos = scrollView.transform.localPosition;
            m_ori_pos = new Vector3(m_ori_pos.x, m_ori_pos.y, m_ori_pos.z);
            m_ori_offset = scrollView.panel.clipOffset;
            m_ori_offset = new Vector2(m_ori_offset.x, m_ori_offset.y);
        }

        /// <summary>
        /// 获取当前页签数据
        /// </summary>
        public string[] tabNames
        {
            get
            {
                return m_data;
            }
        }

        /// <summary>
        /// 获取页签选项
        /// </summary>
        public GameObject getTabItem( int index )
        {
            // Hidden pooled tabs beyond the current names are still returned. Null is returned
            // only past the pool.
            if( index < m_prefab_pool.Count )
            {
                return m_prefab_pool[index];
            }
            return null;
        }

		public void SetUseCustomColor(bool isUse = true)
		{
			m_useCustomColor = isUse;
			// The flag is stored for tabs created later and applied to tabs that already exist.
			// The color and red-dot setters below follow the same pattern.
			for (int i = 0; i < m_tabItemData.Count; i++)
			{
				m_tabItemData[i].SetUseCustomColor(isUse);
			}
		}

		/// <summary>
		/// 设置页签选中文字颜色
		/// </summary>
		public void SetTabSelectTextColor(Color32 color)
		{
			m_selectColor = color;
			for (int i = 0; i < m_tabItemData.Count; i++)
			{
				m_tabItemData[i].SetSelectTextColor(color);
			}
		}

		/// <summary>
		/// 设置页签未选中文字颜色
		/// </summary>
		public void SetTabUnselectTextColor(Color32 color)
		{
			m_unSelectColor = color;
			for (int i = 0; i < m_tabItemData.Count; i++)
			{
				m_tabItemData[i].SetUnselectTextColor(color);
			}
		}

        public void SetRedDotClickUnsee(bool isUnSee)
        {
            m_RedDotClickUnSee = isUnSee;
            for (int i = 0; i < m_tabItemData.Count; i++)
			{
				m_tabItemData[i].SetRedDotClick(isUnSee);
            }
        }

		/// <summary>
		/// 设置页签选项脚本
		/// </summary>
		public TabItemData getTabScript( int index )
		{
			if( index < m_tabItemData.Count )
			{
				return m_tabItemData[index];
			}
			return null;
		}

        public void ScrollToTab(int index)
        {
            if( null == m_scrollView )
            {
                return ;
            }
            if( m_scrollView.movement == UIScrollView.Movement.Horizontal)
            {
                // The panel moves one way and its clip offset the other way by the same amount,
                // which shifts the visible window. For example, index 3 with tab width 100 gives
                // position x minus 300 and clip offset x plus 300.
                m_scrollView.transform.localPosition = new Vector3(m_ori_pos.x - index * prefabBounds.size.x, m_ori_pos.y, m_ori_pos.z);
                m_scrollView.panel.clipOffset = new Vector2(m_ori_offset.x + index * prefabBounds.size.x, m_ori_offset.y);
            }
            else if(m_scrollView.movement == UIScrollView.Movement.Vertical)
            {
                m_scrollView.transform.localPosition = new Vector3(m_ori_pos.x, m_ori_pos.y + index * prefabBounds.size.y, m_ori_pos.z);
                m_scrollView.panel.clipOffset = new Vector2(m_ori_offset.x, m_ori_offset.y - index * prefabBounds.size.y);
            }
            // Replaces the default reposition callback. After this layout, the selected tab is
            // re-highlighted and the view is clamped inside its bounds.
            m_table.onReposition = OnScrollReposition;
            m_table.repositionNow = true;

        }

        void OnScrollReposition()
        {
            m_tabItemData[m_currentIndex].SetSelect(true);
            m_scrollView.RestrictWithinBounds(true);
        }

        /// <summary>
        /// 設置tab名稱
        /// </summary>
        /// <param name="Names"></param>
        public void SetTabName(string[] Names)
        {
             // The array is kept by reference. UpdateTab also resets the selection to the first
             // tab.
             m_data = Names;
             UpdateTab();
        }

		/// <summary>
		/// 设置子页签开启等级
		/// </summary>
		/// <param name="lvs"></param>
		public void SetOpenLv( int[] lvs )
		{
			m_openLvs.Clear ();
			// Replaces any previous levels rather than merging with them.
			m_openLvs.AddRange( lvs );
		}

        /// <summary>
        /// 暂时屏蔽掉哪个tabItem，参数为tabList的索引
        /// </summary>
        public void MaskTab(int[] maskList, bool isActive = false)
        {
            if(m_data != null)
            {
                // All tabs for the current names are shown first. This way, tabs masked by an
                // earlier call reappear unless they are masked again.
                for (int i = 0; i < m_data.Length; i++)
                {
                    m_prefab_pool[i].SetActive(true);
                }
            }
            
            if(maskList != null)
            {
                int index = 0;
                for (int i = 0; i < maskList.Length; i++)
                {
                    index = maskList[i];
                    // Indices past the pool are skipped. isActive defaults to false, which hides
                    // the listed tabs.
                    if (index < m_prefab_pool.Count)
                    {
                        m_prefab_pool[index].SetActive(isActive);
                    }
                }
            }
            
            m_table.repositionNow = true;
        }

        public void Destroy()
        {
            m_data = null;
            // Tab controllers are simply dropped, with no teardown call. Only the GameObjects are
            // destroyed.
            m_tabItemData.Clear();
            while (m_prefab_pool.Count > 0)
            {
                GameObject tabItem = m_prefab_pool[0];
                m_prefab_pool.RemoveAt(0);
                GameObject.Destroy(tabItem);
            }
            m_prefab_pool.Clear();
        }

        private void UpdateTab()
        {
            //先看是否需要调整数组大小
            if (m_data.Length < m_prefab_pool.Count)
            {
                UnActiveTab();
            }
            else if (m_data.Length > m_prefab_pool.Count)
            {
                NewTab();
            }
            //刷新数据
            for (int i = 0; i < m_data.Length; i++)
            {
                m_prefab_pool[i].SetActive(true);
                m_tabItemData[i].SetTabName(m_data[i]);
                m_tabItemData[i].SetSelect(false);
            }
            // The setter unhighlights the old tab and schedules the layout. OnReposition then
            // highlights tab 0.
            currentIndex = 0;
        }

        // 多出来的界面隐藏
        private void UnActiveTab()
        {
            for (int i = m_data.Length; i < m_prefab_pool.Count; i++)
            {
                // The surplus tabs are only deactivated. Their controllers stay in the list for
                // reuse.
                m_prefab_pool[i].SetActive(false);
            }
        }
        // 创建需要的tab
        private void NewTab()
        {
            int iNum = m_data.Length - m_prefab_pool.Count;
            int index = m_prefab_pool.Count;
            for (int i = 0; i < iNum; i++)
            {
                GameObject insObj = Object.Instantiate(m_tabPrefab) as GameObject;
                Tools.SetParent(insObj.transform, m_table.gameObject.transform);
                insObj.name = tabName + "_" + index.ToString();
                m_prefab_pool.Add(insObj);
                TabItemData tabItem = System.Activator.CreateInstance(m_type) as TabItemData;


                // index is the pool position, and the tab reports it back through OnSubTabClick
                // when clicked. It shares the helper's toggle group.
                tabItem.SetItemGO(insObj, m_tabGroup, index, OnSubTabClick);
                tabItem.SetRedDotClick(m_RedDotClickUnSee);

                //设置页签选中文字颜色
                tabItem.SetUseCustomColor(m_useCustomColor);
                tabItem.SetSelectTextColor(m_selectColor);
                tabItem.SetUnselectTextColor(m_unSelectColor);

                tabItem.SetSelect(false);
                m_tabItemData.Add(tabItem);
                index++;
                // Created inactive; UpdateTab activates tabs that have a name.
                insObj.SetActive(false);
            }
        }

        /// <summary>
        /// 当前选择项索引设置和获取
        /// </summary>
        public int currentIndex
        {
            get
            {
                return m_currentIndex;
            }
            set
            {
                // 设置新的选中页签
                if (m_currentIndex != -1 && m_currentIndex < m_tabItemData.Count)
                {
                    m_tabItemData[m_currentIndex].SetSelect(false);
                }
                m_currentIndex = value;
                RepositionTable();
            }
        }

        public void RepositionTable()
        {
            m_table.onReposition = OnReposition;
            m_table.repositionNow = true;
        }

        void OnReposition()
        {
            // Runs after the table layout, so the highlight is applied to tabs in their final
            // positions.
            m_tabItemData[m_currentIndex].SetSelect(true);
            if(onTableReposition != null)
            {
                onTableReposition();
            }
        }

        private void OnSubTabClick(int index)
        {
			// Level reads default to 0 when stLv is missing. For example, with open levels {1, 10}
			// and the player at level 5, clicking tab 1 is refused.
			int Lv = RoleInfoModel.Instance.roleBasicInfo.Get<int>("stLv", 0);
			if( index < m_openLvs.Count && Lv < m_openLvs[index] )
			{
				MSG.Instance.Show( string.Format("Function opens at Lv. {0}", m_openLvs[index]) );
				if( m_currentIndex != -1 )
				{
					// Reasserts the current tab's selection so that, within the toggle group, the
					// refused tab is not left as the chosen one.
					m_tabItemData[m_currentIndex].SetSelect( true );
				}
				return;
			}
            // Clicking the already selected tab does nothing and does not raise onTabChange.
            if (m_currentIndex != index)
            {
                m_tabItemData[m_currentIndex].SetSelect(false);
                m_currentIndex = index;
                m_tabItemData[m_currentIndex].SetSelect(true);

                if (onTabChange != null)
                    onTabChange(index);
            }
        }
    }
}
