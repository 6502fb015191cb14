/*
 * Mediator that listens for scene and loading notifications and sends each to the scene or fight
 * proxy by its Type. Scene requests go to BaseSceneProxy. Loading start clears the fight proxy.
 * Entering a scene initialises the fight proxy, then the scene's custom logic, then scene
 * navigation. When the loading view is loaded, the scene proxy starts loading.
 */
using System;
using System.Collections.Generic;
using PureMVC.Interfaces;

using PureMVC.Patterns;

namespace Game.Brivotra
{
    public class SceneMediator : BaseMediator
    {
        public SceneMediator() : base("SceneMediator")
        {

        }

        /// <summary>
        /// 监听消息内容
        /// </summary>
        /// <returns></returns>
        public override IList<string> ListNotificationInterests()
        {
            // The interests are the Scene and Loading proxy names. Within each, the specific event
            // is carried in notification.Type.
            IList<string> list = new List<string>();
            list.Add(AppProxyName.Scene);
            list.Add(AppProxyName.Loading);
            return list;
        }
    
        public override void HandleNotification(INotification notification)
        {
            string strNotificationName = notification.Name;
            switch (strNotificationName)
            {
                case AppProxyName.Scene:
                    switch (notification.Type)
                    {
                        case SceneNotifyDef.SCENE_ENTER_REQUEST:
                            // Only the first argument has no default. For example, a request
                            // carrying just a scene id of 5 sends Send12005(5, 1, 1, 0).
                            RequestArgs t_reqArg = (RequestArgs)notification.Body;
                            ((BaseSceneProxy)Facade.RetrieveProxy(AppProxyName.Scene)).Send12005(t_reqArg.GetArg<int>(0), t_reqArg.GetArg<int>(1, 1), t_reqArg.GetArg<int>(2, 1), t_reqArg.GetArg<int>(3, 0));
                            break;
                        case SceneNotifyDef.GotoScene:
                            // Convert.ToInt32 turns a null body into 0 and throws on a string that
                            // is not numeric.
                            int intSceneId = Convert.ToInt32(notification.Body);
                            ((BaseSceneProxy)Facade.RetrieveProxy(AppProxyName.Scene)).GotoScene(intSceneId);
                            break;
                        case SceneNotifyDef.SceneStartLoading:
                            // Fight state is cleared as soon as loading starts.
                            FightingProxy fightProxy = Facade.RetrieveProxy(AppProxyName.Fight) as FightingProxy;
                            fightProxy.Clear();
                            break;
                        case SceneNotifyDef.SCENE_ENTER_END:
                            // The fight proxy is initialised first. Then the scene object is
                            // fetched from the scene data under "strSpriteObj", and its
                            // SceneCustomLogic is told the scene loaded. This requires the scene
                            // object and its logic to be attached before this notification
                            // arrives.
                            FightingProxy t_fightProxy = Facade.RetrieveProxy(AppProxyName.Fight) as FightingProxy;
                            t_fightProxy.Init();
                            SceneManager.Instance.sceneNxData.Get<NxSceneObj>("strSpriteObj", null).logic<SceneCustomLogic>(LogicGroup.SceneCustom).OnSceneLoaded();
                            //切屏寻路
                            SceneNaviManager.Instance.OnSceneLoaded();
                            break;
                        case SceneNotifyDef.SCENE_ENTER_CLEAR:                  //黑屏前缓冲
                            RequestArgs tryArgs = (RequestArgs)notification.Body;
                            BaseSceneProxy sceneProxy = Facade.RetrieveProxy(AppProxyName.Scene) as BaseSceneProxy;
                            // The clear flag defaults to false when the request has no first
                            // argument.
                            sceneProxy.bSwitchSceneClear = tryArgs.GetArg<bool>(0, false);
                            break;
                    }
                    break;
                case AppProxyName.Loading:
                    switch (notification.Type)
                    {
                        case LoadingNotifyDef.LOADINGVIEW_LOADED:
                            (PureMVC.Patterns.Facade.Instance.RetrieveProxy(AppProxyName.Scene) as BaseSceneProxy).StartLoad();
                            break;
                    }
                    break;
            }
        }
    }
}
