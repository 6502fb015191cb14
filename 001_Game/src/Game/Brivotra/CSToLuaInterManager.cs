/*
 * Static entry points that Lua scripts call into C#. Most methods forward straight to game
 * singletons: the update manager, scene manager, sound manager, UI trigger manager, quality
 * settings and the PureMVC facade. A few do small work themselves, such as setting transforms,
 * looking up children, reading config dictionaries and filling role info. The public static fields
 * carry server-list settings and package-type flags for the whole process. The flags marked
 * NoToLua are read from Lua only through the isXxxPackage methods below.
 */
using UnityEngine;

using System;
using System.Collections;
using System.Collections.Generic;

using LuaInterface;

//lua调用cs的接口
namespace Game.Brivotra
{
    public class CSToLuaInterManager
    {
        
        public static string initUrlTime="1970-01-01";//初始化获取服务器列表url更新的时间，默认为"1970-01-01"
        public static int overTimeDay=7;//超过过期时间，每7天才更新一次
        public static bool isServerInit=true;//是否初始化了服务器列表
        public static string initFirstUrl=string.Empty;//默认的第一个初始化URl
        public static string initBackUrl=string.Empty;//备份的初始化URL
        private static Rect _keyboardRect = new Rect(0f, 0f, 0f, 0f);
        //SDK是否打开
        public static bool isUseSDK { get { return Resource.UpdateManager.isUseSDK; } }
        //初始化网络类型（内网各种环境，外网体验或正式版）
        public static int netWorkType { get { return (int)Resource.UpdateManager.networkType; } }
        //pk体验外网，区分测试环境
        public static int netVersion { get { return (int)Resource.UpdateManager.versionType; } }
        //当前版本信息
        public static string initJsonString { get { return Resource.UpdateManager.initJsonString; } }
        //是否是渠道包
        [NoToLuaAttribute]
        public static bool IsMainChunkPackage = true;
        //是否是海外包
        [NoToLuaAttribute]
        public static bool IsHaiWaiPackage = false;
        //是否是韩国包(特指韩国，额外渠道)
        [NoToLuaAttribute]
        public static bool IsHanGuoPackage=false;
        [NoToLuaAttribute]
        public static bool IsEnglishPackage = false;//英文包

        /// <summary>
        /// 获取当前版本号
        /// </summary>
        /// <returns></returns>
        public static string GetCurrentVersion()
        {
            return Resource.UpdateManager.Instance.GetCurrentVersion();
        }

        /// <summary>
        /// 校验ApK的大小
        /// </summary>
        public static void CheckApkVesion()
        {
            CheckVersion.Instance.StartCheckApkVersion();
        }

        //计算延时
        public static void AddPingValue()
        {
            // Before a game socket exists there is nothing to measure, so the call quietly records
            // no sample.
            if (GameNetWork.Instance.gameSocket != null)
            {
                // Passes the socket's latest delay reading to MonoNetPing, which gathers the ping
                // values.
                MonoNetPing.AddPingValue(GameNetWork.Instance.gameSocket.fltDelayTime);
            }            
        }

        /// <summary>
        /// UI的深度(一般给ugui用的)
        /// </summary>
        public static int nextUnusedDepth
        {
            get
            {
                // Gives the same value as GetNextPanelDepth, so Lua can use either the property or
                // the method.
                return NxComUIPanel.nextUnusedDepth;
            }
        }
        #region 公用提示层
        public static void ShowEffect(string effectName, Vector3 pos, float time)
        {
            MSG.Instance.ShowEffect(effectName, pos, time);
        }
        /// <summary>
        /// 显示提示
        /// </summary>
        /// <param name="strTitle"></param>
        /// <param name="content"></param>
        public static void ShowTips(string strTitle,string content)
        {
            // A null or empty title picks the content-only overload. Any other title uses the
            // titled overload with its third argument set to true.
            if (string.IsNullOrEmpty(strTitle) == true)
            {
                NxComTips.Show(content);
            }
            else
            {
                NxComTips.Show(strTitle, content, true);
            }
        }
        #endregion

