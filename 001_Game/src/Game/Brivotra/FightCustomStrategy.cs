/*
 * Fight-scene strategy that passes every sprite on the scene's maps to the overridable OnAddSprite
 * and OnRemoveSprite hooks, covering both the sprites present at start and those added or removed
 * later. OnStart subscribes to each map, and OnEnd unsubscribes and removes the "DungeonOut"
 * timer.
 */
using UnityEngine;
using PureMVC.Interfaces;

namespace Game.Brivotra
{
    // 副本自定义策略(场景创建之后执行的自定义策略)
    public class FightCustomStrategy : BasicCustomStrategy, ICustomStrategy
    {

        private NxMapObj[] m_listMap;

        public FightCustomStrategy()
        { }


        #region ICustomStrategy 成员

        public virtual void OnRemoveMap(NxMapObj objSprite)
        {
        }

        public virtual void OnAddSprite(NxSpriteObj objSprite)
        {
        }


        public virtual void OnRemoveSprite(NxSpriteObj objSprite)
        {
        }
        #endregion

        public override void OnStart()
        {
            base.OnStart();

            // Snapshot of the scene's maps, so OnEnd unsubscribes from exactly these maps; OnEnd
            // relies on OnStart having filled it.
            m_listMap = sceneObj.listMapObj.ToArray();

            for (int i = 0; i < m_listMap.Length; i++)
            {
                for (int j = 0; j < m_listMap[i].listMapSprite.Count; j++)
                {
                    // Sprites already on a map are replayed before subscribing, so subclasses see
                    // them through the same hook as later arrivals.
                    OnAddSprite(m_listMap[i].listMapSprite[j]);
                }
                m_listMap[i].onAddSprite += OnAddSprite;
                m_listMap[i].onRemoveSprite += OnRemoveSprite;
            }
        }

        public override void OnEnd()
        {
            base.OnEnd();

            for (int i = 0; i < m_listMap.Length; i++)
            {
                m_listMap[i].onAddSprite -= OnAddSprite;
                m_listMap[i].onRemoveSprite -= OnRemoveSprite;
            }
            m_listMap = null;

            NxTimer.Instance.RemoveTimer("DungeonOut");
        }
    }
}
