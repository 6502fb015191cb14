/*
 * Handles map touches for the player through an NxScreenClickListener that is started with three
 * callbacks. IsIntercept runs per touch and stores in m_touchObj the sprite under the touch that
 * lies nearest the camera. OnClick passes that sprite's Lua object to every registered callback.
 * OnPress, when no sprite was hit, treats a short press and release as a ground tap: it raycasts
 * the tap against terrain cells around the player, asks the player's Lua object to move there and
 * shows a pooled click effect. In auto mode a move needs two taps within 0.5 s.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// 地图点击逻辑 组件
    /// </summary>
    public class SpriteMapClickLogic : BasicObjLogic
    {
        //map实体
        private NxMapObj m_mapObj = null;
        private List<NxSpriteObj> m_listBoundsSprite = new List<NxSpriteObj>();
        //touch实体
        private NxSpriteObj m_touchObj = null;
        //按住时的位置
        private Vector2 m_pressPos = new Vector2();
        //屏幕交互事件
        private NxScreenClickListener m_listener = null;

        private List<SelectCallback> m_listClickCall = new List<SelectCallback>();

        //人物移动点击特效
        private List<GameObject> m_clickEffectList = new List<GameObject>();

        float lastClickTime;

        public SpriteMapClickLogic()
        {
            intLogicName = 5;
        }

        public override void OnStart()
        {
            // The owner is expected to be a map object, since listMapSprite and terrain are read
            // from it later.
            m_mapObj = objOwner as NxMapObj;
            m_listener = new NxScreenClickListener(-100, IsIntercept, OnClick, OnPress);
            m_listener.Start();
        }

        public override void OnEnd()
        {
            m_listBoundsSprite.Clear();
            m_listener.Stop();
        }

        //Call Backs
        /// <summary>
        /// 点击事件
        /// </summary>
        public void OnClick(int intFingerId, Vector3 pos)
        {
            // m_touchObj was chosen by IsIntercept for the same touch. Each callback receives the
            // Lua wrapper rather than the sprite.
            if (null != m_touchObj)
            {
                LuaSpriteObj itemObj = SceneManager.Instance.luaMapObj.GetLuaSpriteObj(m_touchObj);
                
                for (int i = 0; i < m_listClickCall.Count; i++)
                {
                    m_listClickCall[i](itemObj);
                }
            }
        }

        /// <summary>
        /// 按下事件
        /// </summary>
        public void OnPress(int intFingerId, Vector3 pos, bool state)
        {
            // Ground movement is handled only when the touch did not land on a sprite.
            if (null == m_touchObj)
            {
                ClickMapHandler(pos, state);
            }
        }

        /// <summary>
        /// 是否拦截
        /// </summary>
        public bool IsIntercept(int intFingerId, Vector3 pos, ref bool bubble)
        {
            // Resets the target on every touch so an earlier hit does not carry over. The method
            // returns true on every path.
            m_touchObj = null;
            List<NxSpriteObj> listTouch = new List<NxSpriteObj>();
            Vector2 v2Pos = SceneManager.Instance.player == null ? Vector2.zero : SceneManager.Instance.player.position;
            // With no player, or the player at the origin, no sprite can be selected.
            if (Vector2.zero == v2Pos)
            {
                return true;
            }
            List<NxSpriteObj> listSprite = m_mapObj.listMapSprite;
            
            for (int i = 0; i < listSprite.Count; i++)
            {
                //距离主角有范围限制
                if (12 > (v2Pos - listSprite[i].position).magnitude)
                {
                    SpriteBoundsDriver bounds = listSprite[i].driver<SpriteBoundsDriver>(DriverGroup.Bounds);
                    if(bounds != null)
                    {
                        Vector4 vecBounds = bounds.GetBounds();
                        // The bounds are laid out as x left, z right, y top and w bottom in screen
                        // space; all-zero bounds are skipped.
                        if (Vector4.zero != vecBounds &&
                           pos.x >= vecBounds.x && pos.x <= vecBounds.z && pos.y <= vecBounds.y && pos.y >= vecBounds.w)
                        {
                            listTouch.Add(listSprite[i]);
                        }
                    }
                }
            }


            if (0 == listTouch.Count)
            {
                return true;
            }

            //取摄象机位置最近的sprite
            float fltDistance = float.MaxValue;
            float fltDis = 0;
            for (int i = 0; i < listTouch.Count; i++)
            {
                // Each candidate's map position is converted to view space, and the one closest to
                // the camera wins; on a tie the first one found is kept.
                fltDis = Vector3.Distance(Camera.main.transform.position, m_mapObj.terrain.data.PositionToView(listTouch[i].position));
                if (fltDistance > fltDis)
                {
                    m_touchObj = listTouch[i];
                    fltDistance = fltDis;
                }
            }
            return true;
        }

        //移动到点击位置 
        private void ClickMapHandler(Vector2 pos, bool state)
        {
            if (state)
            {
                m_pressPos = pos;
            }
            else
            {
                // A release more than 25 pixels from the press on either axis counts as a swipe.
                // Example: press (100,100) and release (120,130) differ by 30 in y, so it is
                // ignored.
                if (Mathf.Abs(m_pressPos.x - pos.x) > 25f || Mathf.Abs(m_pressPos.y - pos.y) > 25f)
                {
                    return;//视为滑动 
                }

                Ray ray = Camera.main.ScreenPointToRay(pos);
                ///设置玩家移动
                if (!TestToolsEffect.isActive &&
                    SceneManager.Instance.player != null && SceneManager.Instance.player.mapObj != null)
                {
                    TerrainData terrain = SceneManager.Instance.player.mapObj.terrain.data;
                    MapCell cell = SceneManager.Instance.player.posCell;
                    // Searches 25 cells around the player, clamped to the terrain. Example: player
                    // cell x 10 gives columns 0 to 34.
                    int intBoundCell = 25;
                    int intLeft = Mathf.Max(cell.intX - intBoundCell, 0);
                    int intRight = Mathf.Min(cell.intX + intBoundCell, terrain.intXCount);
                    int intTop = Mathf.Max(cell.intY - intBoundCell, 0);
                    int intBottom = Mathf.Min(cell.intY + intBoundCell, terrain.intYCount);
                    
                    MapCells mapCells = SceneManager.Instance.player.mapObj.GetMapCells(MapCellType.Obstacle);

                    for (int i = intLeft; i < intRight; ++i)
                    {
                        for (int j = intTop; j < intBottom; ++j)
                        {

                            // Only cells whose four corners are all valid, and which are not
                            // obstacles, are tested.
                            if (terrain.ValidBlock(i, j) &&
                                terrain.ValidBlock(i, j + 1) &&
                                terrain.ValidBlock(i + 1, j + 1) &&
                                terrain.ValidBlock(i + 1, j))
                            {
                                if (mapCells != null && mapCells.IsInCells(i, j))
                                    continue;

                                Vector3 p1 = terrain.PositionToView(new Vector2(i, j) * TerrainData.cellSize);
                                Vector3 p2 = terrain.PositionToView(new Vector2(i, j + 1) * TerrainData.cellSize);
                                Vector3 p3 = terrain.PositionToView(new Vector2(i + 1, j + 1) * TerrainData.cellSize);
                                Vector3 p4 = terrain.PositionToView(new Vector2(i + 1, j) * TerrainData.cellSize);
                                Vector3 normal = Vector3.Cross((p2 - p1).normalized, (p4 - p1).normalized).normalized;
                                Vector3 intersection = Vector3.zero;
                                // Each cell quad is split into triangles p1-p2-p3 and p1-p3-p4;
                                // the first cell hit ends the search.
                                if (Math3d.IsRayIntersectTriangle2(ray, p1, p2, p3, out intersection) == 1 ||
                                    Math3d.IsRayIntersectTriangle2(ray, p1, p3, p4, out intersection) == 1)
                                {

                                    float newT = Time.time;

                                    NxSpriteObj player = SceneManager.Instance.player;
                                    LuaSpriteObj playerLua = SceneManager.Instance.playerLua;
                                    PlayerRobotLogic robotLogic = player.logic<PlayerRobotLogic>(LogicGroup.Robot);

                                    if (robotLogic.curStateId == SpiritRobotId.Auto)
                                    {
                                        // In auto mode a move happens only if the previous tap was
                                        // under 0.5 s ago; lastClickTime is updated in either
                                        // case, so a single tap only arms the next one.
                                        if (newT - lastClickTime < 0.5f)
                                        {
                                            lastClickTime = newT;
                                            SceneNaviManager.Instance.CancelNavi();
                                            if (playerLua != null && playerLua.valid)
                                            {
                                                playerLua.DoAction(29, false);
                                                // The hit point's x and z are passed as the 2D move
                                                // target.
                                                playerLua.DoAction(21, new Vector2(intersection.x, intersection.z));
                                            }

                                            PlayerClickEffect(intersection);
                                        }
                                    }
                                    else
                                    {
                                        SceneNaviManager.Instance.CancelNavi();
                                        if (playerLua != null && playerLua.valid)
                                        {
                                            playerLua.DoAction(29, false);
                                            playerLua.DoAction(21, new Vector2(intersection.x, intersection.z));
                                        }
                                        PlayerClickEffect(intersection);
                                    }

                                    lastClickTime = newT;
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 显示特效
        /// </summary>
        /// <param name="pos"></param>
        private void PlayerClickEffect(Vector3 pos)
        {
            // Reuses the first hidden effect object, or loads a new one from the pool and keeps it
            // in the list. Either way, a one-shot 0.5 s timer keyed by the instance id hides it
            // again.
            GameObject effect = m_clickEffectList.Find((item) => {
                return item.activeSelf == false;
            });
            if (effect != null)
            {
                effect.SetActive(true);
                effect.transform.position = pos;
                NxTimer.Instance.AddTimer(effect.GetInstanceID().ToString(), 0.5f, (float curTime, float tick, int intCount, object data) => {
                    GameObject item = data as GameObject;
                    if (item != null)
                    {
                        item.SetActive(false);
                    }
                    return;
                }, 1, effect, true);
            }
            else
            {
                //生成一个模型 
                GameModelPool.Instance.GetModel("Common/SceneEffect10001_loop", "Effect", (GameModelItem modelItem) => 
                {
                    if (modelItem != null)
                    {
                        modelItem.gameObject.SetActive(true);
                        modelItem.gameObject.transform.position = pos;
                        m_clickEffectList.Add(modelItem.gameObject);

                        NxTimer.Instance.AddTimer(modelItem.gameObject.GetInstanceID().ToString(), 0.5f, (float curTime, float tick, int intCount, object data) => {
                            GameObject item = data as GameObject;
                            if (item != null)
                            {
                                item.SetActive(false);
                            }
                            return;
                        }, 1, modelItem.gameObject, true);
                    }
                }, 0);
            }
        }

        /// <summary>
        /// 添加点击注册事件 
        /// </summary>
        /// <param name="call"></param>
        public void AddClickEvent(SelectCallback call)
        {
            // The same callback is never registered twice.
            if(!m_listClickCall.Contains(call))
            {
                m_listClickCall.Add(call);
            }
        }

        /// <summary>
        /// 移除点击注册事件
        /// </summary>
        /// <param name="call"></param>
        public void RemoveClickEvent(SelectCallback call)
        {
            m_listClickCall.Remove(call);
        }


    }
    
}