        /// <summary>
        /// 关闭所有弹出窗口
        /// </summary>
        public static void CloseAllPopWidget()
        {
            // Looks up the root widget by the name "NxUIRoot". If it isn't found, nothing is
            // closed and no error is raised.
            NxUIRootWidget rootWidget = NxLayout.Instance.GetWidget<NxUIRootWidget>("NxUIRoot", false);
            if(null != rootWidget)
            {
                rootWidget.CloseAllPopWidget();
            }
        }


        /// <summary>
        /// 获取下一个界面的深度
        /// </summary>
        /// <returns></returns>
        public static int GetNextPanelDepth()
        {
            return NxComUIPanel.nextUnusedDepth;
        }
        public static int GetCurrentPanelDepth()
        {
            return NxComUIPanel.intCurrentDepth;
        }
        /// <summary>
        /// 为UIButton增加点击回调方法
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="func"></param>
        public static void AddButtonClick(GameObject obj, EventDelegate.Callback func)
        {
            // Resolves the UIButton through NxUICommonTools.GetChild with a null path. If no
            // button is found, the callback is silently not attached.
            UIButton button = NxUICommonTools.GetChild<UIButton>(obj, null);
            if (null != button)
            {
                // onClick is a list, and each call appends a new EventDelegate. Calling this twice
                // with the same func makes it fire twice per click.
                button.onClick.Add(new EventDelegate(func));
            }
        }
        /// <summary>
        /// Overload for when Lua already holds the UIButton. A null button is skipped rather than
        /// throwing.
        /// </summary>
        public static void AddButtonClick(UIButton obj, EventDelegate.Callback func)
        {
            if (null != obj)
            {
                obj.onClick.Add(new EventDelegate(func));
            }
        }

        /// <summary>
        /// 获取Shader
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static Shader GetShader(string name)
        {
            return ShaderManager.Instance.GetShader(name);
        }

        /// <summary>
        /// 设置参数(主要参数:影子、水面特效、水、法术声音、战斗声音、背景音乐、“窗口模式、全屏模式”、“音效开启 音效关闭”)
        /// </summary>
        /// <param name="strKey"></param>
        /// <param name="value"></param>
        public static void SetQualitySetting(string strKey, object value)
        {
            // The key selects which setting changes. The value is boxed as object, so its runtime
            // type must match what QualitySetting expects for that key.
            QualitySetting.Instance.SetQualitySetting(strKey, value);
        }

        /// <summary>
        /// 清除cs定时器
        /// </summary>
        public static void ClearCSTimers()
        {
            NxTimer.Instance.RemoveTimers();
        }

        /// <summary>
        /// 返回当前屏幕宽度
        /// </summary>
        /// <returns></returns>
        public static int GetCureentScreentWidth()
        {
            // Screen.currentResolution is the display's resolution. In windowed mode it can differ
            // from the game window width that Screen.width reports.
            return Screen.currentResolution.width;
        }

        /// <summary>
        ///  设置Position
        /// </summary>
        /// <param name="go"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="z"></param>
        public static void SetPosition(GameObject go, float x, float y, float z, bool isWorld = false)
        {
            // With isWorld false, x, y and z are relative to the parent. With true they are world
            // coordinates.
            if (isWorld == false)
            {
                go.transform.localPosition = new Vector3(x, y, z);
            }
            else
            {
                go.transform.position = new Vector3(x, y, z);
            }
        }

        /// <summary>
        /// 设置Rotation
        /// </summary>
        /// <param name="go"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="z"></param>
        public static void SetRotation(GameObject go, float x, float y, float z, bool isWorld = false)
        {
            if (isWorld == false)
            {
                // Angles are in degrees, and Quaternion.Euler applies them in z, x, y order.
                go.transform.localRotation = Quaternion.Euler(x, y, z);
            }
            else
            {
                go.transform.rotation = Quaternion.Euler(x, y, z);
            }
        }
        
        /// <summary>
        /// 设置Scale
        /// </summary>
        /// <param name="go"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="z"></param>
        public static void SetScale(GameObject go, float x, float y, float z)
        {
            // Only local scale can be set, because Unity's world (lossy) scale is read-only.
            go.transform.localScale = new Vector3(x, y, z);
        }

