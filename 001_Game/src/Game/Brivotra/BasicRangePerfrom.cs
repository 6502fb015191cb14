/*
 * Base for skill range logic: it holds a region shape, gathers the enemy sprites inside that
 * region around a given point and heading, and hands each hit list to one registered event
 * callback. Subclasses override OnStart, OnProcess and OnEnd to decide when to call MakeRange and
 * pass its result to MakeSuffer. Monsters and robot players can be hit anywhere, while players are
 * hit only when neither the actor nor the target stands in the map's safe cells.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Game.Brivotra
{

    public class BasicRangePerfrom : ISpriteRangeLogic
    {
        private ISpriteRangeEvent m_pEvent;//事件回调
        private ISpritePhasePerfrom m_parentPhase;//父类
        private IRegion m_region;//区间，圆形，扇形，矩形
        /// <summary>
        /// A null region is only logged and then kept, so MakeRange on this instance returns an
        /// empty list every time.
        /// </summary>
        public BasicRangePerfrom(IRegion region)
        {
            m_region = region;
            if (region == null)
            {
                Debug.LogError("region is null!!");
            }
        }
        /// <summary>
        /// Empty lifecycle hooks; subclasses override them and call base.
        /// </summary>
        public virtual void OnStart(NxSpriteObj objSpirit)
        {
        }
        public virtual void OnProcess(NxSpriteObj objSpirit, float curTime, float deltaTime, float tick)
        {
        }
        public virtual void OnEnd(NxSpriteObj objSpirit)
        {
        }
        #region ISpriteRangeLogic
        /// <summary>
        /// Only one event is held, so a new registration replaces the previous one; the result is
        /// always true.
        /// </summary>
        public bool RegisterEvent(ISpriteRangeEvent pEvent)
        {
            m_pEvent = pEvent;
            return true;
        }
        public void RemoveEvent()
        {
            m_pEvent = null;
        }

        /// <summary>
        /// 根据类区间构建姑且攻击到的目标。
        /// </summary>
        public List<NxSpriteObj> MakeRange(NxSpriteObj objActor, Vector2 position, Vector2 header, float fltOffsize = 0, float fltOffAngle = 0)
        {
            // The region is tested around a shifted centre, position + normalized rotated header *
            // fltOffsize; for example position (0,0), rotated header (0,3) and fltOffsize 2 give a
            // centre of (0,2).
            List<NxSpriteObj> listTarget = new List<NxSpriteObj>();
            if (m_region == null)
            {
                return listTarget;
            }
            List<NxSpriteObj> listSprite = objActor.mapObj.listMapSprite;
            Vector2 header_new = UtilsV2Rotate.AntiClockWise(header, fltOffAngle);
            for (int i = 0; i < listSprite.Count; i++)
            {
                NxSpriteObj obj = listSprite[i];
                // The cast to object makes this a reference comparison, so the actor never appears
                // in its own result.
                if ((object)obj == (object)objActor)
                {
                    continue;
                }
                //同层
                if (obj.valid && Mathf.Abs(obj.altitude - objActor.altitude) < 2f && objActor.strGroupCamp == CampGroup.GetEnemyGroup(obj.strGroupCamp))
                {
                    // Reached only for valid sprites whose altitude differs from the actor's by
                    // under 2 (3.5 against 2 passes, 4 against 2 does not) and whose camp's enemy
                    // group is the actor's camp.
                    if (SpriteGroup.Monster == obj.strGroupTag || SpriteGroup.RobotPlayer == obj.strGroupTag)
                    {
                        if (m_region.IsInRegion(position + header_new.normalized * fltOffsize, header_new, obj.position))
                        {
                            listTarget.Add(obj);
                        }
                    }
                    else if (SpriteGroup.SelfPlayer == obj.strGroupTag || SpriteGroup.Player == obj.strGroupTag)
                    {
                        // A map with no safe cells leaves players always hittable.
                        MapCells safeCells = objActor.mapObj.GetMapCells(MapCellType.Safe);
                        //不是安全区
                        if (safeCells == null || (!safeCells.IsInCells(objActor.posCell) && !safeCells.IsInCells(obj.posCell)))
                        {
                            if (m_region.IsInRegion(position + header_new.normalized * fltOffsize, header_new, obj.position))
                            {
                                listTarget.Add(obj);
                            }
                        }
                    }
                }
            }
            return listTarget;
        }
        /// <summary>
        /// 造成伤害
        /// </summary>        
        public void MakeSuffer(NxSpriteObj objActor, List<NxSpriteObj> listSpirit)
        {
            // With no registered event, the hit list is dropped.
            if (m_pEvent != null)
            {
                m_pEvent.OnRange(objActor, listSpirit);
            }
        }
        /// <summary>
        /// 父类
        /// </summary>
        public ISpritePhasePerfrom parentPhase
        {
            get
            {
                return m_parentPhase;
            }
            set
            {
                m_parentPhase = value;
            }
        }
        #endregion
    }
}
