/*
 * Manages the Lua-driven UI widgets shown over a character, stored by integer key. A widget is
 * registered at once but joins m_listView only when its Load callback fires. Only widgets in that
 * list receive position, rotation, open and close calls. Rotation writes are replaced by a
 * rotation along the main camera's forward, so the widgets face the camera.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Game.Brivotra
{
    /// <summary>
    /// 角色身上的UI表现Model
    /// </summary>
    public class SpriteUIModel : NxObjModel
    {
        public const int SpriteUIName = 0;
        public const int SpriteUIDrop = 1;
        public const int SpriteUIBlood = 2;
        public const int SpriteUITitle = 3;
        public const int SpriteUIBuff = 4;
        public const int SpriteConvey = 5;
        public const int SpriteUITalk = 6;
        bool m_isDestroy;
        /// <summary>
        /// Remembers HideModel so that widgets finishing their load later stay closed.
        /// </summary>
        bool m_isHidden;
        Transform m_trans;
        List<NxLuaWidget> m_listView = new List<NxLuaWidget>();
        Dictionary<int, NxLuaWidget> m_views = new Dictionary<int, NxLuaWidget>();

        public SpriteUIModel()
        {
        }

        /// <summary>
        /// 增加一个效果-挂载在对方的锚点上
        /// </summary>
        /// <param name="intKey"></param>
        /// <param name="model"></param>
        public bool AddView(int intKey, NxLuaWidget obj)
        {
            // A null widget or a key already in use returns false without loading anything.
            if (!m_views.ContainsKey(intKey) && obj != null)
            {
                m_views.Add(intKey, obj);
                obj.Load((NxWidget widget) => { 
                    // On load the widget takes the pose current at that moment, not the one at
                    // AddView time, and is opened unless the model is hidden.
                    obj.SetPosition(m_objPosition);
                    obj.SetRotation(m_objRotation);
                    if (!m_isHidden)
                        obj.Open();
                    m_listView.Add(obj);
                });
                return true;
            }
            return false;
        }

        /// <summary>
        /// 移除一个效果
        /// </summary>
        /// <param name="intKey"></param>
        public bool DelView(int intKey)
        {
            if (m_views.ContainsKey(intKey))
            {
                NxLuaWidget vm = m_views[intKey];
                // Destroy drops the widget's pending load callback, so a widget removed before
                // loading never reaches m_listView.
                vm.Destroy();
                m_listView.Remove(vm);
                m_views.Remove(intKey);
                return true;
            }
            return false;
        }

        public void RemoveAllView()
        {
            // Destroys every registered widget, loaded or not, then clears both collections.
            var etor = m_views.Values.GetEnumerator();
            while (etor.MoveNext())
            {
                etor.Current.Destroy();
            }
            m_views.Clear();
            m_listView.Clear();
        }

        public NxLuaWidget GetView(int intkey)
        {
            if (m_views.ContainsKey(intkey))
            {
                return m_views[intkey];
            }
            return null;
        }

        public override void Destory()
        {
            RemoveAllView();
            base.Destory();
        }

        public override Vector3 position
        {
            get { return m_objPosition; }
            set
            {
                // Only a changed position is pushed to the widgets, so a character standing still
                // does not touch each widget every frame.
                if (m_objPosition != value)
                {
                    m_objPosition = value;

                    for (int i = 0; i < m_listView.Count; ++i)
                    {
                        m_listView[i].SetPosition(value);
                    }
                }
              
            }
        }

        public override Quaternion rotation
        {
            get { return m_objRotation; }
            set
            {
                // 强制面朝相机
                value = Quaternion.LookRotation(Camera.main.transform.forward);

                // The caller's rotation is discarded and Camera.main must exist. Widgets are
                // updated only when the camera direction has changed.
                if (value != m_objRotation)
                {
                    m_objRotation = value;
                    for (int i = 0; i < m_listView.Count; ++i)
                    {
                        m_listView[i].SetRotation(value);
                    }
                }
               
            }
        }

        public override void HideModel()
        {
            m_isHidden = true;
            for (int i = 0; i < m_listView.Count; ++i)
            {
                m_listView[i].Close();
            }
        }

        public override void ShowModel()
        {
            // Clearing the flag lets widgets that load later open; the ones already loaded are
            // opened here.
            m_isHidden = false;
            for (int i = 0; i < m_listView.Count; ++i)
            {
                m_listView[i].Open();
            }
        }
    }
}
