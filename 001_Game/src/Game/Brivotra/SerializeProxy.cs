/*
 * Gives proxies load progress on a 0 to 100 scale. LoadConfig calls the overridable OnLoadConfig,
 * and setting intHasLoadedConfigNum sends a percentage through Step to OnStep and the onStep
 * callback. When the loaded count equals intAllConfigCount, Step runs OnLoadEnd and the onLoaded
 * callback. A static helper loads a config asset by path and hands its bytes, typed by a protobuf
 * message type, to ThreadUtils.RequestThread along with the caller's callback.
 */
using System;
using UnityEngine;
using Resource;
using LitJson;

namespace Game.Brivotra
{
    public class SerializeProxy : BaseProtoProxy
    {
        public const int intAllScore = 100;
        public static float fltLastTime = 0f;
        public delegate void CbOnLoaded(SerializeProxy target);
        public delegate void CbOnStep(SerializeProxy target,int intStep);
        public delegate void UnSerializeFinish(System.Object tObj);

        //呈现曲线上升的效果
        protected int m_intHasLoadedConfigNum = 0;
        private int m_intAllConfigCount = 0;
        protected CbOnStep m_onStep;
        protected CbOnLoaded m_onLoaded;

        public SerializeProxy(string proxyName): base(proxyName)
        {

        }

        /// <summary>
        /// fltLastTime is stamped after OnLoadConfig returns, and only for BaseSceneProxy
        /// instances.
        /// </summary>
        public void LoadConfig()
        {
            OnLoadConfig();
            if (this is BaseSceneProxy)
            {
                fltLastTime = Time.realtimeSinceStartup;
            }
        }

        protected virtual void OnLoadConfig()
        {
            // The default reports full progress at once; with both counts 0, Step finds them equal
            // and finishes the load.
            Step(intAllScore);
        }

        public void Step(int value)
        {
            OnStep(value);

            if (null != m_onStep)
                m_onStep(this,value);

            if (intAllConfigCount == intHasLoadedConfigNum)
            {
                OnLoadEnd();

                // Counters are reset only when an onLoaded callback exists; without one they keep
                // their values.
                if (null != m_onLoaded)
                {
                    m_onLoaded(this);

                    m_intAllConfigCount = 0;
                    m_intHasLoadedConfigNum = 0;
                }
                
            }
        }
        protected virtual void OnStep(int value)
        {

        }
        protected virtual void OnLoadEnd()
        {

        }
        protected int intHasLoadedConfigNum
        {
            get
            {
                return m_intHasLoadedConfigNum;
            }
            set
            {
                m_intHasLoadedConfigNum = value;
                // Integer percentage of configs loaded: 3 of 4 gives 100 * 3 / 4 = 75, and 1 of 3
                // truncates to 33. With no total set, each update reports 100.
                if (0 < m_intAllConfigCount)
                {
                    Step(intAllScore * m_intHasLoadedConfigNum / m_intAllConfigCount);
                }
                else
                {
                    Step(intAllScore);
                }
            }
        }
        public int intAllConfigCount
        {
            get
            {
                return m_intAllConfigCount;
            }
            set
            {
                m_intAllConfigCount = value;
            }
        }
        public CbOnStep onStep
        {
            set
            {
                m_onStep = value;
            }
        }
        public CbOnLoaded onLoaded
        {
            set
            {
                m_onLoaded = value;
            }
        }

        static public void UnSerialize<T>(string name,UnSerializeFinish callBack, string rootPath = "Config/proxy/", bool bUnloadAssset = false)
            where T : ProtoBuf.IExtensible
        {
            // rootPath is prefixed directly, so it needs its trailing slash: "Config/proxy/" plus
            // "item" gives "Config/proxy/item".
            string filePath = string.Format("{0}{1}", rootPath, name);
            float fltTotalTime = UnityEngine.Time.realtimeSinceStartup;
            ResourceManager.Instance.Load(filePath, delegate(UnityEngine.Object obj, object param)
            {
                if (null != obj)
                {
                    UnityEngine.TextAsset tObj = obj as UnityEngine.TextAsset;
                    ThreadUtils.Instance.RequestThread<T>(name, tObj.bytes, callBack);
                    tObj = null;
                }
                else
                {
                    // A failed load still calls back, with default(T).
                    T tData = default(T);
                    callBack(tData);
                }

                // The loaded file is unloaded either way; bUnloadAssset adds an UnloadAsset call
                // first.
                if (bUnloadAssset)
                {
                    ResourceManager.Instance.UnloadAsset(filePath);
                    ResourceManager.Instance.Unload(filePath);
                }
                else
                {
                    ResourceManager.Instance.Unload(filePath);
                }
            }, null, true, true);
        }
        static public bool Serialize<T>(T value, string strFile)
        {
            return true;
        }
    }

}
