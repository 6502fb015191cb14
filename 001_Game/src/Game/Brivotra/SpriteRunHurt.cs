/*
 * Shows floating combat numbers and status icons using pools of prebuilt UI items, keyed by an
 * integer hurt type. OnLoad fetches the template object asynchronously, maps each type to a child
 * prefab and preallocates the items. AddHurt takes an item from its pool, or builds one, fills it
 * from a HurtItemVo and makes it active. OnRender advances the active items, and each item's end
 * callback returns it to its pool; closing the view returns all active items at once.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// Codes that select the prefab, the pool and the popup class in SpriteShowHurtView. Types
    /// without a pool there, such as Sheild or AddMp, are ignored by AddHurt.
    /// </summary>
    public class HeadNumberType
    {
        public const int NormalHurt = 0;
        public const int Avoid = 1;
        public const int BaojiHurt = 3;
        public const int AddHp = 4;
        public const int Sheild = 10;
        public const int AddMp = 100;
        public const int RoleHurt = 101;
        public const int Buffer = 102;
        public const int AttackSkillBuff = 103;
    }

    public class SpriteHurtFontVo
    {
        public string strModelUrl;
        public int intFontSize;
        public int intTweenType;

        public SpriteHurtFontVo(string url, int size, int tweenType = 0)
        {
            this.strModelUrl = url;
            this.intFontSize = size;
            this.intTweenType = tweenType;
        }
    }

    /// <summary>
    /// One popup request. hurtType picks the pool; bRole turns normal and critical hits into the
    /// RoleHurt style.
    /// </summary>
    public class HurtItemVo
    {
        public bool bRole;
        public int intValue;
        public float fltDelay;
        public NxSpriteObj acterSprite;
        public NxSpriteObj sufferSprite;
        public int hurtType;

        public HurtItemVo()
        {
        }
    }

    public class SpriteShowHurtView : NxBasicWidget
    {
        public static SpriteShowHurtView Instance;

        private Dictionary<int, int> m_dicPoolNum = new Dictionary<int, int>();
        private Dictionary<int, GameObject> m_dicPrefab = new Dictionary<int, GameObject>();
        private Dictionary<int, List<SpriteHurtItem>> m_dicPool = new Dictionary<int, List<SpriteHurtItem>>();
        private List<SpriteHurtItem> m_listHurtItem = new List<SpriteHurtItem>();

        public SpriteShowHurtView()
            : base()
        {

        }

        /// <summary>
        /// One loading step is declared here and completed by Step(1) only after the prefab
        /// callback has built every pool.
        /// </summary>
        protected override void OnLoad()
        {
            Instance = this;
            SetStepCount(1);
            UIModelManager.Instance.GetUIGameObject("UINoDepend/UISceneHurt", delegate(GameObject obj, object data)
            {
                gv = obj;
                // Types 1, 102 and 103 share the "State" child prefab and use the sprite item
                // class; all other keys use the label class.
                m_dicPrefab.Add(0, NxUICommonTools.GetChild(obj, "Yellow"));
                m_dicPrefab.Add(3, NxUICommonTools.GetChild(obj, "Orange"));
                m_dicPrefab.Add(4, NxUICommonTools.GetChild(obj, "Green"));
                m_dicPrefab.Add(101, NxUICommonTools.GetChild(obj, "Red"));
                m_dicPrefab.Add(1, NxUICommonTools.GetChild(obj, "State"));
                m_dicPrefab.Add(102, NxUICommonTools.GetChild(obj, "State"));
                m_dicPrefab.Add(103, NxUICommonTools.GetChild(obj, "State"));

                m_dicPoolNum.Add(0, 10);
                m_dicPoolNum.Add(3, 10);
                m_dicPoolNum.Add(4, 2);
                m_dicPoolNum.Add(101, 3);
                m_dicPoolNum.Add(1, 3);
                m_dicPoolNum.Add(102, 1);
                m_dicPoolNum.Add(103, 5);

                List<SpriteHurtItem> lis = null;
                SpriteHurtItem item;
                foreach (KeyValuePair<int, int> kv in m_dicPoolNum)
                {
                    lis = new List<SpriteHurtItem>();
                    m_dicPool.Add(kv.Key, lis);
                    for (int i = 0; i < kv.Value; i++)
                    {
                        if (kv.Key == 1 || kv.Key == 102 || kv.Key == 103)
                        {
                            item = new SpriteUIHurtSprite(kv.Key);
                        }
                        else
                        {
                            item = new SpriteUIHurtLabel(kv.Key);
                        }
                        lis.Add(item);
                        item.onEnd = OnTweenEnd;
                        item.Load(NGUITools.AddChild(gv, m_dicPrefab[kv.Key]));
                    }
                }
                Step(1);
            });
        }

        public void AddHurt(HurtItemVo hurtVo)
        {
            // A hit on the player (bRole) of normal type 0 or critical type 3 is shown with the
            // RoleHurt pool 101. For example, bRole true with hurtType 3 uses key 101, while bRole
            // false with hurtType 3 stays 3.
            int key = (hurtVo.bRole && (hurtVo.hurtType == 0 || hurtVo.hurtType == 3)) ? 101 : hurtVo.hurtType;
            if (m_dicPool.ContainsKey(key))
            {
                SpriteHurtItem item;
                List<SpriteHurtItem> pool = m_dicPool[key];
                if (0 < pool.Count)
                {
                    item = pool[0];
                    pool.RemoveAt(0);
                }
                else
                {
                    // When the pool is empty, a new item of the same class is built, so the
                    // preallocated counts are not an upper limit.
                    switch (key)
                    {
                        case 1:
                        case 102:
                        case 103:
                            item = new SpriteUIHurtSprite(key);
                            break;
                        default:
                            item = new SpriteUIHurtLabel(key);
                            break;
                    }
                    item.onEnd = OnTweenEnd;
                    item.Load(NGUITools.AddChild(gv, m_dicPrefab[key]));
                }
                item.SetValue(hurtVo);
                m_listHurtItem.Add(item);
            }
        }

        public override void Destroy()
        {
            Instance = null;
            // Only the items on screen are destroyed here; the pooled ones are just dropped from
            // the dictionaries.
            for (int i = 0; i < m_listHurtItem.Count; i++)
            {
                m_listHurtItem[i].Destroy();
            }
            m_listHurtItem.Clear();
            m_dicPool.Clear();
            base.Destroy();
        }

        protected override void OnOpen()
        {
            gv.SetActive(true);
        }

        protected override void OnClose()
        {
            gv.SetActive(false);
            // Every active item goes back to the pool named by its own hurtType, which is the key
            // it was created with.
            for (int i = 0; i < m_listHurtItem.Count; i++)
            {
                m_dicPool[m_listHurtItem[i].hurtType].Add(m_listHurtItem[i]);
            }
            m_listHurtItem.Clear();
        }

        public override void OnRender(float curTime, float tick)
        {
            int lastCount = 0;
            // Rendering can end an item and remove it from the list through OnTweenEnd, so the
            // index moves by 1 plus the change in count. For example, if item 0 of 3 ends, the
            // count drops to 2 and i stays 0, so the item that shifted into slot 0 is rendered
            // next.
            for (int i = 0; i < m_listHurtItem.Count; )
            {
                lastCount = m_listHurtItem.Count;
                m_listHurtItem[i].Render(curTime, tick);
                i += 1 + m_listHurtItem.Count - lastCount;
            }
        }

        /// <summary>
        /// Reset happens before pooling, so a reused item starts clean before AddHurt calls
        /// SetValue.
        /// </summary>
        private void OnTweenEnd(SpriteHurtItem item)
        {
            item.Reset();
            m_dicPool[item.hurtType].Add(item);
            m_listHurtItem.Remove(item);
        }
    }
}
