/*
 * Base controller for one row managed by GridHelper or TableHelper. The helper creates it, hands
 * it its GameObject through SetItemGO, and then drives the virtual hooks: data and UpdateItem to
 * refresh, SetSelected for highlight, OnClose when hidden, and OnDestroy at teardown.
 */
using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// 子项數據對象，可子項界面做定制
    /// </summary>
    public class SubItemData
    {
        protected int m_item_index;//防止在动态list中索引不能被记录问题
        /// <summary>
        /// 子项UI对象，子类在Awake中据此获取需要的子物件
        /// </summary>
        protected GameObject m_itemObj;

        public SubItemData()
        {}

        public int index
        {
            set { m_item_index = value;}
            get { return m_item_index; }
        }

        public void SetItemGO(GameObject itemObj)
        {
            m_itemObj = itemObj;
            // Awake runs only after m_itemObj is set, so subclasses can look up child objects
            // there.
            Awake();//重要，子类初始化
        }

        protected virtual void Awake()
        {}

        // 数据对象，配合GridHelper类的使用
        public virtual object data
        {
            // Auto-property; a helper assigns it before each UpdateItem call.
            get;
            set;
        }
        public virtual void UpdateItem()//子项数据刷新，包括表现和数据
        {}

        public virtual void OnClose()//在子项隐藏时对监听数据和事件的移除，被动调用，GridHelper控制隐藏的子项
        {}

        public virtual void SetSelected(bool isSelected)//子项选中状态变更
        {}

        public virtual void OnDestroy()
        {}

    }
}
