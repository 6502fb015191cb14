/*
 * Loads the scene action config and indexes each entry by its resource id and action name. Entries
 * can then be listed per scene resource or fetched as one exact pair. The table is static and
 * shared by all instances, and lookups find nothing until a load has filled it.
 */
namespace Game.Brivotra
{
    using System.Collections.Generic;

    /// <summary>
    /// 场景表现代理
    /// </summary>
    public class MapActiveProxy : SerializeProxy 
    {
        private static Dictionary<string, SceneActiveInfoVo> m_activeDic = new Dictionary<string, SceneActiveInfoVo>();
        private static SceneActiveConfigVo m_sceneActiveConfig = null;

        public MapActiveProxy():base("MapActive")
        {
            intAllConfigCount = 1;
        }

        protected override void OnLoadConfig()
        {
            SerializeProxy.UnSerialize<SceneActiveConfigVo>("data_base_map_active", (object seriObj) => 
            {
                SceneActiveConfigVo sceneActiveConfigVo = seriObj as SceneActiveConfigVo;
                if (sceneActiveConfigVo != null)
                {
                    m_sceneActiveConfig = sceneActiveConfigVo;
                    // Emptied before refilling so a reload drops old entries. If two entries have
                    // the same combined key, Add throws.
                    m_activeDic.Clear();
                    foreach (SceneActiveInfoVo item in sceneActiveConfigVo.activeDic.Values)
                    {
                        // For resid "m1" and activeName "open" the key is "m1_open";
                        // GetSceneActiveInfo builds its key the same way.
                        string key = item.resid + "_" + item.activeName;
                        m_activeDic.Add(key, item);
                    }
                }

                intHasLoadedConfigNum++;
            }, "Config/proxy/", false);
        }

        public static List<SceneActiveInfoVo> GetAllSceneActiveInfo(string resid)
        {
            List<SceneActiveInfoVo> infoVoList = new List<SceneActiveInfoVo>();
            // Scans every entry, so results come in dictionary order, and the list is empty when
            // nothing matches.
            foreach (SceneActiveInfoVo item in m_activeDic.Values)
            {
                if (item.resid == resid)
                {
                    infoVoList.Add(item);
                }
            }

            return infoVoList;
        }

        public static SceneActiveInfoVo GetSceneActiveInfo(string resId, string active)
        {
            string key = resId + "_" + active;
            if (m_activeDic.ContainsKey(key))
            {
                return m_activeDic[key];
            }
            // Null when the pair is unknown, including before any config has loaded.
            return null;
        }
    }
}
