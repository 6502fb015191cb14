/*
 * Exposes one map object to Lua scripts. AddLuaSpriteObj builds scene sprites from a flat argument
 * list, and EnterSceneSpriteObj places an existing sprite on the map and, for the player, sets up
 * a following camera when none is set. It also switches click handling and answers terrain block
 * queries. The overload that takes an NxSpriteObj records Lua wrappers in m_luaSpriteList.
 * GetLuaSpriteObj searches that list, and RemoveSpriteObj and Clear shrink it. Members marked
 * NoToLua are kept out of the Lua binding and are meant for C# callers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PureMVC.Patterns;

namespace Game.Brivotra
{
    public class LuaMapObj
    {
        /// <summary>
        /// The map every sprite is created on or entered into, and the source of terrain altitude
        /// and block data.
        /// </summary>
        private NxMapObj m_mapObj = null;
        //地图精灵对象
        private List<LuaSpriteObj> m_luaSpriteList = new List<LuaSpriteObj>();

        public LuaMapObj(NxMapObj mapObj)
        {
            m_mapObj = mapObj;
        }

        /*
         * 添加地图精灵对象
         * request 
                type        ==> int   （1:玩家，2:NPC，3:物件，4:传送门，5:采集物,6:传送）
                strName     ==> string      物体的资源定义名
                objPos      ==> Vector2      物体位置（世界坐标）
                objSize     ==> Vector2      物体占用网格标识数组
                fltHeight   ==> float       物体高度(float)

         * respond
         *      add ok    Lua_SpriteObj
         *      add err   nil
         * */
        public LuaSpriteObj AddLuaSpriteObj(params object[] args)
        {
            // With no active scene, nothing is created and Lua receives nil.
            if(SceneManager.Instance.scene == null)
            {
                return null;
            }

            // The list holds seven values in order: type, name, x, y, width, depth and height.
            // Because x and y, and the two size values, are separate entries, the packed Vector2
            // items described above take two slots each.
            int intType = Convert.ToInt32(args[0]);
            string strName = Convert.ToString(args[1]);
            Vector2 objPos = new Vector2(Convert.ToSingle(args[2]), Convert.ToSingle(args[3]));
            Vector2 objSize = new Vector2(Convert.ToSingle(args[4]), Convert.ToSingle(args[5]));
            float fltHeight = Convert.ToSingle(args[6]);

            NxData data = new NxData();
            data.name = strName;
            LuaSpriteObj luaSpriteObj = null;

			switch((SpriteConstructType)intType)
			{
                case SpriteConstructType.SCT_Player:
                    {
                        NxSpriteObj spriteObj = SceneManager.Instance.player;

                        if(spriteObj.valid == false)
                        {
                            // The height passed on is relative to the ground: the terrain altitude
                            // at objPos is subtracted. For example, a height of 5 over ground at
                            // altitude 2 gives 3. The existing player object is passed in so it
                            // can be rebuilt rather than duplicated.
                            luaSpriteObj = SceneManager.Instance.scene.AddLuaSprite(new ServerSpriteConstruct(intType, new SpriteConstructSceneData(objPos,
                            objSize, 1, data, m_mapObj, null, fltHeight - m_mapObj.terrain.PositionToAltitude(objPos))), spriteObj);
                        }
                        else  //场景中已经存在玩家
                        {
                            // A valid player already exists, so the shared player wrapper is
                            // returned and no sprite is created.
                            luaSpriteObj = SceneManager.Instance.playerLua;
                        }
                    }
                    break;

                case SpriteConstructType.SCT_Collection://采集物
                    // Collectables ignore the supplied height and always sit at an offset of 0.
                    luaSpriteObj = SceneManager.Instance.scene.AddLuaSprite(new ServerSpriteConstruct(intType, new SpriteConstructSceneData(objPos,
                    objSize, 2, data, m_mapObj, null, 0f)));
                    break;
                case SpriteConstructType.SCT_Material:////物件
                    luaSpriteObj = SceneManager.Instance.scene.AddLuaSprite(new ServerSpriteConstruct(intType, new SpriteConstructSceneData(objPos,
                    objSize, 2, data, m_mapObj, null, fltHeight - m_mapObj.terrain.PositionToAltitude(objPos))));
                    break;
                case SpriteConstructType.SCT_Portal: //传送门
                    luaSpriteObj = SceneManager.Instance.scene.AddLuaSprite(new ServerSpriteConstruct(intType, new SpriteConstructSceneData(objPos,
                    objSize, 2, data, m_mapObj, null, fltHeight - m_mapObj.terrain.PositionToAltitude(objPos))));
                    break;
				default:
                    // Every type without its own case, including NPCs, is built the same way as
                    // materials and portals, except that it passes 1 where they pass 2.
                    luaSpriteObj = SceneManager.Instance.scene.AddLuaSprite(new ServerSpriteConstruct(intType, new SpriteConstructSceneData(objPos,
                    objSize, 1, data, m_mapObj, null, fltHeight - m_mapObj.terrain.PositionToAltitude(objPos))));
					break;
			}

            return luaSpriteObj;
        }

        [LuaInterface.NoToLuaAttribute]
        public void RemoveSpriteObj(NxSpriteObj spriteObj)
        {
            LuaSpriteObj luaSpriteObj = GetLuaSpriteObj(spriteObj);

            if (luaSpriteObj != null)
            {
                // The wrapper is dropped from the list before it is notified, so its handler
                // cannot find itself through GetLuaSpriteObj.
                m_luaSpriteList.Remove(luaSpriteObj);
                luaSpriteObj.OnRemoveSpriteObj();
            }
        }

        public void RemoveLuaSpriteObj(LuaSpriteObj luaSpriteObj)
        {
            // Only asks the sprite to leave the scene; this method does not change
            // m_luaSpriteList.
            luaSpriteObj.RemoveSpriteObjFromeScene();
        }

        /*
         * 精灵进入场景
         *  request 
            luaspriteobj
            位置（世界坐标）   vector2
            尺寸               vector2
            height            float
         * */
        public bool EnterSceneSpriteObj(params object[] args)
        {
            bool blFlag = false;
            // Arguments are the sprite, x, y, width, depth and height, with the height converted
            // to a ground-relative offset as in AddLuaSpriteObj.
            LuaSpriteObj objSprite = (LuaSpriteObj)args[0];
            Vector2 objPos = new Vector2(Convert.ToSingle(args[1]), Convert.ToSingle(args[2]));
            Vector2 objSize = new Vector2(Convert.ToSingle(args[3]), Convert.ToSingle(args[4]));
            float fltHeight = Convert.ToSingle(args[5]);

            blFlag = objSprite.EnterScene(m_mapObj, objPos, objSize, fltHeight - m_mapObj.terrain.PositionToAltitude(objPos));

            /* 精灵进入地图事件
             * enter scene sprite ok
             */
            if (objSprite.strGroupTag == 1) //玩家
            {
                BaseSceneProxy proxy = Facade.Instance.RetrieveProxy("Scene") as BaseSceneProxy;

                if (proxy != null)
                {
                    //player enter scene
                    SerialPoint3D objPlayerPos = proxy.sceneInfo.vecCameraPos;
                    float fltCameraHeight = proxy.sceneInfo.fltCameraHeight;

                    // A camera strategy is installed only if none exists, so a player entering
                    // again keeps whatever camera is already active. The scene proxy supplies the
                    // stored camera position and height.
                    if (SceneManager.Instance.scene.sceneObj.camera.GetTrunkStrategy() == null)
                    {
                        SceneManager.Instance.scene.sceneObj.camera.ReplaceTruckStrategy(string.Empty, new FollowPlayerCameraStrategy(objPlayerPos.x, objPlayerPos.y, objPlayerPos.z, fltCameraHeight), 0);
                    }
                }
            }
            // The result reflects only EnterScene; camera setup does not affect it.
            return blFlag;
        }

        [LuaInterface.NoToLuaAttribute]
        public LuaSpriteObj GetLuaSpriteObj(NxSpriteObj spriteObj)
        {
            LuaSpriteObj luaSpriteObj = null;

            // The scan does not stop at a match, so if a sprite was registered twice, the last
            // wrapper wins; null means it is not tracked.
            for (int i = 0; i < m_luaSpriteList.Count; i++)
            {
                if(m_luaSpriteList[i].IsEqualSpriteObj(spriteObj))
                {
                    luaSpriteObj = m_luaSpriteList[i];
                }
            }

            return luaSpriteObj;
        }

        /*
         * 点击事件
         * enable  true / false 开启和关闭点击事件
         * */
        public void OnClickObjEvent(SelectCallback call, bool enable)
        {
            // If the map has no click logic, enabling or disabling does nothing.
            SpriteMapClickLogic logic = m_mapObj.logic<SpriteMapClickLogic>(LogicGroup.MapClick);

            if (logic != null)
            {
                if (enable)
                {
                    logic.AddClickEvent(call);
                }
                else
                {
                    logic.RemoveClickEvent(call);
                }
            }
        }

        [LuaInterface.NoToLuaAttribute]
        public LuaSpriteObj AddLuaSpriteObj(NxSpriteObj spriteObj)
        {
            LuaSpriteObj luaSpriteObj = null;

            // The player always maps to the single shared player wrapper; every other sprite gets
            // a fresh wrapper. Both are appended without checking for an existing entry.
            if (spriteObj.strGroupTag == (int)SpriteConstructType.SCT_Player)
            {
                luaSpriteObj = SceneManager.Instance.playerLua;
                m_luaSpriteList.Add(luaSpriteObj);
            }
            else
            {
                luaSpriteObj = new LuaSpriteObj(spriteObj);
                m_luaSpriteList.Add(luaSpriteObj);
            }

            return luaSpriteObj;
        }

        public int GetBlock(int posX, int posY)
        {
            int nBlock = m_mapObj.terrain.GetBlock(posX, posY);
            return nBlock;
        }

        [LuaInterface.NoToLuaAttribute]
        public void Clear()
        {
            // Empties the list without calling OnRemoveSpriteObj on the wrappers.
            m_luaSpriteList.Clear();
        }
    }
}
