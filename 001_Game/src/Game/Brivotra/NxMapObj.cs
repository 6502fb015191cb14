/*
 * Scenes, maps and sprites form a hierarchy: a scene lists maps, and a map lists sprites along
 * with its registered barriers, triggers and named tables of paths, regions, lines, cells and
 * points. Every change to a sprite's position or height goes through its map. There barriers may
 * alter or cancel the requested offset, and triggers then receive the final offset. After that,
 * the sprite's event handlers and sprite logics are told the old and new values before the field
 * changes. Adding a map or sprite links it to its container, then starts its driver and logic,
 * then fires the add callbacks. Pause and Resume cascade from scene to maps to sprites.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

namespace Game.Brivotra
{
	/// <summary>
	/// 地图对象
	/// 以地图为组织形式，管理该地图所有角色，触发器、阻挡、路径
	/// </summary>
	public class NxMapObj : NxObj
	{
		public NxMapObj(int id) : base(id) { }
		/// <summary>
		/// 地图对象目前的精灵对象
		/// </summary>
		private List<NxSpriteObj> m_listMapSprite = new List<NxSpriteObj>();
		/// <summary>
		/// 获取地图对象目前的精灵对象
		/// </summary>
		public List<NxSpriteObj> listMapSprite { get { return m_listMapSprite; } }
		/// <summary>
		/// 添加一个精灵角色
		/// </summary>
		/// <param name="spiritObj">精灵对象</param>
		/// <param name="position">地图位置</param>
		/// <param name="header">朝向</param>
		/// <param name="height">高度</param>
		/// <param name="parentSprite">父级精灵</param>
		[NoToLua]
		public bool AddSpiritObj(NxSpriteObj spiritObj, Vector2 position, Vector2 header, float height = 0f, NxSpriteObj parentSprite = null)
		{
			// Adding a sprite twice returns false and changes nothing. OnEnterMap runs first
			// because it sets mapObj, which the sprite's position and height setters need before
			// the sprite is listed and its driver and logic start.
			if (!m_listMapSprite.Contains(spiritObj))
			{
				spiritObj.OnEnterMap(this, position, header, height);
				m_listMapSprite.Add(spiritObj);
				spiritObj.StartDriver();
				spiritObj.StartLogic();

				// The add callback runs before parentSprite is assigned, so a handler still sees
				// the sprite's previous parent value.
				if (onAddSprite != null) { onAddSprite(spiritObj); }
				spiritObj.parentSprite = parentSprite;
				return true;
			}
			return false;
		}
		/// <summary>
		/// 精灵对象在地图上的事件
		/// </summary>
		/// <param name="objSprite">当前操作的精灵对象</param>
		public delegate void OnSpriteMapEvent(NxSpriteObj objSprite);
		/// <summary>
		/// <para>代理 : 当精灵对象添加到地图时</para>
		/// <param name="objSprite">当前操作的精灵对象</param>
		/// </summary>
		public OnSpriteMapEvent onAddSprite;
		/// <summary>
		/// <para>代理 : 当精灵对象从地图移除时</para>
		/// <param name="objSprite">当前操作的精灵对象</param>
		/// </summary>
		public OnSpriteMapEvent onRemoveSprite;
		/// <summary>
		/// 删除一个精灵对象
		/// </summary>
		/// <param name="spiritObj">精灵对象</param>
		[NoToLua]
		public bool RemoveSpiritObj(NxSpriteObj spiritObj)
		{
			// A sprite that belongs to another map, or to none, returns false. A sprite whose
			// mapObj is this map returns true even if it is not in the list, and in that case
			// nothing is detached.
			if (spiritObj.mapObj == this)
			{
				if (m_listMapSprite.Contains(spiritObj))
				{
					// OnLeaveMap clears the sprite's mapObj and zeroes its position before the
					// list removal, the remove callback and the Lua-side removal, in that order.
					spiritObj.OnLeaveMap(this);
					m_listMapSprite.Remove(spiritObj);
					if (onRemoveSprite != null) { onRemoveSprite(spiritObj); }
					SceneManager.Instance.luaMapObj.RemoveSpriteObj(spiritObj);
				}
				return true;
			}
			return false;
		}
		/// <summary>
		/// 精灵移动时根据阻挡调整目标位置，并通知触发器
		/// </summary>
		[NoToLua]
		public bool AdjustSpritePosition(NxSpriteObj objSprite, Vector2 fromPostion, ref Vector2 toPosition)
		{
			// The move is handled as an offset: going from (2,2) to (5,6) gives (3,4). Barriers
			// edit that offset in place, and the first barrier returning true ends this adjustment
			// pass with whatever it wrote.
			Vector2 toAdjust = toPosition - fromPostion;
			for (int i = 0; i < m_listBarrier.Count; i++)
			{
				if (m_listBarrier[i].CheckAdjustByBarrier(objSprite, fromPostion, ref toAdjust))
				{ break; }
			}
			// A second pass over all barriers checks the possibly adjusted offset. Any barrier
			// rejecting it cancels the move, resets toPosition to the start point and returns
			// false without notifying triggers.
			for (int i = 0; i < m_listBarrier.Count; i++)
			{
				if (m_listBarrier[i].CheckPositionByBarrier(objSprite, fromPostion, toAdjust))
				{
					toPosition = fromPostion;
					return false;
				}
			}
			// The final target is rebuilt from the adjusted offset, and triggers receive that
			// adjusted offset rather than the one originally requested. With no barriers, (2,2) to
			// (5,6) stays (5,6).
			toPosition = fromPostion + toAdjust;
			toAdjust = toPosition - fromPostion;
			for (int i = 0; i < m_listTrigger.Count; i++)
			{
				m_listTrigger[i].UpdateSpriteByTrigger(objSprite, fromPostion, toAdjust);
			}
			return true;
		}
		/// <summary>
		/// 检查当前坐标是否合法
		/// </summary>
		[NoToLua]
		public bool ValidSpritePosition(NxSpriteObj objSprite, Vector2 fromPostion, Vector2 toPosition)
		{
			// Only the adjustment pass runs here. The position counts as valid when no barrier
			// returns true for the offset; the rejection pass and triggers are not consulted, and
			// any edit to toAdjust is discarded.
			Vector2 toAdjust = toPosition - fromPostion;
			for (int i = 0; i < m_listBarrier.Count; i++)
			{
				if (m_listBarrier[i].CheckAdjustByBarrier(objSprite, fromPostion, ref toAdjust))
				{ return false; }
			}
			return true;;
		}
		/// <summary>
		/// 精灵升起高度
		/// 1. 是否跟高度面板匹配
		/// 2. 是否跟Ｂｏｘ　碰撞
		/// 3. 检测是否到顶点
		/// </summary>
		[NoToLua]
		public bool AdjustSpriteHeight(NxSpriteObj objSprite, float fromHeight, ref float toHeight)
		{
			// Uses the same two-pass scheme as AdjustSpritePosition, applied to a single height
			// offset. Going from 1.0 to 2.5 gives an offset of 1.5, which barriers may edit; a
			// rejection resets toHeight to fromHeight and returns false.
			float toAdjust = toHeight - fromHeight;
			for (int i = 0; i < m_listBarrier.Count; i++)
			{
				if (m_listBarrier[i].CheckAdjustByBarrier(objSprite, fromHeight, ref toAdjust))
				{
					break;
				}
			}
			for (int i = 0; i < m_listBarrier.Count; i++)
			{
				if (m_listBarrier[i].CheckPositionByBarrier(objSprite, fromHeight, toAdjust))
				{
					toHeight = fromHeight;
					return false;
				}
			}
			toHeight = fromHeight + toAdjust;
			toAdjust = toHeight - fromHeight;
			for (int i = 0; i < m_listTrigger.Count; i++)
			{
				m_listTrigger[i].UpdateSpriteByTrigger(objSprite, fromHeight, toAdjust);
			}
			return true;
		}
		/// <summary>
		/// 检查精灵高度是否合法
		/// </summary>
		[NoToLua]
		public bool ValidSpritehHeight(NxSpriteObj objSprite, float fromHeight, float toHeight)
		{
			// Height counts as valid when no barrier's adjustment check returns true for the
			// offset; the rejection pass and triggers are skipped.
			float toAdjust = toHeight - fromHeight;
			for (int i = 0; i < m_listBarrier.Count; i++)
			{
				if (m_listBarrier[i].CheckAdjustByBarrier(objSprite, fromHeight, ref toAdjust))
				{ return false; }
			}
			return true;
		}
		/// <summary>
		/// 注册阻挡
		/// </summary>
		/// <param name="pBarrier">阻挡对象</param>
		/// <returns>是否注册成功</returns>
		[NoToLua]
		public bool RegisterBarrier(IMapBarrier pBarrier)
		{
			// Barriers are kept in registration order, which is the order both Adjust passes
			// consult them. Registering the same barrier again returns false.
			if (!m_listBarrier.Contains(pBarrier))
			{
				m_listBarrier.Add(pBarrier);
				return true;
			}
			return false;
		}
		/// <summary>
		/// 移除阻挡
		/// </summary>
		/// <param name="pBarrier">阻挡对象</param>
		[NoToLua]
		public void RemoveBarrier(IMapBarrier pBarrier)
		{
			if (m_listBarrier.Contains(pBarrier))
			{
				m_listBarrier.Remove(pBarrier);
			}
		}
		/// <summary>
		/// 注册触发事件
		/// </summary>
		/// <param name="pTrigger">触发事件</param>
		/// <returns>是否注册成功</returns>
		[NoToLua]
		public bool RegisterTrigger(IMapTrigger pTrigger)
		{
			// Triggers are notified in registration order after every accepted move or height
			// change. Registering the same trigger again returns false.
			if (!m_listTrigger.Contains(pTrigger))
			{
				m_listTrigger.Add(pTrigger);
				return true;
			}
			return false;
		}
		/// <summary>
		/// 移除触发事件
		/// </summary>
		/// <param name="pTrigger">触发事件</param>
		[NoToLua]
		public void RemoveTrigger(IMapTrigger pTrigger)
		{
			if (m_listTrigger.Contains(pTrigger))
			{
				m_listTrigger.Remove(pTrigger);
			}
		}
		/// <summary>
		/// The barrier and trigger lists feed the Adjust and Valid methods. Each of the five
		/// dictionaries is a lookup by name: its Add method refuses an existing key, and its Get
		/// method returns null for an unknown one.
		/// </summary>
		private List<IMapBarrier> m_listBarrier = new List<IMapBarrier>();
		private List<IMapTrigger> m_listTrigger = new List<IMapTrigger>();
		private Dictionary<string, MapPath> m_mapPathDic = new Dictionary<string, MapPath>();
		private Dictionary<string, MapRegion> m_mapRegionDic = new Dictionary<string, MapRegion>();
		private Dictionary<string, MapLinear> m_mapLinearDic = new Dictionary<string, MapLinear>();
		private Dictionary<string, MapCells> m_mapCellDic = new Dictionary<string, MapCells>();
		private Dictionary<string, MapPoint> m_mapPointDic = new Dictionary<string, MapPoint>();
		/// <summary>
		/// 增加一条路径
		/// </summary>
		/// <param name="pathName">路径ID</param>
		/// <param name="mapPath">路径对象</param>
		/// <returns>增加是否成功</returns>
		[NoToLua]
		public bool AddMapPath(string pathName, MapPath mapPath)
		{
			if (!m_mapPathDic.ContainsKey(pathName))
			{
				m_mapPathDic.Add(pathName, mapPath);
				return true;
			}
			return false;
		}
		/// <summary>
		/// 删除路径ID对应的路径
		/// </summary>
		/// <param name="pathName">路径ID</param>
		/// <returns>删除路径是否成功</returns>
		[NoToLua]
		public bool RemoveMapPath(string pathName)
		{
			if (m_mapPathDic.ContainsKey(pathName))
			{
				m_mapPathDic.Remove(pathName);
				return true;
			}
			return false;
		}
		/// <summary>
		/// 根据路径ID返回路径对象
		/// </summary>
		/// <param name="strName">路径ID</param>
		/// <returns>路径对象</returns>
		[NoToLua]
		public MapPath GetPath(string strName)
		{
			if (m_mapPathDic.ContainsKey(strName))
			{
				return m_mapPathDic[strName];
			}
			return null;
		}
		/// <summary>
		/// 增加一个区域阻挡
		/// </summary>
		/// <param name="mapRegion">区域阻挡对象</param>
		/// <returns>返回增加是否成功</returns>
		[NoToLua]
		public bool AddMapRegion(string pathName, MapRegion mapRegion)
		{
			if (!m_mapRegionDic.ContainsKey(pathName))
			{
				m_mapRegionDic.Add(pathName, mapRegion);
				return true;
			}
			return false;
		}
		/// <summary>
		/// 删除名称对应的区域阻挡
		/// </summary>
		/// <param name="pathName">阻挡名称</param>
		/// <returns>删除是否成功</returns>
		[NoToLua]
		public bool RemoveMapRegion(string pathName)
		{
			if (m_mapRegionDic.ContainsKey(pathName))
			{
				m_mapRegionDic.Remove(pathName);
				return true;
			}
			return false;
		}
		/// <summary>
		/// 根据名称返回区域阻挡对象
		/// </summary>
		/// <param name="strName">阻挡名称</param>
		/// <returns>区域阻挡对象</returns>
		[NoToLua]
		public MapRegion GetRegion(string strName)
		{
			if (m_mapRegionDic.ContainsKey(strName))
			{
				return m_mapRegionDic[strName];
			}
			return null;
		}
		/// <summary>
		/// 增加一条直线阻挡
		/// </summary>
		/// <param name="mapLinear">直线阻挡对象</param>
		/// <returns>返回增加是否成功</returns>
		[NoToLua]
		public bool AddMapLinear(string pathName, MapLinear mapLinear)
		{
			if (!m_mapLinearDic.ContainsKey(pathName))
			{
				m_mapLinearDic.Add(pathName, mapLinear);
				return true;
			}
			return false;
		}
		/// <summary>
		/// 删除名称对应的直线阻挡
		/// </summary>
		/// <param name="pathName">阻挡名称</param>
		/// <returns>删除是否成功</returns>
		[NoToLua]
		public bool RemoveMapLinear(string pathName)
		{
			if (m_mapLinearDic.ContainsKey(pathName))
			{
				m_mapLinearDic.Remove(pathName);
				return true;
			}
			return false;
		}
		/// <summary>
		/// 根据名称返回直线阻挡对象
		/// </summary>
		/// <param name="strName">阻挡名称</param>
		/// <returns>直线阻挡对象</returns>
		[NoToLua]
		public MapLinear GetLinear(string strName)
		{
			if (m_mapLinearDic.ContainsKey(strName))
			{
				return m_mapLinearDic[strName];
			}
			return null;
		}
		/// <summary>
		/// 增加区域格子
		/// </summary>
		/// <param name="cells"></param>
		/// <returns></returns>
		[NoToLua]
		public bool AddMapCells(string name, MapCells cells)
		{
			if (!m_mapCellDic.ContainsKey(name))
			{
				m_mapCellDic.Add(name, cells);
				return true;
			}
			return false;
		}
		/// <summary>
		/// 删除一组格子
		/// </summary>
		/// <param name="name"></param>
		[NoToLua]
		public bool RemoveMapCells(string name)
		{
			if (m_mapCellDic.ContainsKey(name))
			{
				m_mapCellDic.Remove(name);
				return true;
			}
			return false;
		}
		/// <summary>
		/// 清空格子
		/// </summary>
		public void RemoveAllMapCells()
		{
			// Only the cell name table is cleared; m_mapNavi is not touched here.
			m_mapCellDic.Clear();
		}
		/// <summary>
		/// 获得一组格子
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		[NoToLua]
		public MapCells GetMapCells(string name)
		{
			if (m_mapCellDic.ContainsKey(name))
			{
				return m_mapCellDic[name];
			}
			return null;
		}
		[NoToLua]
		public bool AddMapPoint(string name, MapPoint point)
		{
			if (!m_mapPointDic.ContainsKey(name))
			{
				m_mapPointDic.Add(name, point);
				return true;
			}
			return false;
		}
		[NoToLua]
		public void RemoveMapPoint(string name)
		{
			if (m_mapPointDic.ContainsKey(name))
			{
				m_mapPointDic.Remove(name);
			}
		}
		[NoToLua]
		public MapPoint GetMapPoint(string name)
		{
			if (m_mapPointDic.ContainsKey(name))
			{
				return m_mapPointDic[name];
			}
			return null;
		}
		/// <summary>
		/// 内部寻路的寻路算法对象
		/// </summary>
		private MapNavi m_mapNavi;
		/// <summary>
		/// 内部自动寻路的寻路算法对象
		/// </summary>
		public MapNavi mapNavi { get { return m_mapNavi; } }
		/// <summary>
		/// 传入起点，目标点 返回路径
		/// </summary>
		[NoToLua]
		public MapNavi GetMapNavi(Vector2 from, Vector2 to)
		{
			// Runs the search on the map's single navigator and returns that same instance, so
			// callers share whatever state the search leaves in it. m_mapNavi is null until
			// InitMapCells runs, and again after Create loads a different terrain.
			m_mapNavi.FindWalkPath(from, to);
			return m_mapNavi;
		}
		/// <summary>
		/// 地图添加到场景时的处理
		/// </summary>
		/// <param name="objScene"></param>
		/// <param name="postion"></param>
		[NoToLua]
		public void OnAddMap(NxSceneObj objScene, Vector3 postion)
		{
			// Files this map's data under its name in the scene's map table, then stores this
			// object and the scene's data in the map's own data under fixed keys.
			objScene.nxData.table[SceneNxDataDef.tableMap].Add(nxDataName, nxData);
			nxData.Set<NxMapObj>("strSpriteObj", this);
			nxData.Set<NxData>("nxdataParent", objScene.nxData);
			m_objScene = objScene;
			m_position = postion;
		}
		/// <summary>
		/// 把地图从场景中移除
		/// </summary>
		[NoToLua]
		public void OnRemoveMap(NxSceneObj objScene)
		{
			// Undoes OnAddMap, then also clears the data's face table, events and notifies. The
			// stored scene and position are reset; the position field is written directly, so the
			// view is not moved.
			objScene.nxData.table[SceneNxDataDef.tableMap].Remove(nxDataName);
			nxData.Set("strSpriteObj", null);
			nxData.Set("nxdataParent", null);
			nxData.face.Clear();
			nxData.RemoveEvents();
			nxData.RemoveNotifys();
			m_objScene = null;
			m_position = Vector3.zero;
		}
		/// <summary>
		/// 地图对象所属的场景对象
		/// </summary>
		private NxSceneObj m_objScene;
		public NxSceneObj objScene { get { return m_objScene; } set { m_objScene = value; } }
		private Vector3 m_position;
		/// <summary>
		/// <para>场景地图世界坐标, 请使用 sceneMapController 操作管理地图对象</para>
		/// </summary>
		public Vector3 position { get { return m_position; } set { if (value != m_position) { m_position = value; if (m_view != null) { m_view.position = m_position; } } } }
		/// <summary>
		/// <para>当前地图模型</para>
		/// </summary>
		public NxMapModel m_view;
		/// <summary>
		/// <para>地图使用的高度图地面</para>
		/// <para>带有方块信息的地面模型, 主要用作方块编辑跟高度模型的处理</para>
		/// </summary>
		private TerrainCache m_terrain;
		public TerrainCache terrain { get { return m_terrain; } set { m_terrain = value; } }
		/// <summary>
		/// 地图的基础信息
		/// </summary>
		private MapConfigVo m_mapVo;
		/// <summary>
		/// 地图的基础信息
		/// </summary>
		public MapConfigVo mapVo { get { return m_mapVo; } set { m_mapVo = value; } }
		/// <summary>
		/// 获取场景中所有的精灵
		/// </summary>
		/// <returns></returns>
		public List<NxSpriteObj> GetSpiritObj()
		{
			// Returns the live list rather than a copy, so changes made through it skip
			// AddSpiritObj and RemoveSpiritObj and their callbacks.
			return m_listMapSprite;
		}
		/// <summary>
		/// 过滤器客户端
		/// </summary>
		private SpriteFilterClt m_filterclt;
		/// <summary>
		/// 根据过滤器类型获取精灵列表
		/// </summary>
		/// <param name="strKey"></param>
		/// <returns></returns>
		public List<NxSpriteObj> GetSpiritObj(object strKey, string filterType = "GroupFilter")
		{
			// Delegates to the filter client created in Create, so it needs Create to have run.
			// The filter type defaults to GroupFilter.
			return m_filterclt.GetFilterList(filterType, strKey);
		}
		/// <summary>
		/// 初始化对象
		/// </summary>
		/// <param name="vo"></param>
		[NoToLua]
		public override void Create(NxObjectVO vo)
		{
			base.Create(vo);
			MapObjectVO voObj = (MapObjectVO)vo;
			// Terrain is rebuilt only when missing or when the config key differs. Reloading the
			// same key keeps both the cache and the navigator; a new key drops the navigator so
			// that InitMapCells builds one against the new terrain.
			if (m_terrain == null || m_terrain.data.strKey != voObj.dataTerrainConfig.strKey)
			{
				m_terrain = new TerrainCache(voObj.dataTerrainConfig, this);
				m_mapNavi = null;//当地图数据更新时，重置路线
			}
			// The filter client and view are recreated on every Create, whether or not the terrain
			// was reused. The prefab name serves as the file path, the bundle name and the name
			// GameObject.Find searches for.
			m_filterclt = new SpriteFilterClt(this);
			m_filterclt.Initialize();
			string strModeFilePath = voObj.strModePrefab;
			string strModeBundle = voObj.strModePrefab;
			m_view = new NxMapModel(strModeFilePath, strModeBundle, GameObject.Find(voObj.strModePrefab));
			m_view.AttachAnchor(new MapCenterAnchor(this), null);
		}
		[NoToLua]
		public override void Destroy(float time = 0)
		{
			// Sprites are dropped from the list directly, so OnLeaveMap and onRemoveSprite are not
			// invoked for them.
			m_listMapSprite.Clear();
			if (m_view != null) { m_view.Destory(); }
			// Leaving the scene goes through the scene's RemoveMap, which notifies scene events
			// and then calls this map's OnRemoveMap.
			if (m_objScene != null) { m_objScene.RemoveMap(this); }

			m_mapPathDic.Clear();
			m_mapRegionDic.Clear();
			m_mapLinearDic.Clear();
			m_mapCellDic.Clear();
			m_mapPointDic.Clear();
			m_listBarrier.Clear();
			m_listMapSprite.Clear();

			// m_filterclt is assigned only in Create, so this teardown expects Create to have run.
			m_filterclt.Destroy();
			base.Destroy(time);
		}
		/// <summary>
		/// 初始化地图的地表格子
		/// </summary>
		[NoToLua]
		public void InitMapCells()
		{
			// Builds the navigator once, from the current terrain and the Obstacle cell group,
			// which is null if none was added. Later calls do nothing until Create resets the
			// navigator for new terrain.
			if (m_mapNavi == null)
			{
				m_mapNavi = new MapNavi(m_terrain, GetMapCells(MapCellType.Obstacle));
			}
		}

		#region 游戏主循环的通用操作
		/// <summary>
		/// 暂停对象执行
		/// </summary>
		public override void Pause()
		{
			base.Pause();
			// The map pauses itself, then every sprite currently on it, then the view's active
			// part if a view exists. Resume follows the same order.
			for (int i = 0; i < listMapSprite.Count; i++)
			{
				listMapSprite[i].Pause();
			}
			if (m_view != null) { m_view.PauseActive(); }
		}
		/// <summary>
		/// 激活对象执行
		/// </summary>
		public override void Resume()
		{
			base.Resume();
			for (int i = 0; i < listMapSprite.Count; i++)
			{
				listMapSprite[i].Resume();
			}
			if (m_view != null) { m_view.ResumeActive(); }
		}
		/// <summary>
		/// 渲染
		/// </summary>
		/// <param name="curTime">从游戏开始经过的时间</param>
		/// <param name="tick">下贞到现在经过的时间</param>
		[NoToLua]
		public override void Render(float curTime, float tick)
		{
			base.Render(curTime, tick);
			// The view renders only while it has something active; the navigator renders once it
			// exists.
			if (m_view != null && m_view.haveActive) { m_view.Render(curTime, tick); }
			if (m_mapNavi != null) { m_mapNavi.Render(curTime, tick); }
		}
		/// <summary>
		/// 处理
		/// </summary>
		/// <param name="curTime">从游戏开始经过的时间</param>
		/// <param name="tick">下贞到现在经过的时间</param>
		[NoToLua]
		public override void Process(float curTime, float tick)
		{
			base.Process(curTime, tick);
			if (m_view != null && m_view.haveActive) { m_view.Process(curTime, tick); }
			// Each process tick copies the map's world position into the terrain's root, so
			// terrain lookups use the map's current position after it moves.
			if (m_terrain != null) { m_terrain.mapRoot = position; }
		}
		[NoToLua]
		public override void OnSpeed(float fltRate)
		{
			// The same rate is pushed to every sprite's speed on this map and to the view's active
			// part.
			base.OnSpeed(fltRate);
			for (int i = 0; i < listMapSprite.Count; i++)
			{
				listMapSprite[i].speed = fltRate;
			}
			m_view.SpeedActive(fltRate);
		}
		#endregion

	}
	/// <summary>
	/// 场景
	/// </summary>
	public class SceneObjectVO : NxObjectVO
	{

		public SceneObjectVO(string scene_name, NxData nxdata)
		{
			// Each new scene descriptor takes the next generated object ID and is typed as a
			// scene.
			this.name = scene_name;
			nObjectID = NxObjIDGenerator.nextId;
			nClassType = ObjType.OBJ_SCENCE;
			nxData = nxdata;
		}
	}
	/// <summary>
	/// 场景
	/// </summary>
	public class NxSceneObj : NxObj
	{

		private List<NxMapObj> m_listMapObj = new List<NxMapObj>();
		private List<ISceneEvent> m_listSceneEvent = new List<ISceneEvent>();
		/// <summary>
		/// Each depot entry holds the map, position and facing a sprite is restored to when
		/// RemoveDepotSprite puts it back.
		/// </summary>
		private Dictionary<NxSpriteObj, DepotElement> m_listDepotSprite = new Dictionary<NxSpriteObj, DepotElement>();

		public NxSceneObj(int id) : base(id) { }
		[NoToLua]
		public override void Destroy(float time = 0)
		{
			// The lists are only cleared; maps are not passed through RemoveMap, so their
			// OnRemoveMap does not run here.
			m_listMapObj.Clear();
			m_listDepotSprite.Clear();
			m_listSceneEvent.Clear();
			base.Destroy(time);
		}
		/// <summary>
		/// 暂停对象执行
		/// </summary>
		public override void Pause()
		{
			base.Pause();
			for (int i = 0; i < m_listMapObj.Count; i++)
			{
				m_listMapObj[i].Pause();
			}
		}
		/// <summary>
		/// 激活对象执行
		/// </summary>
		public override void Resume()
		{
			base.Resume();
			for (int i = 0; i < m_listMapObj.Count; i++)
			{
				m_listMapObj[i].Resume();
			}
		}
		/// <summary>
		/// 添加地图到场景
		/// </summary>
		[NoToLua]
		public bool AddMap(NxMapObj mapObj, Vector3 position)
		{
			// Adding a map twice returns false. The map is listed and linked via OnAddMap before
			// its driver and logic start, and scene event handlers hear about it last, in
			// registration order.
			if (!m_listMapObj.Contains(mapObj))
			{
				m_listMapObj.Add(mapObj);
				mapObj.OnAddMap(this, position);
				mapObj.StartDriver();
				mapObj.StartLogic();
				for (int i = 0; i < m_listSceneEvent.Count; i++)
				{
					m_listSceneEvent[i].OnAddMap(mapObj, position);
				}
				return true;
			}
			return false;
		}
		[NoToLua]
		public bool RemoveMap(NxMapObj mapObj)
		{
			if (m_listMapObj.Contains(mapObj))
			{
				// Handlers are told before the map is unlisted and unlinked, so they still see it
				// in listMapObj and attached to this scene.
				for (int i = 0; i < m_listSceneEvent.Count; i++)
				{
					m_listSceneEvent[i].OnRemoveMap(mapObj);
				}
				m_listMapObj.Remove(mapObj);
				mapObj.OnRemoveMap(this);
				return true;
			}
			return false;
		}
		/// <summary>
		/// 获取所有地图
		/// </summary>
		public List<NxMapObj> listMapObj { get { return m_listMapObj; } }
		/// <summary>
		/// 注册场景事件
		/// </summary>
		/// <param name="pHandler">场景事件</param>
		/// <returns>是否注册成功</returns>
		[NoToLua]
		public bool RegisterSceneEvent(ISceneEvent pHandler)
		{
			if (!m_listSceneEvent.Contains(pHandler))
			{
				m_listSceneEvent.Add(pHandler);
				return true;
			}
			return false;
		}
		/// <summary>
		/// 移除场景事件
		/// </summary>
		/// <param name="pHandler">场景事件</param>
		[NoToLua]
		public void RemoveMapSpriteEvent(ISceneEvent pHandler)
		{
			// Removes a scene event handler; a handler that is not registered is ignored.
			if (m_listSceneEvent.Contains(pHandler))
			{
				m_listSceneEvent.Remove(pHandler);
			}
		}
		/// <summary>
		/// 摄像机
		/// </summary>
		public CameraManager camera { get { return CameraManager.Instance; } }

		/// <summary>
		/// 放入仓库精灵的信息
		/// </summary>
		[NoToLua]
		public struct DepotElement
		{
			public NxMapObj landMap;
			public Vector2 landPosition;
			public Vector2 landHeader;
		}
		/// <summary>
		/// 场景有个装载仓库，当精灵没有被添加到地图上时，放入仓库当中进行管理
		/// </summary>
		/// <param name="objSprite">精灵对象</param>
		/// <returns>放入仓库是否成功</returns>
		[NoToLua]
		public bool AddDepotSprite(NxSpriteObj objSprite, NxMapObj landMap, Vector2 landPosition, Vector2 landHeader)
		{
			// A sprite on a map is removed from it through RemoveSpiritObj; the method returns
			// true in every case.
			if (objSprite.mapObj != null)
			{
				objSprite.mapObj.RemoveSpiritObj(objSprite);
			}
			return true;
		}
		/// <summary>
		/// 场景有个装载仓库，当精灵没有被添加到地图上时，放入仓库当中进行管理
		/// </summary>
		/// <returns>精灵列表</returns>
		[NoToLua]
		public List<NxSpriteObj> GetDepotSprite()
		{
			return null;
		}
		/// <summary>
		/// 把仓库中的精灵放回地图
		/// </summary>
		/// <param name="objSprite"></param>
		private void RemoveDepotSprite(NxSpriteObj objSprite)
		{
			// Re-adds the sprite to its recorded map at the recorded position and facing. A sprite
			// with no entry is ignored.
			if (m_listDepotSprite.ContainsKey(objSprite))
			{
				DepotElement element = m_listDepotSprite[objSprite];
				element.landMap.AddSpiritObj(objSprite, m_listDepotSprite[objSprite].landPosition, m_listDepotSprite[objSprite].landHeader);
			}
		}
	}
	/// <summary>
	/// 精灵模型
	/// </summary>
	public class SpriteObjectVO : NxObjectVO
	{
		/// <summary>
		/// 精灵对象参数初始化,有一些可选参数
		/// </summary>
		/// <param name="groupTag">分组类型</param>
		/// <param name="campGroup">组内分组</param>
		/// <param name="nxdata">逻辑数据</param>
		/// <param name="raduis">碰撞半径</param>
		/// <param name="roof">模型高度</param>
		/// <param name="weight">重量</param>
		public SpriteObjectVO(int groupTag, int campGroup, NxData nxdata, float raduis = 0f, float roof = 0f, float weight = 0f)
		{
			// Each sprite descriptor takes the next generated ID. Radius, roof and weight default
			// to 0 when omitted.
			nObjectID = NxObjIDGenerator.nextId;
			nClassType = ObjType.OBJ_MAP_SPIRIT;
			strGroupTag = groupTag;
			strGroupCamp = campGroup;
			fltRadius = raduis;
			nxData = nxdata;
			fltRoof = roof;
			fltWeight = weight;
		}
		// 精灵高度
		public float fltRoof;
		// 精灵半径
		public float fltRadius;
		// 精灵重量
		public float fltWeight;
		// 精灵角色组
		public int strGroupTag;
		// 精灵组内分组
		public int strGroupCamp;
	}
	/// <summary>
	/// 精灵角色模型
	/// </summary>
	public class NxSpriteObj : NxObj
	{
		public NxSpriteObj(int id) : base(id) { }
		private NxMapObj m_mapObj;
		/// <summary>
		/// Handlers and sprite logics receive the old and new map while m_mapObj still holds the
		/// old one. Assigning the same map again still notifies them.
		/// </summary>
		public NxMapObj mapObj { get { return m_mapObj; } set { foreach (ISpriteEvent i in m_listHander) { i.UpdateSpriteMap(this, m_mapObj, value); } foreach (BasicSpriteLogic i in m_listSpriteLogic) { i.OnMap(m_mapObj, value); } m_mapObj = value; } }
		/// <summary>
		/// Looks up the body model through the view logic on every access, returning the type's
		/// default when there is no view logic. The setter ignores its value.
		/// </summary>
		public NxSpriteModel m_view { get { if (logic<SpriteViewLogic>(LogicGroup.View) != null) { return logic<SpriteViewLogic>(LogicGroup.View).GetView<NxSpriteModel>(SpriteModel.SpriteBody); } else { return default(NxSpriteModel); } } set { } }
		private Vector2 m_Position = Vector2.zero;
		public Vector2 position
		{
			get
			{
				// Reads as zero whenever the sprite is off-map, whatever m_Position holds.
				return (mapObj == null) ? Vector2.zero : m_Position;
			}
			set
			{
				// A move is processed only on a map that has terrain, and only when the new value
				// differs from the stored one.
				if (mapObj != null && mapObj.terrain != null && m_Position != value)
				{
					bool movePositionType = true;
					// A stored position of exactly (0,0), as after construction or OnLeaveMap,
					// skips the map check and takes the value as given. Any other starting point
					// lets the map adjust or reject the move.
					if (Vector2.zero != m_Position)
					{
						movePositionType = mapObj.AdjustSpritePosition(this, m_Position, ref value);
					}
					// On acceptance, handlers and then logics see the old and new positions before
					// the field changes. The cell, block and surface altitude are then recomputed
					// from terrain. A rejected move leaves all four values unchanged.
					if (movePositionType)
					{
						foreach (ISpriteEvent i in m_listHander)
						{
							i.UpdateSpritePosition(this, m_Position, value);
						}
						foreach (BasicSpriteLogic i in m_listSpriteLogic)
						{
							i.OnPosition(m_Position, value);
						}
						m_Position = value;
						m_PosCell = mapObj.terrain.PostionToCell(m_Position);
						m_intBlock = mapObj.terrain.GetBlock(m_PosCell.intX, m_PosCell.intY);
						m_Sufface = mapObj.terrain.PositionToAltitude(m_Position);
					}
				}
				else if (mapObj == null && value == Vector2.zero)
				{
					m_Position = Vector2.zero;
					m_PosCell = MapCell.zero;
					m_intBlock = 0;
					m_Sufface = 0;
				}
			}
		}
		// 精灵表面高度游戏内部使用，用户无须设置
		private float m_Sufface;
		public float sufface { get { return m_Sufface; } }
		// 精灵高度
		private float m_Height;
		public float altitude
		{
			get
			{
				// Altitude is the surface height plus the height above it: a surface of 2 and a
				// height of 0.5 read 2.5. Off-map it reads 0.
				return mapObj == null ? 0f : sufface + m_Height;
			}
			set
			{
				if (mapObj != null && mapObj.terrain != null)
				{
					// The wanted altitude becomes a height above the surface, clamped at 0. For
					// example, altitude 1.5 over surface 2 gives -0.5, which is stored as 0.
					float tAltitude = value - sufface;
					tAltitude = (0f <= tAltitude) ? tAltitude : 0f;
					if (mapObj.AdjustSpriteHeight(this, m_Height, ref tAltitude))
					{
						foreach (ISpriteEvent i in m_listHander)
						{
							i.UpdateSpriteHeight(this, m_Height, tAltitude);
						}
						foreach (BasicSpriteLogic i in m_listSpriteLogic)
						{
							i.OnHeight(m_Height, tAltitude);
						}
					}
					// m_Height is written even when the map rejects the change, but a rejection
					// has already reset tAltitude to the old height, so the value stays the same.
					m_Height = tAltitude;
				}
			}
		}
		public float height
		{
			get
			{
				return mapObj == null ? 0f : m_Height;
			}
			set
			{
				// Unlike altitude, this sets the height above the surface directly, needs no
				// terrain, and notifies only event handlers, not sprite logics.
				if (mapObj != null)
				{
					value = (0f <= value) ? value : 0f;
					if (mapObj.AdjustSpriteHeight(this, m_Height, ref value))
					{
						foreach (ISpriteEvent i in m_listHander)
						{
							i.UpdateSpriteHeight(this, m_Height, value);
						}
					}
					m_Height = value;
				}
			}
		}
		// 精灵头顶高度
		private float m_Roof;
		public float roof { get { return m_Roof; } set { m_Roof = value; } }
		// 精灵脚下Block的位置
		private int m_intBlock = 1;
		public int intBlock { get { return m_intBlock; } }
		// 精灵脚所在Grid的位置
		private MapCell m_PosCell = MapCell.zero;
		public MapCell posCell { get { return m_PosCell; } }
		// 精灵身体的朝向
		private Vector2 m_Header = Vector2.zero;
		/// <summary>
		/// Facing reads zero while off-map. Zero vectors and off-map assignments are ignored, so
		/// the last valid direction is kept until replaced.
		/// </summary>
		public Vector2 header { get { return (mapObj == null) ? Vector2.zero : m_Header; } set { if (mapObj != null && Vector2.zero != value) { m_Header = value; } } }
		// 分组类型
		private int m_strGroupTag;
		public int strGroupTag { get { return m_strGroupTag; } set { m_strGroupTag = value; } }
		// 组内分组
		private int m_strGroupCamp;
		public int strGroupCamp { get { return m_strGroupCamp; } set { m_strGroupCamp = value; } }
		// 碰撞半径
		private float m_fltRadius;
		public float fltRadius { get { return m_fltRadius; } set { m_fltRadius = value; } }
		// 重量
		private float m_fltWeight;
		public float fltWeight { get { return m_fltWeight; } set { m_fltWeight = value; } }

		/// <summary>
		/// 事件执行的客户端，主要用来收集绑定的事件对象
		/// </summary>
		private List<ISpriteEvent> m_listHander = new List<ISpriteEvent>();
		/// <summary>
		/// 初始化对象
		/// </summary>
		/// <param name="baseVo"></param>
		[NoToLua]
		public override void Create(NxObjectVO baseVo)
		{
			// Copies group, camp, radius, weight and roof from the descriptor and resets the
			// height to 0. Position and facing are set later by OnEnterMap.
			base.Create(baseVo);
			SpriteObjectVO vo = (SpriteObjectVO)baseVo;
			m_strGroupCamp = vo.strGroupCamp;
			strGroupTag = vo.strGroupTag;
			m_fltRadius = vo.fltRadius;
			m_fltWeight = vo.fltWeight;
			m_Roof = vo.fltRoof;
			m_Height = 0;
			vo = null;
		}
		[NoToLua]
		public override void Destroy(float time = 0)
		{
			// The sprite leaves its current map through RemoveSpiritObj first, so the map's list
			// and callbacks are updated; handlers and logics are dropped afterwards.
			if (m_mapObj != null) { m_mapObj.RemoveSpiritObj(this); }

			m_listHander.Clear();
			m_listSpriteLogic.Clear();
			base.Destroy(time);
		}
		/// <summary>
		/// 注册精灵事件
		/// </summary>
		/// <param name="pHander">响应事件回调</param>
		/// <returns>是否注册成功</returns>
		[NoToLua]
		public bool RegisterEvent(ISpriteEvent pHander)
		{
			if (!m_listHander.Contains(pHander))
			{
				m_listHander.Add(pHander);
				return true;
			}
			return false;
		}
		/// <summary>
		/// 移除精灵事件
		/// </summary>
		/// <param name="pHander">响应事件回调</param>
		[NoToLua]
		public void RemoveEvent(ISpriteEvent pHander)
		{
			if (m_listHander.Contains(pHander))
			{
				m_listHander.Remove(pHander);
			}
		}
		/// <summary>
		/// 精灵进入对象时的初始化操作
		/// </summary>
		/// <param name="postion">postion</param>
		/// <param name="header">header</param>
		/// <param name="objMap">objMap</param>
		/// <param name="height">height</param>
		[NoToLua]
		public void OnEnterMap(NxMapObj objMap, Vector2 postion, Vector2 header, float height = 0f)
		{
			// mapObj must be set first because the position, header and height setters do nothing
			// while off-map. The data links are made after. An invalid start position is only
			// logged, never corrected, and it is skipped silently for group tag 2.
			mapObj = objMap;
			position = postion; this.header = header; this.height = height;
			objMap.nxData.face[nxDataName] = nxData;
			nxData.Set<NxSpriteObj>("strSpriteObj", this);
			nxData.Set<NxData>("nxdataParent", objMap.nxData);
			if (!mapObj.terrain.isValid(postion))
			{
				if (strGroupTag == 2)
				{
					return;
				}
				// Group tags 3 and 5 log the config ID; any other tag logs the tag and the data
				// name.
				string strTemp = null;
				if (strGroupTag == 3)
				{
					strTemp = string.Format("{0}: monster do not walk, pos ={1}, scene Id = {2}", nxData.Get<int>("intConfigId", 0), postion, SceneManager.Instance.intSceneId);
					Debugger.LogError(strTemp);
				}
				// NPC位置计算
				else if (strGroupTag == 5)
				{
					strTemp = string.Format("{0}: npc do not walk, pos ={1}, scene Id = {2}", nxData.Get<int>("intConfigId", 0), postion, SceneManager.Instance.intSceneId);
					Debugger.LogError(strTemp);
				}
				else
				{
					strTemp = string.Format("[strGroupTag={0}] {1} : do not walk, pos ={2}, scene Id = {3}", strGroupTag, nxData.name, postion, SceneManager.Instance.intSceneId);
					Debugger.LogError(strTemp);
				}
			}
		}
		/// <summary>
		/// 精灵离开对象时的释放操作
		/// </summary>
		/// <param name="objMap">objMap</param>
		[NoToLua]
		public void OnLeaveMap(NxMapObj objMap)
		{
			// The data links are cleared only if the data still points at this sprite. mapObj is
			// set to null before position is zeroed, so the position setter takes its off-map
			// reset branch instead of consulting the map.
			if (nxData.Get<NxSpriteObj>("strSpriteObj", null) == this)
			{
				nxData.Set("strSpriteObj", null);
				objMap.nxData.face[nxDataName] = null;
			}
			mapObj = null; position = Vector2.zero;
		}
		/// <summary>
		/// 父级精灵
		/// </summary>
		private NxSpriteObj m_parentSprite = null;
		public NxSpriteObj parentSprite { get { return m_parentSprite; } set { m_parentSprite = value; } }
		/// <summary>
		/// Logic的客户端，主要收集Logic对象
		/// </summary>
		private List<BasicSpriteLogic> m_listSpriteLogic = new List<BasicSpriteLogic>();
		/// <summary>
		/// 添加一个逻辑处理
		/// </summary>
		public override bool AddObjLogic(BasicObjLogic pLogic, float tickWish = 0f)
		{
			// A logic is tracked for map, position and height notifications only when the base
			// accepts it and it is a BasicSpriteLogic. A plain logic that the base accepted still
			// yields false.
			if (base.AddObjLogic(pLogic, tickWish) && pLogic is BasicSpriteLogic)
			{
				m_listSpriteLogic.Add((BasicSpriteLogic)pLogic);
				return true;
			}
			return false;
		}
		/// <summary>
		/// 移除一个逻辑处理
		/// </summary>
		public override bool RemoveObjLogic(int intKey)
		{
			// The sprite-logic entry is dropped before the base removal, while the slot still
			// holds the logic. The base result is returned either way.
			if (m_arrObjLogics[intKey] != null && m_arrObjLogics[intKey].pLogic is BasicSpriteLogic && m_listSpriteLogic.Contains((BasicSpriteLogic)m_arrObjLogics[intKey].pLogic))
			{
				m_listSpriteLogic.Remove((BasicSpriteLogic)m_arrObjLogics[intKey].pLogic);
			}
			return base.RemoveObjLogic(intKey);
		}
	}
}