        /// <summary>
        /// 设置父节点
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="parent"></param>
        public static void SetGameObjectParent(GameObject obj, GameObject parent)
        {
            // A null parent is a no-op rather than a detach to the scene root. Reparenting to the
            // current parent also returns early and skips the NGUI refresh.
            if (null == parent || obj.transform.parent == parent.transform)
            {
                return;
            }
            // Assigning transform.parent keeps the object's world position, so its local position
            // changes to match.
            obj.transform.parent = parent.transform;
            // Tells NGUI widgets under obj that their parent changed, so they recompute whatever
            // depends on the parent.
            NGUITools.MarkParentAsChanged(obj);
        }

        /// <summary>
        /// 设置层级
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="layer"></param>
        public static void SetGameObjectLayer(GameObject obj, int layer)
        {
            // NGUITools.SetLayer applies the layer to obj and all of its children, not only the
            // root.
            NGUITools.SetLayer(obj, layer);
        }

        /// <summary>
        /// 获取子节点
        /// </summary>
        /// <param name="tr"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public static GameObject GetChild(Transform tr, string path)
        {
            // Find accepts a slash-separated path such as "A/B" for deeper descendants. A missing
            // child gives null here instead of throwing.
            Transform child = tr.Find(path);
            return null == child ? null : child.gameObject;
        }

        /// <summary>
        /// 获取子节点
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public static GameObject GetChild(GameObject obj, string path)
        {
            // Same lookup starting from obj's transform. A null obj throws before the search.
            Transform child = obj.transform.Find(path);
            return null == child ? null : child.gameObject;
        }

        /// <summary>
        /// 设置UIWidget区域事件触发
        /// </summary>
        public static void AddArearTrigger(UIWidget widget, UITriggerHandler callback, bool isBubble = false)
        {
            // isBubble defaults to false when Lua leaves it out.
            NxWidgetTriggerManager.Instance.AddArearTrigger(widget, callback, isBubble);
        }

        /// <summary>
        /// 移除UIWidget区域事件触发
        /// </summary>
        public static void RemoveArearTrigger(UIWidget widget)
        {
            NxWidgetTriggerManager.Instance.RemoveArearTrigger(widget);
        }

        /// <summary>
        /// 增加UIWidget触摸事件触发
        /// </summary>
        public static void AddTrigger(UITriggerHandler callback)
        {
            NxWidgetTriggerManager.Instance.AddTrigger(callback);
        }

        /// <summary>
        /// 移除UIWidget触摸事件触发
        /// </summary>
        public static void RemoveTrigger(UITriggerHandler callback)
        {
            NxWidgetTriggerManager.Instance.RemoveTrigger(callback);
        }

        /// <summary>
        /// 获取场景信息
        /// </summary>
        /// <returns></returns>
        public static NxSceneObj GetSceneObj()
        {
            return SceneManager.Instance.sceneObjStatic;
        }
        
        /// <summary>
        /// 获取地图信息
        /// </summary>
        /// <returns></returns>
        public static NxMapObj GetMapObj()
        {
            return SceneManager.Instance.mapObjStatic;
        }

        /// <summary>
        /// 获取玩家信息
        /// </summary>
        /// <returns></returns>
        public static NxSpriteObj GetPlayer()
        {
            return SceneManager.Instance.player;
        }
        /// <summary>
        /// 获取玩家信息
        /// </summary>
        /// <returns></returns>
        public static LuaSpriteObj GetPlayerLua()
        {
            return SceneManager.Instance.playerLua;
        }

        /// <summary>
        /// 获取角色集
        /// </summary>
        /// <returns></returns>
        public static NxSpriteObj GetSpriteObj(string ids)
        {
            return SceneManager.Instance.GetSpriteObj(ids);
        }

        /// <summary>
        /// 获取地图信息
        /// </summary>
        /// <returns></returns>
        public static LuaMapObj GetLuaMapObj()
        {
            return SceneManager.Instance.luaMapObj;
        }

        /// <summary>
        /// 获取是否是第一次进入场景
        /// </summary>
        /// <returns></returns>
        public static int GetEnterSceneType()
        {
            return SceneManager.Instance.enterSceneType;
        }        

