/*
 * Plays map animations when the player walks into a named terrain region. Each
 * TerrainRegionActionInfo holds a cell set and one or more action names. TerrianActionLogic checks
 * the player's cell on every position update and starts the actions on the map view when the
 * player crosses into a region.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using PureMVC.Interfaces;

namespace Game.Brivotra
{

    //某区域播放某动画
    public class TerrainRegionActionInfo
    {
        public string regionName;

        public MapCells cells;

        /// <summary>
        /// One or more action names separated by ';', each started separately.
        /// </summary>
        public string action;

        public bool actionOnce;

        /// <summary>
        /// Set after the first entry when actionOnce is true; from then on the region never fires
        /// again.
        /// </summary>
        public bool isPlayAction;
    }

    public class TerrianActionLogic : BasicMapLogic
    {
        List<TerrainRegionActionInfo> m_actionInfoList = new List<TerrainRegionActionInfo>(); 
        public TerrianActionLogic(List<TerrainRegionActionInfo> actionInfoList)
            : base(true, true)
        {
            intLogicName = 7;
            // Stores the caller's list itself, so isPlayAction changes are visible to the caller.
            m_actionInfoList = actionInfoList;
        }

        public override void OnAddSprite(NxSpriteObj objSprite)
        {
        }

        public override void OnSpritePosition(NxSpriteObj objSprite, Vector2 fromPostion, Vector2 toPosition)
        {
            if (objSprite == SceneManager.Instance.player)
            {
                MapCell fromCell = objSprite.mapObj.terrain.PostionToCell(fromPostion);
                MapCell toCell = objSprite.mapObj.terrain.PostionToCell(toPosition);
                // Fires only on a cell change from outside a region into it. Example: action "a;b"
                // starts a and b, and without actionOnce, leaving and re-entering starts them
                // again.
                if (fromCell != toCell)
                {
                    //enter
                    for (int i = 0; i < m_actionInfoList.Count; i++)
                    {
                        if (!m_actionInfoList[i].isPlayAction
                            && m_actionInfoList[i].cells.IsInCells(toCell)
                            && !m_actionInfoList[i].cells.IsInCells(fromCell))
                        {
                            string[] strActions = m_actionInfoList[i].action.Split(';');
                            for (int j = 0; j < strActions.Length; j++)
                            {
                                objMap.m_view.StartActive(strActions[j], 1f, -1);
                            }

                            if (m_actionInfoList[i].actionOnce)
                            {
                                m_actionInfoList[i].isPlayAction = true;
                            }
                        }
                    }
                }
            }
        }
    }
}
