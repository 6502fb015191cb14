/*
 * Plans and drives the player's travel across scenes and their blocks. BuildScenePath turns the
 * scene config into a block graph and seeds a path cache. FindScenePath then searches that graph
 * breadth-first for the chain of portal keys to pass. Each Navi method stores one request in
 * m_naviMvo and calls OnTriggerNavi, which moves the player a single hop; OnSceneAreaJumpEnd,
 * OnSceneLoaded and OnFlyDownTrigger call it again while the request stays triggered. Flying
 * records a destination cell, plays a take-off, sends the request through the Fight proxy, and
 * plays the landing after the next scene loads.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PureMVC.Patterns;
using LuaInterface;

namespace Game.Brivotra
{
    /// <summary>
    /// Instance gives one shared object. Every Navi, fly and scene-load method reads and writes the
    /// same m_naviMvo and fly fields, so a new request replaces the one before it.
    /// </summary>
    public class SceneNaviManager
    {
        /// <summary>
        /// Search node for FindScenePath: the block reached, the block it came from (-1 for the
        /// start), the hop count starting at 1, and a back pointer used to rebuild the path.
        /// </summary>
        private class NaviNodeInfo
        {
            public int intLastBlockKey;
            public int intBlockKey;
            public int length;
            public NaviNodeInfo preNode;
        }

        /// <summary>
        /// The transfer kind sent as the first argument of Send45001; FlyToNaviPos picks one of
        /// these two values.
        /// </summary>
        private class TransferType
        {
            public const byte Scene = 0;
            public const byte Kill = 3;
        }

        private static SceneNaviManager m_instance;

        [NoToLua]
        public SceneNaviManager()
        {
        }

        /// <summary>
        /// Created on first read and reused afterwards.
        /// </summary>
        public static SceneNaviManager Instance
        {
            get
            {
                if (SceneNaviManager.m_instance== null)
                {
                    m_instance = new SceneNaviManager();
                }
                return SceneNaviManager.m_instance;
            }
        }

        /// <summary>
        /// The current request. ResetNaviData clears this object in place rather than replacing it,
        /// so the same object serves every navigation.
        /// </summary>
        private SceneNaviMVo m_naviMvo = new SceneNaviMVo();         //导航数据
        /// <summary>
        /// Set by ShowFlyActive from bUp and read once by OnSceneLoaded to decide whether to play
        /// the landing.
        /// </summary>
        private bool m_bOnSceneLoadEndDown;                          //场景导航跳传送门结束后，进场景跳下去

        //传送飞至野外
        private int m_flySceneId;
        /// <summary>
        /// With m_flySceneId, where 0 means no pending fly destination, m_flyX and m_flyY hold the
        /// destination in cells, not world units; they are set by dividing by TerrainData.cellSize.
        /// </summary>
        private int m_flyX;
        private int m_flyY;
        /// <summary>
        /// Holds a TransferType value, chosen in FlyToNaviPos and sent by OnFlyUpTrigger.
        /// </summary>
        private byte FlySceneType;

        //寻路缓存 key -> dictionary, intSceneId+intBlock 目的地
        private Dictionary<int, Dictionary<int, List<int>>> m_cachePath = new Dictionary<int, Dictionary<int,List<int>>>();

        //数据复制
        private List<int> m_listExitKey = new List<int>();
        /// <summary>
        /// BuildScenePath assigns the config's own collections to these fields, not copies; until
        /// it runs they are empty.
        /// </summary>
        private Dictionary<int, SceneNaviNodeConfig> m_dicNaviData = new Dictionary<int, SceneNaviNodeConfig>();
        private Dictionary<int, SceneBlockNodeConfig> m_dicBlockData = new Dictionary<int, SceneBlockNodeConfig>();

        /// <summary>
        /// True from a fly-up started by ShowFlyActive(true) until the next OnSceneLoaded.
        /// </summary>
        public bool bOnSceneLoadEndDown
        {
            get
            {
                return m_bOnSceneLoadEndDown;
            }
        }

        /// <summary>
        /// 根据数据创建关系图
        /// </summary>
        [NoToLua]
        public void BuildScenePath(SceneInfoConfig config)
        {
            // The loop below writes nodeLinks and blockLinks into the config's own block objects,
            // which these dictionaries share.
            m_listExitKey = config.listExitKey;
            m_dicNaviData = config.dicNodeLink;
            m_dicBlockData = config.dicBlockLink;

            Dictionary<int, SceneBlockNodeConfig>.ValueCollection dic = m_dicBlockData.Values;
            int intFromKey;
            Dictionary<int, SceneBlockNodeConfig>.ValueCollection.Enumerator ite = dic.GetEnumerator();
            while (ite.MoveNext())
            {
                intFromKey = ite.Current.intBlockKey;
                // Both link lists are rebuilt from scratch, dropping any links from an earlier
                // build.
                ite.Current.nodeLinks = new List<SceneNaviNodeConfig>();
                ite.Current.blockLinks = new List<SceneBlockNodeConfig>();
                
                //优化寻路缓存
                Dictionary<int, List<int>> pathDic = new Dictionary<int, List<int>>();
                // Dictionary.Add throws if the key is already present, so m_cachePath must not yet
                // hold this block. FindScenePath adds slots later only for start keys missing
                // here.
                m_cachePath.Add(intFromKey, pathDic);
                
                //为节点添加相连节点（传送门）
                //节点的相连关系是双向的，所以直接以传送门构造路径即可
                for (int i = 0; i < ite.Current.listNaviKeys.Count; i++)
                {
                    // Each key in listNaviKeys must exist in dicNodeLink, or the indexer throws
                    // KeyNotFoundException.
                    SceneNaviNodeConfig nodeConfig = m_dicNaviData[ite.Current.listNaviKeys[i]];
                    ite.Current.nodeLinks.Add(nodeConfig);
                    //添加缓存
                    if (!pathDic.ContainsKey(nodeConfig.intNextBlockKey))
                    {
                        // Seeds the one-hop cache: for the block this portal leads to, store the
                        // portal's next navi key. When two portals lead to the same block, only
                        // the first is kept. Example: block A has portals p1 and p2, both to block
                        // B, so the entry for A to B is a list holding p1's next key.
                        List<int> keyList = new List<int>();
                        keyList.Add(nodeConfig.intNextNaviKey);
                        pathDic.Add(nodeConfig.intNextBlockKey, keyList);
                    }
                }

                //为节点添加相连节点（屏障间）
                for (int i = 0; i < ite.Current.listNextBlockKeys.Count; i++)
                {
                    // These block links are the edges the breadth-first search walks; each listed
                    // key must exist in dicBlockLink.
                    SceneBlockNodeConfig blockConfig = m_dicBlockData[ite.Current.listNextBlockKeys[i]];
                    ite.Current.blockLinks.Add(blockConfig);
                }
            }
        }

        /// <summary>
        /// 导航路径
        /// </summary>
        /// <param name="intFromSceneId">来自</param>
        /// <param name="intToSceneId">目标</param>
        /// <param name="intFromBlock">屏障</param>
        /// <param name="intToBlock">目标</param>
        /// <returns></returns>
        [NoToLua]
        public List<int> FindScenePath(int intFromSceneId, int intToSceneId, int intFromBlock = 1, int intToBlock = 1)
        {
            // A target block of 0 is treated as block 1, the same default used by the signature
            // and by ResetNaviData.
            intToBlock = intToBlock != 0 ? intToBlock : 1;
            List<int> path = new List<int>();

            // Already in the target block: the empty list means there is no portal to pass.
            if (intFromSceneId == intToSceneId && intFromBlock == intToBlock)
            {
                return path;
            }

            // CombinBlockKey folds scene and block into one key; both the graph and the cache use
            // these keys.
            int intFromKey = SceneBlockNodeConfig.CombinBlockKey(intFromSceneId, intFromBlock);
            int intToKey = SceneBlockNodeConfig.CombinBlockKey(intToSceneId, intToBlock);

            //首先从缓存中取
            if (m_cachePath.ContainsKey(intFromKey) && m_cachePath[intFromKey].ContainsKey(intToKey))
            {
                // The cached list object itself is returned. For a neighbouring block it is the
                // one-element list seeded by BuildScenePath. Otherwise it is the result of an
                // earlier search, which may be empty if that search found no path.
                path = m_cachePath[intFromKey][intToKey];
                return path;
            }

            NaviNodeInfo currNode;
            // Keys already queued; a key added here is never enqueued again, so the search ends
            // even on graphs with cycles.
            List<int> listCheckNodeKey = new List<int>();
            Queue<NaviNodeInfo> listReach = new Queue<NaviNodeInfo>();

            //步骤一: 从起点开始搜寻找  广度优先
            currNode = new NaviNodeInfo();
            currNode.intBlockKey = intFromKey;
            currNode.intLastBlockKey = -1;
            // The start counts as length 1, so a direct neighbour has length 2.
            currNode.length = 1;
            currNode.preNode = null;
            listReach.Enqueue(currNode);

            listCheckNodeKey.Add(intFromBlock);

            SceneBlockNodeConfig blockConfig;
            SceneBlockNodeConfig blockLinkData;
            NaviNodeInfo nextNode;

            NaviNodeInfo pathNode = null;                   //真正路径指针结束节点
            // Shortest length found so far; int.MaxValue means the target has not been reached.
            int distance = int.MaxValue;

            while (listReach.Count > 0)
            {
                currNode = listReach.Dequeue();

                // Arriving at the target keeps the shortest arrival and does not expand further;
                // in breadth-first order the first arrival already has the fewest hops.
                if (currNode.intBlockKey == intToKey)
                {
                    if (currNode.length < distance)
                    {
                        distance = currNode.length;
                        pathNode = currNode;
                    }
                    continue;
                }

                // Keys with no block config are dead ends.
                if (!m_dicBlockData.ContainsKey(currNode.intBlockKey))
                {
                    continue;
                }

                blockConfig = m_dicBlockData[currNode.intBlockKey];

                for (int i = 0; i < blockConfig.blockLinks.Count; i++)
                {
                    blockLinkData = blockConfig.blockLinks[i];
                    // Each new neighbour records where it came from and its hop count, so the path
                    // can be rebuilt by walking back.
                    if (!listCheckNodeKey.Contains(blockLinkData.intBlockKey))
                    {
                        nextNode = new NaviNodeInfo();
                        nextNode.intLastBlockKey = currNode.intBlockKey;
                        nextNode.intBlockKey = blockLinkData.intBlockKey;
                        nextNode.length = currNode.length + 1;
                        nextNode.preNode = currNode;

                        listReach.Enqueue(nextNode);
                        listCheckNodeKey.Add(blockLinkData.intBlockKey);
                    }
                }
            }

            //步骤二：回溯取出合法路径
            for (;pathNode != null; pathNode = pathNode.preNode)
            {
                // Walks back from the target to the start; the start node (-1) adds nothing.
                // Example: start A (length 1), B (2), target C (3) gives the key for B to C, then
                // for A to B. The reverse below turns that into [A to B, B to C]. If the target
                // was never reached, pathNode is null and the path stays empty.
                if (pathNode.intLastBlockKey != -1)
                {
                    // Takes the first portal key seeded by BuildScenePath for this pair of blocks;
                    // the indexer throws if that pair has no entry.
                    List<int> keyList = m_cachePath[pathNode.intLastBlockKey][pathNode.intBlockKey];
                    path.Add((int)keyList[0]);
                }
            }

            //逆置链表
            path.Reverse();

            //添加缓存
            if (!m_cachePath.ContainsKey(intFromKey))
            {
                // Start keys that BuildScenePath did not create get a cache slot here.
                m_cachePath.Add(intFromKey, new Dictionary<int,List<int>>());
            }
            Dictionary<int,List<int>>  pathDic = m_cachePath[intFromKey];
            // The result is cached even when empty, so a later call for the same pair returns the
            // empty list without searching again.
            if (!pathDic.ContainsKey(intToKey))
            {
                pathDic.Add(intToKey, path);
            }

            return path;
        }

        /// <summary>
        /// 根据坐标 寻路
        /// </summary>
        /// <param name="pox">目标x</param>
        /// <param name="poy">目标y</param>
        /// <param name="intToScene">目标场景</param>
        /// <param name="intToBlock">目标屏障</param>
        /// <param name="onEnd">导航后事件</param>
        /// <param name="auto">人工智能寻路</param>
        public void NaviToPos(float pox, float poy, int intToScene = -1, int intToBlock = -1, Action onEnd = null, bool auto = false)
        {
            // The previous request is cleared first, so its callback is dropped without being
            // called.
            ResetNaviData();

            if (auto)
            {
                LuaSpriteObj lua = SceneManager.Instance.playerLua;
                // The auto case passes the target scene, point and callback to Lua action 29 and
                // returns. m_naviMvo stays reset, so bNaving reads false.
                lua.DoAction(29, true, 5, intToScene, pox, poy, onEnd);
                return;
            }

            NxSpriteObj player = SceneManager.Instance.player;

            // -1 stands for the current scene.
            if (intToScene == -1)
            {
                intToScene = SceneManager.Instance.intSceneId;
            }

            // Without a player on a map, nothing is stored and the call ends here.
            if (player != null && player.mapObj != null)
            {
                m_naviMvo.bTrigger = true;
                m_naviMvo.intNaviType = SceneNaviMVoType.NaviPos;
                m_naviMvo.fltEndPox = pox;
                m_naviMvo.fltEndPoy = poy;
                m_naviMvo.onNaviEnd = onEnd;
                m_naviMvo.intToSceneId = intToScene;

                int intFromScene = SceneManager.Instance.intSceneId;

                if (intToScene == intFromScene)
                {
                    m_naviMvo.resetBlockAtScene = false;

                    //直接做屏障检测，省下寻路查询步骤
                    MapCell cell = player.mapObj.terrain.PostionToCell(new Vector2(pox, poy));
                    // The block under the target cell becomes the target block, so OnTriggerNavi
                    // walks straight to the point if the player already stands in that block.
                    m_naviMvo.intToBlock = player.mapObj.terrain.GetBlock(cell.intX, cell.intY);
                    OnTriggerNavi();
                }
                else
                {
                    SceneInfoConfigVo vo = SceneManager.Instance.GetSceneInfoConfigVo(intToScene);
                    // With no block given, the search uses the scene's born block.
                    // resetBlockAtScene makes OnTriggerNavi replace it with the block under the
                    // real target point once the player is in that scene.
                    if (intToBlock == -1)
                    {
                        intToBlock = vo.bornBlock;

                        m_naviMvo.intToBlock = intToBlock;
                        m_naviMvo.resetBlockAtScene = true;
                    }
                    else
                    {
                        m_naviMvo.resetBlockAtScene = false;
                        m_naviMvo.intToBlock = intToBlock;
                    }

                    int intFromBlock = player.intBlock;
                    // Only the first portal is acted on here; the next hops come from
                    // OnTriggerNavi when the jump or scene load calls back in.
                    List<int> path = FindScenePath(intFromScene, intToScene, intFromBlock, intToBlock);
                    if (0 < path.Count)
                    {
                        int intKey = path[0];
                        Vector2 endPox = GetExitPosition(intKey);

                        // Vector2.zero is GetExitPosition's not-found result, and no move starts
                        // in that case.
                        if (endPox != Vector2.zero)
                        {
                            //找到传送门
                            LuaSpriteObj lua = SceneManager.Instance.playerLua;
                            if (lua != null && lua.valid)
                            {
                                // No callback is passed, so OnNaviEnd is never tied to a move
                                // toward an exit.
                                lua.DoAction(21, endPox, null);
                            }
                        }
                    }
                }
            }
        }


        [NoToLua]
        public Vector2 GetExitPosition(int intKey)
        {
            // Searches only the current scene's exits, matching each exit's next navi key against
            // a key from FindScenePath; the first match wins.
            SceneInfoExitSetVo exitVo = null;
            int intFromScene = SceneManager.Instance.intSceneId;
            SceneInfoConfigVo vo = SceneManager.Instance.GetSceneInfoConfigVo(intFromScene);
            if (vo != null)
            {
                for (int i = 0, length = vo.listExit.Count; i < length; i++)
                {
                    if (intKey == vo.listExit[i].intNextNaviKey)
                    {
                        exitVo = vo.listExit[i];
                        break;
                    }
                }
            }

            if (exitVo != null)
            {
                // The exit's intPos pair is converted through SceneUtils.CellToPosition.
                Vector2 endPox = SceneUtils.CellToPosition(exitVo.intPos[0], exitVo.intPos[1]);        //位置
                return endPox;
            }
            // Returned when the current scene has no config or no exit matches.
            return Vector2.zero;
        }

        /// <summary>
        /// 路径导航，到达屏障点
        /// </summary>
        /// <param name="intBlock">目标屏障</param>
        /// <param name="intToScene">目标场景</param>
        /// <param name="onEnd">导航后事件</param>
        public void NaviToBlock(int intBlock, int intToScene, Action onEnd = null)
        {
            ResetNaviData();

            NxSpriteObj player = SceneManager.Instance.player;

            if (player != null && player.mapObj != null)
            {
                m_naviMvo.bTrigger = true;
                m_naviMvo.intNaviType = SceneNaviMVoType.NaviBlock;
                // -9999 on both axes marks a target that is a block only; OnTriggerNavi ends the
                // navigation as soon as the player stands in that block.
                m_naviMvo.fltEndPox = -9999;
                m_naviMvo.fltEndPoy = -9999;
                m_naviMvo.onNaviEnd = onEnd;
                m_naviMvo.intToSceneId = intToScene;
                m_naviMvo.intToBlock = intBlock;

                OnTriggerNavi();
            }
        }

        public void NaviToScene(int intToScene, Action onEnd = null)
        {
            SceneInfoConfigVo vo = SceneManager.Instance.GetSceneInfoConfigVo(intToScene);
            if (vo == null)
            {
                MSG.Instance.Show("Target Scene not exist");
                return;
            }

            // The scene's born cell becomes the target point, and its born block is passed on, so
            // NaviToPos does not set resetBlockAtScene.
            Vector2 pos = SceneUtils.CellToPosition(new Vector2(vo.bornX, vo.bornY));
            NaviToPos(pos.x, pos.y, intToScene, vo.bornBlock, onEnd, false);
        }

        public void NaviToSprite(int intId, int strTag, int intToScene, int intBlock, Action onEnd = null)
        {
            ResetNaviData();

            // The request is stored before the player check. With no valid player it stays
            // triggered, and the scene hooks can start it once a player with a map exists.
            m_naviMvo.bTrigger = true;
            m_naviMvo.intNaviType = SceneNaviMVoType.NaviSprite;
            // strTag is the group code that GetSpriteObjPos switches on; a non-zero value makes
            // OnTriggerNavi head for the sprite instead of a point.
            m_naviMvo.strSpriteGroup = strTag;
            m_naviMvo.intSpriteId = intId;
            m_naviMvo.onNaviEnd = onEnd;
            m_naviMvo.intToSceneId = intToScene;
            m_naviMvo.intToBlock = intBlock;

            NxSpriteObj player = SceneManager.Instance.player;

            if (player != null && player.valid)
            {
                OnTriggerNavi();
            }
        }

        /// <summary>
        /// 飞行导航目标
        /// </summary>
        public int NaviToSceneId
        {
            get
            {
                // A pending fly destination takes precedence over the walking target.
                if (m_flySceneId != 0)
                {
                    return m_flySceneId;
                }
                return m_naviMvo.intToSceneId;
            }
        }

        /// <summary>
        /// 飞行导航
        /// playActive表示 先播放起飞动作
        /// </summary>
        public void FlyToNaviPos(bool playActive = true)
        {
            //飞行逻辑
            int intNextSceneId = m_naviMvo.intToSceneId;

            // Three cases, checked in order: a fly destination from SetFlyDestination, a point
            // request, or a sprite request. A block request, or no request, falls through to the
            // message.
            if (m_flySceneId != 0)
            {
                SceneInfoConfigVo config = SceneManager.Instance.GetSceneInfoConfigVo(m_flySceneId);
                // A scene type of 7 selects TransferType.Kill; any other type selects
                // TransferType.Scene.
                if (config.intSceneType == 7)
                {
                    FlySceneType = TransferType.Kill;
                }
                else
                {
                    FlySceneType = TransferType.Scene;
                }

                LuaSpriteObj lua = SceneManager.Instance.playerLua;
                if (lua != null && lua.valid)
                {
                    // All three flying branches call Lua action 29 with false before take-off.
                    lua.DoAction(29, false);
                }

                // With playActive, the request is sent by OnFlyUpTrigger after the take-off
                // animation; otherwise it is sent at once.
                if(playActive) ShowFlyActive(true, OnFlyUpTrigger);
                else OnFlyUpTrigger();
            }
            else if (m_naviMvo.intNaviType == SceneNaviMVoType.NaviPos) //判断目标点是不是 地图坐标点
            {
                LuaSpriteObj lua = SceneManager.Instance.playerLua;
                if (lua != null && lua.valid)
                {
                    lua.DoAction(29, false);
                }

                m_flySceneId = intNextSceneId;
                FlySceneType = TransferType.Scene;
                // World to cell uses integer division that truncates toward zero: if cellSize were
                // 2, a position of 7.9 would give cell 3.
                m_flyX = (int)(m_naviMvo.fltEndPox / TerrainData.cellSize);
                m_flyY = (int)(m_naviMvo.fltEndPoy / TerrainData.cellSize);

                if (playActive) ShowFlyActive(true, OnFlyUpTrigger);
                else OnFlyUpTrigger();
            }
            else if(m_naviMvo.intNaviType == SceneNaviMVoType.NaviSprite)
            {
                LuaSpriteObj lua = SceneManager.Instance.playerLua;
                
                // Unlike the other branches, a missing Lua player stops the sprite case before
                // anything is recorded.
                if (lua == null || !lua.valid)
                {
                    return;
                }
                lua.DoAction(29, false);

                // If the lookup finds nothing, the position is Vector2.zero and the destination
                // becomes cell (0, 0).
                Vector2 spiriteObjPos = GetSpriteObjPos(m_naviMvo.intSpriteId, m_naviMvo.strSpriteGroup);
                m_flySceneId = intNextSceneId;
                FlySceneType = TransferType.Scene;
                m_flyX = (int)(spiriteObjPos.x / TerrainData.cellSize);
                m_flyY = (int)(spiriteObjPos.y / TerrainData.cellSize);

                if (playActive) ShowFlyActive(true, OnFlyUpTrigger);
                else OnFlyUpTrigger();
            }
            else
            {
                MSG.Instance.Show("Unable to teleport to destinaton");
            }
        }

        public void SetFlyDestination(int sceneId, float x, float y)
        {
            // A scene id of 0 clears the destination, which is how OnSceneLoaded uses it.
            m_flySceneId = sceneId;
            m_flyX = (int)(x / TerrainData.cellSize);
            m_flyY = (int)(y / TerrainData.cellSize);
        }

        public void CancelNavi()
        {
            // OnFlyUpTrigger also ends with this call, so every sent fly request also drops the
            // walking request.
            ResetNaviData();

            LuaSpriteObj lua = SceneManager.Instance.playerLua;
            if (lua != null && lua.valid)
            {
                lua.DoAction(23);
                lua.DoAction(0, 3, 0);
            }
        }

        /// <summary>
        /// 场景加载完成
        /// </summary>
        [NoToLua]
        public void OnSceneLoaded()
        {
            // Clearing the fly destination first makes NaviToSceneId fall back to the walking
            // target.
            SetFlyDestination(0, 0, 0);
            // The landing flag is read and cleared, so only the first load after a take-off plays
            // the landing.
            bool bDown = m_bOnSceneLoadEndDown;
            m_bOnSceneLoadEndDown = false;
            if (bDown)
            {
                // After a fly-up, the landing plays first, and navigation resumes in
                // OnFlyDownTrigger.
                ShowFlyActive(false, OnFlyDownTrigger);
            }
            else
            {
                //新场景前挂上事件，恢复导航数据
                NxSpriteObj player = SceneManager.Instance.player;
                // Otherwise, a request that is still triggered and has a target scene resumes at
                // once; this is how a walk across several scenes continues after each portal.
                if (m_naviMvo.intToSceneId != 0 && m_naviMvo.bTrigger && player != null && player.mapObj != null)
                {
                    OnTriggerNavi();
                }
            }
        }

        private void OnFlyDownTrigger()
        {
            //新场景前挂上事件，恢复导航数据
            NxSpriteObj player = SceneManager.Instance.player;
            // Same resume check as in OnSceneLoaded, reached through the landing's end callback.
            if (m_naviMvo.intToSceneId != 0 && m_naviMvo.bTrigger && player != null && player.mapObj != null)
            {
                OnTriggerNavi();
            }
        }

        private void OnFlyUpTrigger()
        {
            // The proxy is fetched by the name Fight and cast with as, so it must be registered
            // with the facade as a FightingProxy.
            FightingProxy proxy = (Facade.Instance as Facade).RetrieveProxy("Fight") as FightingProxy;
            // Sent before m_flySceneId is cleared, because the request carries the destination
            // fields.
            proxy.Send45001(FlySceneType, m_flySceneId, m_flyX, m_flyY);

            m_flySceneId = 0;
            CancelNavi();
        }

        /// <summary>
        /// 场景导航跳传送门结束
        /// </summary>
        [NoToLua]
        public void OnSceneAreaJumpEnd()
        {
            NxSpriteObj player = SceneManager.Instance.player;
            // Continues a triggered request with its next hop; the moves toward exits in
            // OnTriggerNavi carry no callback of their own.
            if (m_naviMvo.bTrigger && m_naviMvo.intToSceneId != 0 && player != null && player.mapObj != null)
            {
                OnTriggerNavi();
            }
        }

        public void ShowFlyActive(bool bUp, Action onEnd = null)
        {
            // Recorded from bUp before any check, so after a take-off the next OnSceneLoaded plays
            // the landing.
            m_bOnSceneLoadEndDown = bUp;
            NxSpriteObj player = SceneManager.Instance.player;
            if (player != null && player.valid)
            {
                SpriteMoveLogic moveLogic = player.logic<SpriteMoveLogic>(LogicGroup.Move);
                if (moveLogic != null)
                {
                    // A fly already in progress is not restarted; the message is shown and onEnd
                    // is not called.
                    if (moveLogic.curStateId == SpiritMoveId.BootFly){
                        MSG.Instance.Show("Teleporting, please wait");
                        return;
                    }
                    // The move logic receives the trigger, direction and onEnd; the appear logic
                    // below receives only the trigger and direction.
                    moveLogic.m_bootFly.bTrigger = true;
                    moveLogic.m_bootFly.bUp = bUp;
                    moveLogic.m_bootFly.onEnd = onEnd;

                    //修改状态
                    SpriteAppearLogic appearLogic = player.logic<SpriteAppearLogic>(LogicGroup.Appear);
                    if (appearLogic != null)
                    {
                        appearLogic.m_bootFly.bTrigger = true;
                        appearLogic.m_bootFly.bUp = bUp;
                    }
                }
                else if (onEnd != null)
                {
                    // Without a move logic or a valid player, onEnd runs at once, so a fly-up
                    // still sends its request.
                    onEnd();
                }
            }
            else if (onEnd != null)
            {
                onEnd();
            }
        }

        public bool bNaving
        {
            get
            {
                // True from the moment a Navi method stores a request until ResetNaviData; the
                // auto branch of NaviToPos leaves it false.
                return m_naviMvo.bTrigger;
            }
        }

        private void ResetNaviData()
        {
            m_naviMvo.bTrigger = false;
            m_naviMvo.intNaviType = SceneNaviMVoType.NaviNone;
            m_naviMvo.intToSceneId = 0;
            // Block 1 matches the field's initial value and FindScenePath's default block.
            m_naviMvo.intToBlock = 1;
            m_naviMvo.fltEndPox = 0;
            m_naviMvo.fltEndPoy = 0;
            m_naviMvo.intSpriteId = 0;
            m_naviMvo.resetBlockAtScene = false;
            m_naviMvo.strSpriteGroup = 0;
            m_naviMvo.onNaviEnd = null;
        }

        private void OnNaviEnd()
        {
            if (m_naviMvo.onNaviEnd != null)
            {
                // The callback runs before the reset, so a request started inside the callback is
                // cleared by the reset that follows.
                m_naviMvo.onNaviEnd();
            }
            ResetNaviData();
        }

        /// <summary>
        /// 触发自动寻路
        /// </summary>
        private void OnTriggerNavi()
        {
            // Moves the player one step: to the final target when already in the target block,
            // otherwise to the first exit on the path. player is used without a null check; each
            // caller tests it first.
            NxSpriteObj player = SceneManager.Instance.player;
            if (SceneManager.Instance.intSceneId == m_naviMvo.intToSceneId)
            {
                // Set only when the search used the born block; on arrival, the block under the
                // real target point replaces it once.
                if (m_naviMvo.resetBlockAtScene)
                {
                    m_naviMvo.resetBlockAtScene = false;

                    MapCell cell = player.mapObj.terrain.PostionToCell(new Vector2(m_naviMvo.fltEndPox, m_naviMvo.fltEndPoy));
                    m_naviMvo.intToBlock = player.mapObj.terrain.GetBlock(cell.intX, cell.intY);
                }


                if (player.intBlock == m_naviMvo.intToBlock)
                {
                    // The order matters: a sprite group wins over point data, and the -9999 pair
                    // is checked before the non-zero test.
                    if (m_naviMvo.strSpriteGroup != 0)
                    {
                        Vector2 pox = GetSpriteObjPos(m_naviMvo.intSpriteId, m_naviMvo.strSpriteGroup);

                        LuaSpriteObj lua = SceneManager.Instance.playerLua;
                        if (lua != null && lua.valid)
                        {
                            // OnNaviEnd is passed as the callback only for moves to the final
                            // target.
                            lua.DoAction(21, pox, new Action(OnNaviEnd));
                        }
                    }
                    else if (m_naviMvo.fltEndPox == -9999 && m_naviMvo.fltEndPoy == -9999)
                    {
                        //目标Block而不是目标点（-9999），无需检测
                        OnNaviEnd();
                    }
                    else if (m_naviMvo.fltEndPox != 0 && m_naviMvo.fltEndPoy != 0)
                    {
                        // A point with 0 on either axis counts as no target here, so no move is
                        // issued.
                        Vector2 endPox = new Vector2(m_naviMvo.fltEndPox, m_naviMvo.fltEndPoy);

                        LuaSpriteObj lua = SceneManager.Instance.playerLua;
                        if (lua != null && lua.valid)
                        {
                            lua.DoAction(21, endPox, new Action(OnNaviEnd));
                        }
                    }
                }
                else
                {
                    // Same scene, other block: the path leads through exits within this scene.
                    List<int> path = FindScenePath(SceneManager.Instance.intSceneId, m_naviMvo.intToSceneId, player.intBlock, m_naviMvo.intToBlock);
                    if (0 < path.Count)
                    {
                        int intKey = path[0];
                        Vector2 endPox = GetExitPosition(intKey);
                        if (Vector2.zero != endPox)
                        {
                            //找到传送门
                            LuaSpriteObj lua = SceneManager.Instance.playerLua;
                            if (lua != null && lua.valid)
                            {
                                lua.DoAction(21, endPox, null);
                            }
                        }
                    }
                }
            }
            else
            {
                // Other scene: only the first exit is used, and the next call continues from where
                // the player lands.
                List<int> path = FindScenePath(SceneManager.Instance.intSceneId, m_naviMvo.intToSceneId, player.intBlock, m_naviMvo.intToBlock);
                if (0 < path.Count)
                {
                    int intKey = path[0];
                    Vector2 endPox = GetExitPosition(intKey);
                    if (Vector2.zero != endPox)
                    {
                        //找到传送门
                        LuaSpriteObj lua = SceneManager.Instance.playerLua;
                        if (lua != null && lua.valid)
                        {
                            lua.DoAction(21, endPox, null);
                        }
                    }
                }
            }
        }

        public Vector2 GetSpriteObjPos(int intSpriteId, int strGroupTag)
        {
            // Needs SceneManager.Instance.player to be set; with no map the result is
            // Vector2.zero.
            NxMapObj mapObj = SceneManager.Instance.player.mapObj;
            if (mapObj == null)
            {
                return Vector2.zero;
            }
            return GetSpriteObjPos(intSpriteId, strGroupTag, mapObj);
        }
        //野外地图 传入mapObj
        private Vector2 GetSpriteObjPos(int intSpriteId, int strGroupTag, NxMapObj mapObj)
        {
            List<NxSpriteObj> listObjs;
            Vector2 pox = Vector2.zero;

            //标记 寻路对象的 精灵组 类别
            switch (strGroupTag)
            {
                // Tags 5 and 3 read the configured cell of an NPC or monster setup entry by id.
                // Tags 6 and 7 search the live sprites of that group on the map for a matching
                // config id and take the first. Any other tag, or no match, gives Vector2.zero.
                case 5:
                    SceneInfoNpcSetVo npcVo = SceneManager.Instance.GetNpcSceneSetVo(intSpriteId);
                    pox = SceneUtils.CellToPosition(npcVo.intPos[0], npcVo.intPos[1]);
                    break;
                case 3:
                    SceneInfoMonSetVo monVo = SceneManager.Instance.GetMonSceneSetVo(intSpriteId);
                    pox = SceneUtils.CellToPosition(monVo.intPos[0], monVo.intPos[1]);
                    break;
                case 6:
                    {
                        listObjs = mapObj.GetSpiritObj(6, "GroupFilter");
                        for (int i = 0; i < listObjs.Count; i++)
                        {
                            NxSpriteObj obj = listObjs[i];
                            SpriteViewLogic logic = obj.logic<SpriteViewLogic>(LogicGroup.View);
                            // Sprites without a view logic are skipped.
                            if (logic != null && logic.property.intConfigId == intSpriteId)
                            {
                                pox = listObjs[i].position;
                                break;
                            }
                        }
                    }
                    break;
                case 7:
                    {
                        listObjs = mapObj.GetSpiritObj(7, "GroupFilter");
                        for (int i = 0; i < listObjs.Count; i++)
                        {
                            NxSpriteObj obj = listObjs[i];
                            SpriteViewLogic logic = obj.logic<SpriteViewLogic>(LogicGroup.View);
                            if (logic != null && logic.property.intConfigId == intSpriteId)
                            {
                                pox = listObjs[i].position;
                                break;
                            }
                        }
                    }
                    break;
            }
            return pox;
        }
    }
}
