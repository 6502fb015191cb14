/*
 * Finds the enemy sprites that a region shape contains when it is placed at a given position and
 * heading, and hands a finished list to one registered range event. Subclasses override the empty
 * OnStart, OnProcess and OnEnd hooks to decide when to call MakeRange and then pass its result to
 * MakeSuffer. MakeSuffer does nothing until RegisterEvent has stored a listener.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Game.Brivotra
{
    public class AgentBasicRangePerfrom : ISpriteRangeLogic
    {
        public ISpritePhasePerfrom parentPhase { get { return m_parentPhase; } set { m_parentPhase = value; } }
        /// <summary>
        /// Position, heading and altitude that subclasses fill in during OnStart and reuse on later
        /// ticks when they call MakeRange.
        /// </summary>
        protected Vector2 m_position = Vector2.zero;
        protected Vector2 m_header = Vector2.one;
        protected float m_altitude;

        private ISpriteRangeEvent m_pEvent;
        private ISpritePhasePerfrom m_parentPhase;
        private IRegion m_region;

        /// <summary>
        /// A null region is only logged. Construction still succeeds, and MakeRange then returns an
        /// empty list.
        /// </summary>
        public AgentBasicRangePerfrom(IRegion region)
        {
            m_region = region;
            if (region == null)
            {
                Debug.LogError("region is null!!");
            }
        }

        public virtual void OnStart(NxSpriteObj objSpirit)
        {
        }

        public virtual void OnProcess(NxSpriteObj objSpirit, float curTime, float deltaTime, float tick)
        {
        }

        public virtual void OnEnd(NxSpriteObj objSpirit)
        {
        }

        /// <summary>
        /// Only one listener is kept, so a second call replaces the first. The result is always
        /// true.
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
        /// The region's origin is position moved fltOffsize along the heading, after that heading
        /// is rotated anticlockwise by fltOffAngle. For example, position (0,0), header (1,0),
        /// angle 0 and offsize 3 test a region at (3,0) facing (1,0). A candidate must be valid,
        /// must not be the actor, must be within 2 altitude units, and its camp's enemy group must
        /// be the actor's camp.
        /// </summary>
        public List<NxSpriteObj> MakeRange(NxSpriteObj objActor, Vector2 position, Vector2 header, float altitude, float fltOffsize = 0.0f, float fltOffAngle = 0.0f)
        {
            List<NxSpriteObj> listRange = new List<NxSpriteObj>();

            if (null == m_region)
            {
                return listRange;
            }

            List<NxSpriteObj> listSprite = objActor.mapObj.listMapSprite;
            Vector2 header2 = UtilsV2Rotate.AntiClockWise(header, fltOffAngle);
            NxSpriteObj objSprite;

            MapCell origin = objActor.mapObj.terrain.PostionToCell(position);
            for (int i = 0; i < listSprite.Count; i++)
            {
                objSprite = listSprite[i];
                if (objSprite == objActor)
                    continue;

                if (objSprite.valid && Mathf.Abs(objSprite.altitude - altitude) < 2.0f
                    && objActor.strGroupCamp == CampGroup.GetEnemyGroup(objSprite.strGroupCamp))
                {
                    // Monsters and robot players are hit wherever they stand. Players are hit only
                    // when there is no safe-cell area, or when neither the cast origin cell nor
                    // the target's cell lies in it. Sprites with any other group tag are never
                    // added.
                    if (SpriteGroup.Monster == objSprite.strGroupTag || SpriteGroup.RobotPlayer == objSprite.strGroupTag)
                    {
                        if (m_region.IsInRegion(position + (header2.normalized * fltOffsize), header2, objSprite.position))
                        {
                            listRange.Add(objSprite);
                        }
                    }
                    else if (SpriteGroup.Player == objSprite.strGroupTag || objSprite.strGroupTag == SpriteGroup.SelfPlayer)
                    {
                        MapCells areaSafe = objActor.mapObj.GetMapCells(MapCellType.Safe);
                        if (null == areaSafe || (!areaSafe.IsInCells(origin) && !areaSafe.IsInCells(objSprite.posCell)))
                        {
                            if (m_region.IsInRegion(position + (header2.normalized * fltOffsize), header2, objSprite.position))
                            {
                                listRange.Add(objSprite);
                            }
                        }
                    }
                }
            }

            return listRange;
        }

        /// <summary>
        /// Empty lists are forwarded too, and the listener decides what to do with them.
        /// </summary>
        public void MakeSuffer(NxSpriteObj objActor, List<NxSpriteObj> listSpirit)
        {
            if (m_pEvent != null)
            {
                m_pEvent.OnRange(objActor, listSpirit);
            }
        }
    }
}