        /// <summary>
        /// 配置表获取
        /// </summary>
        /// <param name="key"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static NxData GetConfigNxData(object obj, int key, NxData data)
        {
            // Reuses the caller's NxData so Lua can recycle one object across lookups. A fresh one
            // is made only when none is passed.
            if (data == null)
            {
                data = new NxData();
            }

            // obj is read as IDictionary, and the key is a boxed int. A dictionary keyed by long
            // or double won't match key 5, and neither will a null or non-dictionary obj. In those
            // cases data comes back uncommitted, which is a fresh empty NxData if none was passed.
            IDictionary iDc = (obj as IDictionary);
            if (iDc != null && iDc.Contains(key))
            {
                data.Commit(iDc[key]);
            }
            return data;
        }

        /// <summary>
        /// 设置角色基本信息
        /// </summary>
        /// <param name="intRoleId"></param>
        /// <param name="intLv"></param>
        /// <param name="strRoleName"></param>
        public static void SetRoleBasicInfo(int intRoleId, int intLv, string strRoleName, string strPlatform, int intServerId)
        {
            //角色uid 唯一标示(uid 为平台- serverid - romoteId)
            RoleInfoModel.Instance.strRoleUid = NxDataManager.CreatePlayerUid(strPlatform, intServerId, intRoleId);
            //RoleInfoModel的角色信息及装备信息
            RoleInfoModel.Instance.intRoleId = intRoleId;
            // Writes into the shared roleBasicInfo object, so every reader of role info sees these
            // values at once.
            NxData basicData = RoleInfoModel.Instance.roleBasicInfo;
            basicData.Set<int>("intRoleId", intRoleId);
            // The level is stored under "stLv", not "intLv", and the server id under "stServerId".
            // Readers must use these exact key strings.
            basicData.Set<int>("stLv", intLv);
            basicData.Set<string>("strRoleName", strRoleName);
            basicData.Set<string>("strPlatform", strPlatform);
            basicData.Set<int>("stServerId", intServerId);
        }

        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="notificationName"></param>
        /// <param name="body"></param>
        /// <param name="type"></param>
        public static void SendNotification(string notificationName, object body, string type)
        {
            ((PureMVC.Interfaces.INotifier)PureMVC.Patterns.Facade.Instance).SendNotification(notificationName, body, type);
        }

        /// <summary>
        /// 注册监听回调
        /// </summary>
        /// <param name="notificationName"></param>
        /// <param name="oncall"></param>
        public static void RegisterObserver(string notificationName, OnNotifyObserver oncall)
        {
            // The listener keeps only the first callback per notification name. Registering a
            // second callback for the same name has no effect.
            LuaMediatorListener.Instance.RegisterObserver(notificationName, oncall);
        }

        /// <summary>
        /// 移除监听回调
        /// </summary>
        /// <param name="notificationName"></param>
        /// <param name="oncall"></param>
        public static void RemoveObserver(string notificationName, OnNotifyObserver oncall)
        {
            // Removal goes by name only, so oncall isn't used to pick which callback to remove.
            LuaMediatorListener.Instance.RemoveObserver(notificationName, oncall);
        }

        /// <summary>
        /// 播放音效
        /// </summary>
        /// <param name="strSound"></param>
        /// <param name="alwaysMemory"></param>
        /// <param name="isLoop"></param>
        public static void PlaySound(string strSound, bool alwaysMemory, bool isLoop)
        {
            SoundManager.Instance.PlaySound(strSound, alwaysMemory, isLoop);
        }

        /// <summary>
        /// 停止音效
        /// </summary>
        /// <param name="strSound"></param>
        public static void StopSound(string strSound)
        {
            SoundManager.Instance.StopSound(strSound);
        }

        /// <summary>
        /// 是否正在播放
        /// </summary>
        /// <param name="strSound"></param>
        /// <returns></returns>
        public static bool IsActiveSound(string strSound)
        {
            return SoundManager.Instance.IsActiving(strSound);
        }

