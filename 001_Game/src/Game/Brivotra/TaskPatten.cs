/*
 * Auto pattern for a task step that targets a configured monster or NPC. The constructor reads the
 * sprite's scene, block and cell position from scene set config. GetNextPosition steers toward
 * that point across scenes and blocks, and ValidSprite recognises the matching live sprite once
 * the player is in the same scene and block. OnProcess never ends the pattern itself.
 */
using Game.Brivotra;
using System.Collections.Generic;
using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// 做任务模式
    /// </summary>
    public class TaskPatten : IAutoPattern
    {
        private int m_intTaskId = 0;
        private int m_intTaskState = 0;
        private int m_intScenceId = 0;
        private int m_intBlock = 0;
        private int m_intSpriteType = 0;
        private int m_intSpriteGroup = 0;
        private Vector2 m_vecPos = Vector2.zero;
        public  bool   isTaskFightState = false;

        public TaskPatten(int intTaskId, int intTaskState, int intSpriteId, int intGroupTag)
        {
            m_intTaskId = intTaskId;
            m_intTaskState = intTaskState;
            m_intSpriteType = intSpriteId;
            m_intSpriteGroup = intGroupTag;

            // Only monster, ShowMonster and NPC groups are resolved. Any other group, or a missing
            // config entry, leaves the scene, block and position at 0 and Vector2.zero.
            switch (m_intSpriteGroup)
            {
                case (int)SpriteGroup.ShowMonster:  //怪物
                case (int)SpriteGroup.Monster:
                    //怪物
                    {
                        SceneInfoMonSetVo monSetVo = SceneManager.Instance.GetMonSceneSetVo(intSpriteId);
                        if (monSetVo != null)
                        {
                            //场景
                            m_intScenceId = monSetVo.intSceneId;
                            //区域
                            m_intBlock = monSetVo.intBlock;
                            //坐标
                            m_vecPos = SceneUtils.CellToPosition(monSetVo.intPos[0], monSetVo.intPos[1]);
                        }
                    }
                    break;
                case (int)SpriteGroup.Npc:
                    //NPC
                    {
                        SceneInfoNpcSetVo npcSetVo = SceneManager.Instance.GetNpcSceneSetVo(intSpriteId);
                        if (npcSetVo != null)
                        {
                            //场景
                            m_intScenceId = npcSetVo.intSceneId;
                            //区域
                            m_intBlock = npcSetVo.intBlock;
                            //坐标
                            m_vecPos = SceneUtils.CellToPosition(npcSetVo.intPos[0], npcSetVo.intPos[1]);
                        }
                    }
                    break;
            }
            // Only Monster marks a fight state; ShowMonster shares the lookup above but does not.
            isTaskFightState = (int)SpriteGroup.Monster == m_intSpriteGroup;
        }

        public int intPatternKey
        {
            get { return (int)RobotAutoType.Task; }
        }

        public void OnStart()
        {
        }

        public void OnEnd()
        {
        }

        /// <summary>
        /// The pattern always reports that it should keep running.
        /// </summary>
        public bool OnProcess(NxSpriteObj objSprite, float curTime, float tick)
        {
            return true;
        }

        /// <summary>
        /// This hands back the configured sprite ID and group through the ref parameters and always
        /// returns true.
        /// </summary>
        public bool GetSpriteType(ref int intSpriteType, ref int strGroup)
        {
            intSpriteType = m_intSpriteType;
            strGroup = m_intSpriteGroup;
            return true;
        }

        /// <summary>
        /// Each call also sets the navigation fly destination to the task point.
        /// </summary>
        public Vector2 GetNextPosition(NxSpriteObj objSprite)
        {
            int intBlock = objSprite.intBlock;
            int sceneId = SceneManager.Instance.intSceneId;
            //通知寻路系统导航
            SceneNaviManager.Instance.SetFlyDestination(m_intScenceId, m_vecPos.x, m_vecPos.y);
            //目标点所在地图和区域就是自己的位置
            if (sceneId == m_intScenceId && intBlock == m_intBlock)
            {
                return m_vecPos;
            }
            //否则寻找路径
            List<int> li = SceneNaviManager.Instance.FindScenePath(sceneId, m_intScenceId, intBlock, m_intBlock);
            // Otherwise it heads for the exit of the first block on the path, or Vector2.zero when
            // no path exists.
            if (li.Count > 0)
            {
                return SceneNaviManager.Instance.GetExitPosition(li[0]);
            }
            return Vector2.zero;
        }

        /// <summary>
        /// A sprite matches only when it is an NPC, Monster or ShowMonster with view logic, the
        /// task scene is the current scene, and it shares fromSprite's block. Its config ID and
        /// group must also both equal the stored ones.
        /// </summary>
        public bool ValidSprite(NxSpriteObj fromSprite, NxSpriteObj objSprite)
        {
            if (null == objSprite || !objSprite.valid)
            {
                return false;
            }

            int group = objSprite.strGroupTag;
            if (group == (int)SpriteGroup.Npc || group == (int)SpriteGroup.Monster || group == (int)SpriteGroup.ShowMonster)
            {
                int sceneId = SceneManager.Instance.intSceneId;

                SpriteViewLogic spr = objSprite.logic<SpriteViewLogic>(LogicGroup.View);

                if (null == spr)
                {
                    return false;
                }

                int intConfigId = spr.property.intConfigId;

                if (m_intScenceId == sceneId && fromSprite.intBlock == objSprite.intBlock
                    && m_intSpriteType == intConfigId
                    && m_intSpriteGroup == objSprite.strGroupTag)
                {
                    // Monsters must also not be in the Dead state; NPCs and ShowMonsters match
                    // without this check.
                    if (m_intSpriteGroup == (int)SpriteGroup.Monster)
                    {
                        SpriteAppearLogic logic = objSprite.logic<SpriteAppearLogic>(LogicGroup.Appear);
                        if (SpiritAppearId.Dead != logic.curStateId)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public int intTaskId
        {
            get { return m_intTaskId; }
        }

        public int intTaskState
        {
            get { return m_intTaskState; }
        }

        public int intSpriteType
        {
            get { return m_intSpriteType; }
        }

        public int intSpriteGroup
        {
            get { return m_intSpriteGroup; }
        }
    }
}
