/*
 * Wraps a pooled GameModelItem as an NxObjModel, either around an existing item or by asking
 * GameModelPool for one by prefab path and pool type. The pool callback stores the item and its
 * transform. From then on, pose writes are mirrored onto that transform, and show, hide and
 * destroy are forwarded to the item. m_isFake is the negation of the GetModel result. m_bDestroy
 * from NxObjModel lets a destroy that happens before loading release the item as soon as it
 * arrives.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class GameItemModel : NxObjModel
    {
        // 游戏中对象
        protected GameModelItem m_gameItem;
        // 游戏中的Transform
        Transform m_gameTrans;

        // 模型的prefab相对地址
        protected string m_strModePrefab;
        // 模型池类型
        string m_strItemPoolType;
        // 是否是虚构的游戏模型 - 没有真正从模型池中创建
        protected bool m_isFake = true;

        /// <summary>
        /// Signature of the load callback; this class passes only the item, so data keeps its null
        /// default.
        /// </summary>
        public delegate void GameItemLoadCall(GameModelItem modelItem,object data = null);

        public GameItemModel(GameModelItem item)
        {
            m_gameItem = item;
            m_gameTrans = item.transform;
        }

        public GameItemModel(string strModePrefab,string strItemPoolType,GameItemLoadCall call = null,int intMaxCount = 0)
        {
            m_strModePrefab = strModePrefab;
            m_strItemPoolType = strItemPoolType;

            // The callback can run after the constructor returns. Until then m_gameItem and
            // m_gameTrans are null, and the null checks below turn show, hide and pose writes into
            // no-ops on the item.
            m_isFake = !GameModelPool.Instance.GetModel(m_strModePrefab,m_strItemPoolType, delegate(GameModelItem modelItem) {
                m_gameItem = modelItem;
                m_gameTrans = modelItem.transform;
                // If Destory was already called, the late item is released at once instead of
                // being handed to call.
                if (m_bDestroy)
                {
                    this.Destory();
                }
                else
                {
                    if (call != null)
                    {
                        call(modelItem);
                    }
                }
            },intMaxCount);
        }

        public override NxObjModel CloneModel()
        {
            // Needs a loaded item: it builds a fresh pool request from the item's url and pool
            // type, without the original callback or max count.
            return new GameItemModel(m_gameItem.modelUrl, m_gameItem.itemPoolType);
        }

        public override void HideModel()
        {
            if (m_gameItem != null)
            {
                m_gameItem.HideItem();
            }
        }

        public override void ShowModel()
        {
            if (m_gameItem != null)
            {
                m_gameItem.ShowItem();
            }
        }

        public override bool IsShow()
        {
            return (m_gameItem != null) && m_gameItem.IsShow();
        }

        public override void Destory()
        {
            if (m_gameItem != null)
            {
                m_gameItem.Release();
            }
            base.Destory();
        }

        public override Vector3 position
        {
            get { return m_objPosition; }
            set
            {
                m_objPosition = value;
                if (null != m_gameTrans)
                {
                    // The pose is always stored in the field, but the transform is written only
                    // when it differs, so repeated equal writes skip the Unity property set.
                    if (m_gameTrans.position != value)
                    {
                        m_gameTrans.position = m_objPosition;
                    }
                }
            }
        }

        public override Quaternion rotation
        {
            get { return m_objRotation; }
            set
            {
                m_objRotation = value;
                if (null != m_gameTrans)
                {
                    if (m_gameTrans.rotation != value)
                    {
                        m_gameTrans.rotation = value;
                    }
                }
            }
        }

        public virtual GameModelItem gameItem
        {
            get
            {
                return m_gameItem;
            }
            set { m_gameItem = value; }
        }

        public string modePrefab
        {
            get { return m_strModePrefab; }
        }

        public string itemPoolType
        {
            get { return m_strItemPoolType; }
        }
    }
}
