/*
 * Login scene proxy that, on the first PtS12005 reply of the process, loads the shader bundle and
 * the Lua bundle before the base proxy handles the reply. The static m_bFirst gates this boot
 * path. It is cleared in CalculatePreloadCount, which on that same first pass adds the non-scene
 * serialize proxies that still have configs to the preload total. Shaders load through
 * UpdateManager on iPhone and through WWW elsewhere, and both paths register the listed shaders
 * with ShaderManager. The Lua path installs the scripts and starts the Lua manager before letting
 * the base proxy continue.
 */
using Game.Scene;
using PureMVC.Interfaces;
using Resource;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Game.Brivotra
{
    public class LoginSceneProxy : BaseSceneProxy
    {
        private static bool m_bFirst = true;

        public LoginSceneProxy() : base()
        {

        }

        /// <summary>
        /// Downloads an asset bundle from the url in a coroutine. On an error the request is
        /// disposed and the callback is never called.
        /// </summary>
        private IEnumerator LoadShader(string url, System.Action<AssetBundle> callback)
        {
            WWW www = new WWW(url);
            yield return www;
            if (!string.IsNullOrEmpty(www.error))
            {
                www.Dispose();
                yield break;
            }
            callback(www.assetBundle);
        }

        protected override void On12005Deal(PtS12005 pt)
        {
            if (m_bFirst)
            {
                // Shader loading is not awaited: it runs beside the Lua load, and nothing here
                // orders the two.
                if (Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    UpdateManager.Instance.LoadOrDownload(new AssetBundleFileInfo("Shader/ShadersListObj", false, false), (AssetBundleFileInfo info) =>
                    {
                        UpdateManager.Instance.StartCoroutine(InitShader(info));
                    }, true);
                }
                else
                {
                    string uri = ResourcePath.GetAssetsPath("Shader/ShadersListObj");
                    UpdateManager.Instance.StartCoroutine(LoadShader(uri, (AssetBundle ab) => {
                        UpdateManager.Instance.StartCoroutine(InitShaderDelay(ab));
                    }));
                }
                
                // Without a Lua proxy the reply goes to the base proxy at once; otherwise the base
                // call waits for InitLuaScript.
                IProxy luaProxy = Facade.RetrieveProxy(AppProxyName.Lua);
                if (luaProxy != null)
                {
                    UpdateManager.Instance.LoadOrDownload(new AssetBundleFileInfo("Lua/Lua", true, false), (AssetBundleFileInfo fileInfo) =>
                     {
                         UpdateManager.Instance.StartCoroutine(InitLuaScript(fileInfo, luaProxy, pt));
                     }, true,true);
                }
                else
                {
                    base.On12005Deal(pt);
                }
            }
            else
            {
                base.On12005Deal(pt);
            }
        }

        /// <summary>
        /// Registers each shader in the bundle's ShadersList under its own name, UI shaders first,
        /// then drops the reference to the loaded object.
        /// </summary>
        private IEnumerator InitShader(AssetBundleFileInfo info)
        {
            Object[] objs = info.bundle.LoadAll();
            ShadersList shaderList = (info.obj as GameObject).GetComponent<ShadersList>();
            Shader shader = null;
            for (int i = 0, max = shaderList.uiShaderList.Length; i < max; i++)
            {
                shader = shaderList.uiShaderList[i];
                ShaderManager.Instance.AddShader(shader.name, shader);
            }
            for (int i = 0, max = shaderList.shaderList.Length; i < max; i++)
            {
                shader = shaderList.shaderList[i];
                ShaderManager.Instance.AddShader(shader.name, shader);
            }
            info.obj = null;
            yield return null;
        }

        /// <summary>
        /// Does the same registration as InitShader, but loads the ShadersListObj asset
        /// asynchronously from a raw bundle; if the asset is missing, nothing is registered.
        /// </summary>
        private IEnumerator InitShaderDelay(AssetBundle ab)
        {
            AssetBundleRequest async = ab.LoadAsync("ShadersListObj", typeof(GameObject));
            yield return async;
            if (async.asset != null)
            {
                ShadersList shaderList = (async.asset as GameObject).GetComponent<ShadersList>();
                Shader shader = null;
                for (int i = 0, max = shaderList.uiShaderList.Length; i < max; i++)
                {
                    shader = shaderList.uiShaderList[i];
                    ShaderManager.Instance.AddShader(shader.name, shader);
                }
                for (int i = 0, max = shaderList.shaderList.Length; i < max; i++)
                {
                    shader = shaderList.shaderList[i];
                    ShaderManager.Instance.AddShader(shader.name, shader);
                }
            }
        }

        /// <summary>
        /// Installs each bundle asset as a Lua script under its name, then starts Lua in steps
        /// separated by waits of 0.1, 0.1 and 0.2 seconds, about 0.4 seconds in all. The base reply
        /// handling runs before StartModules.
        /// </summary>
        private IEnumerator InitLuaScript(AssetBundleFileInfo fileInfo, IProxy luaProxy, PtS12005 pt)
        {
            foreach (Object luaObj in fileInfo.bundle.LoadAll())
            {
                LuaLoader.InsertLuaScript(luaObj.name, luaObj);
            }
            yield return new WaitForSeconds(0.1f);
            LuaManager m_luaScriptMgr = LuaManager.Get();
            yield return new WaitForSeconds(0.1f);
            m_luaScriptMgr.InitStart();
            ((LuaProxy)luaProxy).OnStartLua(m_luaScriptMgr);
            yield return new WaitForSeconds(0.2f);
            base.On12005Deal(pt);
            m_luaScriptMgr.StartModules();
            //脚本初始化完才能接受键盘输入
            MonoKeyboard.isOpen = true;
            
        }

        protected override void CalculatePreloadCount(CalculateCallback callback)
        {
            // Only the first count after startup does the scan. Clearing m_bFirst here also makes
            // later replies skip the shader and Lua boot path.
            base.CalculatePreloadCount(() =>
            {
                if (m_bFirst)
                {
                    m_bFirst = false;
                    // Each public field of AppProxyName must be a static string naming a proxy,
                    // because GetValue(null) and the string cast require it.
                    System.Reflection.FieldInfo[] pFileds = typeof(AppProxyName).GetFields();
                    string[] pNames = new string[pFileds.Length];
                    for( int i = 0, max = pFileds.Length; i < max; ++i )
                    {
                        pNames[i] = (string)pFileds[i].GetValue(null);
                        SerializeProxy serProxy = Facade.RetrieveProxy(pNames[i]) as SerializeProxy;
                        // Non-scene serialize proxies that still report configs are kept, and
                        // their number is added to the total; for example, three such proxies add
                        // 3.
                        if( serProxy != null && !(serProxy is BaseSceneProxy) ) {
                            if (serProxy.intAllConfigCount > 0)
                            {
                                m_listProxy.Add(serProxy);
                            }
                        }
                    }
                    intAllConfigCount += m_listProxy.Count;
                    callback();
                }
                else
                {
                    callback();
                }
            });
        }

        protected override void OnLoadConfig()
        {
            base.OnLoadConfig();
        }

        /// <summary>
        /// Builds a PtS12005 locally, with intResult 98 and an empty name, and feeds it through
        /// On12005 as if the server had sent it.
        /// </summary>
        public void GotoCreateRoleScene()
        {
            PtS12005 pt = new PtS12005();
            pt.intResult = 98;
            pt.strName = string.Empty;
            On12005(pt);
        }
    }
}
