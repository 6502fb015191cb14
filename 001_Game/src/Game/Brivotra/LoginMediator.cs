/*
 * Starts loading the login scene when a Login notification of type START_LOADLOGINSCENE arrives.
 * It first deserializes the bundle dependency table and the merge-resource table into
 * ResourceManager, then the scene table into SceneManager, and finally sends a GotoScene
 * notification to Scene. The two resource tables load side by side and share a local counter, so
 * the scene table is requested only after both have reported back. Scene path building comes after
 * the scene config is stored, because it reads that config back from SceneManager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PureMVC.Patterns;
using PureMVC.Interfaces;
#region 模块2
namespace Game.Brivotra
{
    public class LoginMediator : BaseMediator
    {
        public static RequestPt10000State requestPt10000State;
        public static bool m_bRecordConnect = false;
        #region MarkStart
		/// <summary>
		/// Flag values: Both is LoginOpen | LoadingEnd, so 0x01 | 0x02 = 0x03, and each condition
		/// can be tested as a separate bit.
		/// </summary>
		public enum LoginState
        {
            None          = 0x00,
            LoginOpen     = 0x01,     //login界面已经打开
            LoadingEnd    = 0x02,     //scene已经load完成
            Both          = 0x03,     //以上两个都满足
        }

        protected bool m_bReconnect = false; //是否重新连接
        LoginState m_loginState = LoginState.None;
        private LoginProxy mProxy;
		#endregion

		#region Initialize
		public LoginMediator()
			: base("LoginMediator")
		{

        }

        /// <summary>
        /// Login is the only name subscribed here, so HandleNotification receives nothing else from
        /// the facade.
        /// </summary>
        public override IList<string> ListNotificationInterests()
        {
            IList<string> nts = new List<string>();
            nts.Add("Login");
            return nts;
        }
		#endregion

		#region HandleView
        public override void HandleNotification(INotification notification)
        {
            switch (notification.Name)
            {
                case "Login":
                    {
                        // Any type other than START_LOADLOGINSCENE is ignored.
                        switch (notification.Type)
                        {
                            case "START_LOADLOGINSCENE":
                                {
                                    this.LoadDepResource();
                                    break;
                                }
                        }
                    }
                    break;
            }
        }

        private void LoadDepResource()
        {
            // Both callbacks capture this counter. The callback that runs second raises it to 2
            // and starts LoadSceneConfig, so the finishing order of the two tables does not
            // matter, as long as each callback runs once.
            int intStep = 0;
            SerializeProxy.UnSerialize<BundleDepConfigVo>(
                "bundle_dep",
                delegate(object seriObj)
                {
                    BundleDepConfigVo vo = seriObj as BundleDepConfigVo;
                    Resource.ResourceManager.Instance.bundleDepDic = vo.depDic;

                    intStep += 1;
                    if (intStep == 2)
                    {
                        LoadSceneConfig();
                    }
                }, "Config/", false);

            SerializeProxy.UnSerialize<MergeResConfig>(
                "data_mergeRes",
                delegate(object seriObj)
                {
                    MergeResConfig vo = seriObj as MergeResConfig;
                    Resource.ResourceManager.Instance.bundleMergeDic = vo.dicMerge;
                    
                    intStep += 1;
                    if (intStep == 2)
                    {
                        LoadSceneConfig();
                    }
                }, "Config/", false);
        }

        private void LoadSceneConfig()
        {
            SerializeProxy.UnSerialize<SceneInfoConfig>(
                "data_scene",
                delegate(object seriObj)
                {
                    SceneInfoConfig sceneInfoConfig = seriObj as SceneInfoConfig;
                    if (sceneInfoConfig != null)
                    {
                        // SceneInfoConfig has to be stored before BuildScenePath below, which
                        // reads it back from SceneManager.
                        SceneManager.Instance.SceneInfoConfig = sceneInfoConfig;
                        SceneManager.Instance.dicSceneConfigInfo = sceneInfoConfig.dicSceneInfo;
                        SceneManager.Instance.dicSceneNpcSetConfig = sceneInfoConfig.dicNpc;
                        SceneManager.Instance.dicSceneMonSetConfig = sceneInfoConfig.dicMonSet;
                        SceneManager.Instance.sceneNxData["dicSceneConfigInfo"] = sceneInfoConfig.dicSceneInfo;

                        // 构建场景寻路
                        SceneNaviManager.Instance.BuildScenePath(SceneManager.Instance.SceneInfoConfig);
                    }
                    // This is sent whether or not the scene config deserialized, so the scene
                    // change goes ahead even without it; 97 is passed as the notification body.
                    SendNotification("Scene", 97, "GotoScene");
                }, "Config/proxy/", false);
        }
		#endregion

		#region SomeAccess
		/// <summary>
		/// Looked up from the facade on first use and then cached. If no LoginProxy is registered
		/// under Login, mProxy stays null and the lookup is tried again on the next access.
		/// </summary>
		private LoginProxy proxy
        {
            get
            {
                if(mProxy == null)
                {
                    mProxy = Facade.RetrieveProxy("Login") as LoginProxy;
                }
                return mProxy;
            }
        }
        #endregion
    }
}
#endregion
