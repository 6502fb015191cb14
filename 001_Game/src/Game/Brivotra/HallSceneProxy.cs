/*
 * Hall scene proxy that decides how much of the current scene to tear down when a PtS12005 reply
 * names a scene config through intResult. A reply for the same resource and map keeps the terrain.
 * A new map fetches terrain data first. Anything else falls back to the base proxy's full load.
 * Each in-place path ends with Send12002, and OnLoadEnd ends a full load the same way. Before
 * deciding, the scene config is reloaded when the reply's intResId differs from the current scene
 * id.
 */
using Game.Scene;
using PureMVC.Interfaces;
using System;
using UnityEngine;

namespace Game.Brivotra
{
    public class HallSceneProxy : BaseSceneProxy
    {
        private bool m_bSameScene = false;
        private int m_intExitUId;
        NxUIEffectModel m_transEffect;

        private FightingHurtNxdataVo m_showHurtVo = new FightingHurtNxdataVo();

        public HallSceneProxy() : base()
        {

        }

        protected override void AddProtos()
        {
            base.AddProtos();
        }

        /// <summary>
        /// A zero intResult goes straight to the base proxy; any other value is looked up as a
        /// scene config id.
        /// </summary>
        protected override void On12005Deal(PtS12005 pt)
        {
            if (pt.intResult != 0)
            {
                SceneInfoConfigVo sInfo = sceneManager.GetSceneInfoConfigVo(pt.intResult);
                if (sInfo != null)
                {
                    // The switch is wrapped in an action so it can run either at once or after the
                    // asynchronous config load below.
                    Action switchAct = () =>
                    {
                        // A set bSwitchSceneClear forces the full base path even for the same
                        // resource, and every run of this action resets it to false.
                        if (sInfo.strResId == sceneInfo.strResId && !bSwitchSceneClear)
                        {
                            if (sInfo.strMapData == sceneInfo.strMapData)
                            {
                                // Same resource, map, scene and dungeon: only sprites are cleared,
                                // sceneInfo and terrain stay, and the enter type becomes
                                // ENTER_TYPE_SWITCH.
                                if (pt.intResId == sceneManager.intSceneId && pt.stDungeonId == sceneManager.intDungoenId)
                                {
                                    SceneManager.Instance.enterSceneType = SceneEnterType.ENTER_TYPE_SWITCH;
                                    m_bSameScene = true;
                                    if (scene != null)
                                        scene.ClearSpriteObj();
                                    SendNotification(AppProxyName.Scene, SceneManager.Instance.enterSceneType, SceneNotifyDef.SCENE_OUT_END);
                                    Send12002();
                                }
                                else
                                {
                                    // Same map data but another scene or dungeon: all scene
                                    // objects are cleared, the new sceneInfo is adopted, a
                                    // transition effect is shown and the scene is rebuilt on the
                                    // existing terrain.
                                    SceneManager.Instance.enterSceneType = SceneEnterType.ENTER_TYPE_NEW;
                                    if (scene != null)
                                        scene.ClearSceneObj();
                                    SendNotification(AppProxyName.Scene, SceneManager.Instance.enterSceneType, SceneNotifyDef.SCENE_OUT_END);
                                    sceneInfo = sInfo;
                                    ShowTransEffect(sceneInfo.intSceneType);
                                    scene.BuildSceneObj();
                                    Send12002();
                                }
                            }
                            else
                            {
                                // Different map data: the scene is rebuilt, and Send12002 is sent,
                                // only inside the terrain callback, once the new map's terrain has
                                // arrived.
                                SceneManager.Instance.enterSceneType = SceneEnterType.ENTER_TYPE_NEW;
                                if (scene != null)
                                    scene.ClearSceneObj();
                                SendNotification(AppProxyName.Scene, SceneManager.Instance.enterSceneType, SceneNotifyDef.SCENE_OUT_END);
                                sceneInfo = sInfo;
                                SceneManager.Instance.GetSceneTerrainData(sInfo.strMapData, (TerrainData data) =>
                                {
                                    // Terrain is cached per map data key; a key already present
                                    // keeps its first entry.
                                    if (!m_dicTrrainData.ContainsKey(sInfo.strMapData))
                                    {
                                        m_dicTrrainData.Add(sInfo.strMapData, data);
                                    }
                                    scene.BuildSceneObj();
                                    Send12002();
                                });
                            }
                        }
                        else
                        {
                            // A different resource, or a pending clear, hands the reply to the
                            // base proxy for a full load.
                            SceneManager.Instance.enterSceneType = SceneEnterType.ENTER_TYPE_NEW;
                            base.On12005Deal(pt);
                        }
                        bSwitchSceneClear = false;
                    };
                    // When intResId differs from the current scene id, sceneConfig/<intResult> is
                    // deserialised first. mapConfigVo is replaced only if the result is a
                    // SceneConfigVo, but switchAct runs either way.
                    if (pt.intResId != sceneManager.intSceneId)
                    {
                        SerializeProxy.UnSerialize<SceneConfigVo>(string.Format("sceneConfig/{0}", pt.intResult), (object seriObj) =>
                        {
                            SceneConfigVo config = seriObj as SceneConfigVo;
                            if (config != null)
                            {
                                mapConfigVo = config.mapVo;
                            }
                            switchAct();
                        });
                    }
                    else
                    {
                        switchAct();
                    }
                }
                else
                {
                    // An unknown config id only logs an error; the scene does not change.
                    Debug.LogError(string.Format("sceneConfig/{0} not exit!!!", pt.intResult));
                }
            }
            else
            {
                base.On12005Deal(pt);
            }
        }

        /// <summary>
        /// Plays the UIEffect20025 transition effect at the 2D UI root's origin; scene type 9 shows
        /// none.
        /// </summary>
        void ShowTransEffect(int sceneType)
        {
            if(sceneType == 9)
            {
                return;
            }
            // The previous effect is closed and destroyed first, so this proxy holds at most one
            // transition effect.
            if (m_transEffect != null)
            {
                m_transEffect.Close();
                m_transEffect.Destroy();
                m_transEffect = null;
            }
            m_transEffect = new NxUIEffectModel("UIEffect20025");
            // Loading is asynchronous; the effect is positioned and opened only in the load
            // callback.
            m_transEffect.Load(a =>
            {
                m_transEffect.SetPosition(0f, 0f, LayerManager.Instance.UIRoot2D);
                m_transEffect.Open();
                
            });
        }

        /// <summary>
        /// The switch flag is cleared and the scene activated before listeners get SceneActive. The
        /// delayed UI defines are set up after that notification, and Send12002 comes last.
        /// </summary>
        protected override void OnLoadEnd()
        {
            m_bInSwitchScene = false;
            scene.OnActive();
            NxUIDefine.Instance.InitDefine();
            SendNotification(AppProxyName.Scene, SceneManager.Instance.enterSceneType, SceneNotifyDef.SceneActive);
            NxUIDefine.Instance.InitDelayDefine();
            Send12002();
        }

        /// <summary>
        /// Adds one to the count once the base count is known, to cover the extra "module" preload
        /// that OnLoadConfig issues.
        /// </summary>
        protected override void CalculatePreloadCount(CalculateCallback callback)
        {
            base.CalculatePreloadCount(() =>
            {
                intAllConfigCount += 1;
                callback();
            });
        }

        protected override void OnLoadConfig()
        {
            base.OnLoadConfig();
            PreloadResource("module");
        }
    }
}
