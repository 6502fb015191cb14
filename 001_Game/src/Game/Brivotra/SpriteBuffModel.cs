/*
 * Groups the buff visuals of one character as child NxObjModels stored by integer key, each bound
 * to its own anchor when added. Process and Render tick this model's own anchor and then every
 * child in insertion order. Show and hide are only forwarded to the children. Removing a key, or
 * destroying this model, destroys the matching children.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Game.Brivotra
{
    /// <summary>
    /// 角色身上的Buffer状态的表现Model
    /// </summary>
    public class SpriteBuffModel : NxObjModel
    {
        public static int SpriteBufferShield = 1;
        public static int SpriteBufferBlood = 2;
        public static int SpriteBufferReBound = 3;
        public static int SpriteBufferPosition = 4;
        public static int SpriteBufferSilence = 5;
        public static int SpriteBufferVampire = 6;
        public static int SpriteBufferSpeedUp = 7;
        public static int SpriteBufferSpeedDown = 8;
        public static int SpriteBufferStun = 9;
        public static int SpriteBufferImmune = 10;
        public static int SpriteBufferNomove = 11;
        public static int SpriteBufferDamageReduce = 12;

        bool m_isDestroy;
        Transform m_trans;
        /// <summary>
        /// Holds the same children as m_views, in insertion order, for the per-frame loops.
        /// </summary>
        List<NxObjModel> m_listView = new List<NxObjModel>();
        Dictionary<int, NxObjModel> m_views = new Dictionary<int, NxObjModel>();

        public SpriteBuffModel()
        {
        }

        /// <summary>
        /// 增加一个效果-挂载在对方的锚点上
        /// </summary>
        /// <param name="intKey"></param>
        /// <param name="model"></param>
        public bool AddView(int intKey, NxObjModel model,IModelAnchor anchor)
        {
            // A duplicate key is rejected and the model is left unattached; otherwise AttachAnchor
            // detaches any anchor the model already had.
            if (!m_views.ContainsKey(intKey))
            {
                m_views.Add(intKey, model);
                m_listView.Add(model);
                model.AttachAnchor(anchor);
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
                NxObjModel vm = m_views[intKey];
                // The child is destroyed, which runs its anchor's OnDetach, before both
                // collections drop it.
                vm.Destory();
                m_listView.Remove(vm);
                m_views.Remove(intKey);
                return true;
            }
            return false;
        }

        public void RemoveAllView()
        {
            // Destroys every child first and then clears both collections, so the enumerator is
            // never used after the dictionary changes.
            var etor = m_views.Values.GetEnumerator();
            while (etor.MoveNext())
            {
                etor.Current.Destory();
            }
            m_views.Clear();
            m_listView.Clear();
        }

        public NxObjModel GetView(int intkey)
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
            // The pose is only stored; the children take their pose from their own anchors.
            set
            {
                m_objPosition = value;
            }
        }

        public override Quaternion rotation
        {
            get { return m_objRotation; }
            set
            {
                m_objRotation = value;
            }
        }

        public override void Process(float curTime, float tick)
        {
            base.Process(curTime, tick);
            for (int i = 0; i < m_listView.Count; ++i)
            {
                m_listView[i].Process(curTime, tick);
            }
        }

        public override void Render(float curTime, float tick)
        {
            // Own anchor first, then each child; a child whose anchor ends is detached inside its
            // own Render but stays in the list.
            base.Render(curTime, tick);
            for (int i = 0; i < m_listView.Count; ++i)
            {
                m_listView[i].Render(curTime, tick);
            }
        }

        /// <summary>
        /// Only the children are hidden; this model has nothing visible of its own.
        /// </summary>
        public override void HideModel()
        {
            for (int i = 0; i < m_listView.Count; ++i)
            {
                m_listView[i].HideModel();
            }
        }

        public override void ShowModel()
        {
            for (int i = 0; i < m_listView.Count; ++i)
            {
                m_listView[i].ShowModel();
            }
        }
    }
}