        /// <summary>
        /// 清空缓存的特效
        /// </summary>
        /// <param name="strSound"></param>
        public static void ClearSound(string strSound)
        {
            SoundManager.Instance.ClearSound(strSound);
        }

        /// <summary>
        /// 设置音量大小
        /// </summary>
        /// <param name="soundValume"></param>
        /// <param name="musicValume"></param>
        public static void SetSoundVolume(float soundValume = 1f, float musicValume = 0.8f)
        {
            // Both volumes are set on every call. Lua passing only a sound volume also resets
            // music to 0.8, because of the default argument.
            SoundManager.Instance.fltSoundVolume = soundValume;
            SoundManager.Instance.fltMusicVolume = musicValume;
        }

        /// <summary>
        /// Log
        /// </summary>
        /// <param name="msg"></param>
        public static void NxLog(string msg)
        {
            NxLogger.Log(msg);
        }

        /// <summary>
        /// LogError
        /// </summary>
        /// <param name="msg"></param>
        public static void NxLogError(string msg)
        {
            NxLogger.LogError(msg);
        }

        /// <summary>
        /// DebugLog
        /// </summary>
        /// <param name="msg"></param>
        public static void DebugLog(string msg)
        {
            Debugger.Log(msg);
        }

        /// <summary>
        /// DebugError
        /// </summary>
        /// <param name="msg"></param>
        public static void DebugError(string msg)
        {
            Debugger.LogError(msg);
        }
        #region TouchScreenKeyboard

        /// <summary>
        /// 是否支持开启虚拟键盘
        /// </summary>
        /// <returns></returns>
        public static bool isScreenKeyboardSupport()
        {
            return TouchScreenKeyboard.isSupported;
        }

        /// <summary>
        /// 获取键盘的区域大小
        /// </summary>
        /// <returns></returns>
        public static Rect getScreenKeyboardArea()
        {
            return TouchScreenKeyboard.area;
        }

        /// <summary>
        /// 获取键盘的高度大小
        /// </summary>
        /// <returns></returns>
        public static int getScreenKeyboardHeight()
        {
            // The height is truncated to int, so 312.7 pixels becomes 312.
            return (int)TouchScreenKeyboard.area.height;
        }

        /// <summary>
        /// 键盘是否可见
        /// </summary>
        /// <returns></returns>
        public static bool isScreenKeyboardVisible()
        {
            return TouchScreenKeyboard.visible;
        }

        /// <summary>
        /// 输入框是否以明文或指定输入模式隐藏
        /// </summary>
        /// <returns></returns>
        public static bool isScreenKeyboardHideInput()
        {
            return TouchScreenKeyboard.hideInput;
        }
        #endregion


        /// <summary>
        /// 是否是pk体验包
        /// </summary>
        public static bool isPkPackage()
        {
            // The inverse of IsMainChunkPackage. With the default of true it reports false.
            return !IsMainChunkPackage;
        }

        /// <summary>
        /// 是否是海外包
        /// </summary>
        /// <returns></returns>
        public static bool isHaiWaiPackage()
        {
            return IsHaiWaiPackage;
        }

        /// <summary>
        /// 是否是韩国包
        /// </summary>
        /// <returns></returns>
        public static bool isHanGuoPackage() {
            return IsHanGuoPackage;
        }
        /// <summary>
        /// 是否是纯英文包
        /// </summary>
        /// <returns></returns>
        public static bool isEnglishPackage()
        {
            return IsEnglishPackage;
        }


        /// <summary>
        /// 播放电影
        /// </summary>
        /// <param name="path"></param>
        /// <param name="type"></param>
        /// <param name="fillType"></param>
        public static void PlayMovie(string path, int type=3, int fillType=3)
        {
            // Lua's ints are cast straight to Unity's enums without a range check. Lua must pass
            // the enums' underlying values.
            FullScreenMovieControlMode mode = (FullScreenMovieControlMode)type;
            FullScreenMovieScalingMode modeScalin = (FullScreenMovieScalingMode)fillType;
            // Plays full screen on a black background through Unity's Handheld API, which targets
            // mobile platforms.
            Handheld.PlayFullScreenMovie(path, Color.black, mode, modeScalin);
        }
    }
}
