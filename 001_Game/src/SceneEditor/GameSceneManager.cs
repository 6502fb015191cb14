/*
 * Keeps one shared instance that, when it is first requested, downloads monster and NPC
 * configuration as JSON from the server chosen by the static exportServerType. It stores each kind
 * in a dictionary keyed by id. The server type picks one of five hosts for the scene-save,
 * monster-info and NPC-info requests. Changing it with ChangeSaveSceneUrl affects later requests
 * but does not refetch anything; Reset clears and reloads both dictionaries from the current
 * server. Lookups return null for ids that were not loaded, and an XML reader can also fill the
 * monster dictionary from a local file.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;
using System.Xml;

namespace SceneEditor
{
    public class GameSceneManager
    {
        /// <summary>
        /// Shared by every instance and read on each URL request. Its initial value is the enum
        /// value 0, and any value outside the five listed cases makes every URL getter return an
        /// empty string.
        /// </summary>
        public static ExportServerType exportServerType;
        private static GameSceneManager m_instance;
        
        /// <summary>
        /// Filled by HttpGetMonInfo or LoadMonsterXML with the parsed ids as keys, so two entries
        /// with the same id make Add throw and stop the load partway.
        /// </summary>
        public Dictionary<int, MonsterData> monConfigDic = new Dictionary<int, MonsterData>();

        public Dictionary<int, NpcData> npcConfigDic = new Dictionary<int, NpcData>();

        /// <summary>
        /// The instance is stored in m_instance before Init runs. This matters because the fetch
        /// methods call GetInstance again, and that nested call must find the field set and return
        /// the same object rather than build another. Init makes two blocking HTTP requests, so the
        /// first call waits for both.
        /// </summary>
        public static GameSceneManager GetInstance()
        {
            if (m_instance == null)
            {
                m_instance = new GameSceneManager();
                m_instance.Init();
            }
            return m_instance;
        }

        private void Init()
        {
            HttpGetMonInfo();
            HttpGetNpcInfo();
        }

        /// <summary>
        /// Refetches both dictionaries using the current exportServerType. Each fetch clears its
        /// dictionary first, so earlier entries do not collide with the reloaded ones.
        /// </summary>
        public void Reset()
        {
            if (m_instance != null)
            {
                Init();
            }
        }

        public void ChangeSaveSceneUrl(ExportServerType urlType)
        {
            exportServerType = urlType;
        }
        /// <summary>
        /// Each getter maps the server type to the same admin endpoint with a different method
        /// parameter; only the host differs between the five cases.
        /// </summary>
        public string GetSaveSceneUrl()
        {
            switch (exportServerType)
            {
                case ExportServerType.Develop:
                    return "http://server1.example/admin.php?service=SceneService&method=saveScene";
                case ExportServerType.Branch:
                    return "http://server2.example/admin.php?service=SceneService&method=saveScene";
                case ExportServerType.Stable:
                    return "http://server3.example/admin.php?service=SceneService&method=saveScene";
                case ExportServerType.IOSSH:
                    return "http://server4.example/admin.php?service=SceneService&method=saveScene";
                case ExportServerType.Fanti:
                    return "http://server5.example/admin.php?service=SceneService&method=saveScene";
                default:
                    return string.Empty;
            }
        }

        public string GetMonInfoUrl()
        {
            switch (exportServerType)
            {
                case ExportServerType.Develop:
                    return "http://server1.example/admin.php?service=SceneService&method=getMonInfo";
                case ExportServerType.Branch:
                    return "http://server2.example/admin.php?service=SceneService&method=getMonInfo";
                case ExportServerType.Stable:
                    return "http://server3.example/admin.php?service=SceneService&method=getMonInfo";
                case ExportServerType.IOSSH:
                    return "http://server4.example/admin.php?service=SceneService&method=getMonInfo";
                case ExportServerType.Fanti:
                    return "http://server5.example/admin.php?service=SceneService&method=getMonInfo";
                default:
                    return string.Empty;
            }
        }

        public string GetNpcInfoUrl()
        {
            switch (exportServerType)
            {
                case ExportServerType.Develop:
                    return "http://server1.example/admin.php?service=SceneService&method=getNpcInfo";
                case ExportServerType.Branch:
                    return "http://server2.example/admin.php?service=SceneService&method=getNpcInfo";
                case ExportServerType.Stable:
                    return "http://server3.example/admin.php?service=SceneService&method=getNpcInfo";
                case ExportServerType.IOSSH:
                    return "http://server4.example/admin.php?service=SceneService&method=getNpcInfo";
                case ExportServerType.Fanti:
                    return "http://server5.example/admin.php?service=SceneService&method=getNpcInfo";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Returns null rather than throwing for an id that was not loaded, so callers must check
        /// the result.
        /// </summary>
        public MonsterData GetMonsterConfig(int id)
        {
            if (monConfigDic.ContainsKey(id))
            {
                return monConfigDic[id];
            }
            return null;
        }

        public NpcData GetNpcConfig(int id)
        {
            if (npcConfigDic.ContainsKey(id))
            {
                return npcConfigDic[id];
            }
            return null;
        }

        /// <summary>
        /// Fetches a JSON array and builds one MonsterData per element. The id and lv fields are
        /// parsed as integers, name and icon are copied as text, and resTag is always "Monster". A
        /// non-numeric id or lv makes int.Parse throw, which leaves only the entries added before
        /// that element.
        /// </summary>
        private void HttpGetMonInfo()
        {
            monConfigDic.Clear();
            string result = SceneEditorUtility.HttpGet(GetInstance().GetMonInfoUrl());
            JsonData[] dataList = JsonMapper.ToObject<JsonData[]>(result);
            foreach (JsonData item in dataList)
            {
                MonsterData data = new MonsterData();
                data.id = int.Parse(item["id"].ToString());
                data.name = item["name"].ToString();
                data.lv = int.Parse(item["lv"].ToString());
                data.resTag = "Monster";
                data.resId = item["icon"].ToString();
                monConfigDic.Add(data.id, data);
            }
        }

        /// <summary>
        /// Works like the monster fetch but has no level field, and resTag is always "Npc".
        /// </summary>
        private void HttpGetNpcInfo()
        {
            npcConfigDic.Clear();
            string result = SceneEditorUtility.HttpGet(GetInstance().GetNpcInfoUrl());
            JsonData[] dataList = JsonMapper.ToObject<JsonData[]>(result);
            foreach (JsonData item in dataList)
            {
                NpcData data = new NpcData();
                data.id = int.Parse(item["id"].ToString());
                data.name = item["name"].ToString();
                data.resTag = "Npc";
                data.resId = item["icon"].ToString();
                npcConfigDic.Add(data.id, data);
            }
        }

        /// <summary>
        /// Reads monsters from a local XML file instead of the server. Each "mon" element supplies
        /// id, name, res_id and res_tag through GetStringByTag, so an empty value becomes "0". The
        /// level comes from the first logic_list: every logic element of type "info" is searched
        /// for items of type "monster", and the last one found sets lv. The dictionary is not
        /// cleared first, so an id that is already loaded makes Add throw.
        /// </summary>
        private void LoadMonsterXML()
        {
            string monPath = "Assets/Resources/Config/proxy/data_base_mon.xml";
            XmlDocument monXml = new XmlDocument();
            // A null resolver stops loading from fetching external resources, such as DTDs, that
            // the file refers to.
            monXml.XmlResolver = null;
            monXml.Load(monPath);
            XmlElement root = monXml.DocumentElement;

            XmlNodeList nodeList = root.GetElementsByTagName("mon");

            for (int i = 0; i < nodeList.Count; i++)
            {
                XmlElement node = (XmlElement) nodeList[i];

                MonsterData data = new MonsterData();
                data.id = int.Parse(node.GetStringByTag("id"));
                data.name = node.GetStringByTag("name");
                data.resId = node.GetStringByTag("res_id");
                data.resTag = node.GetStringByTag("res_tag");

                XmlNodeList logicNodeList = ((XmlElement)node.GetElementsByTagName("logic_list")[0]).GetElementsByTagName("logic");
                for (int j = 0; j < logicNodeList.Count; j++)
                {
                    XmlElement logicNode = (XmlElement) logicNodeList[j];
                    if (logicNode.GetAttribute("type") == "info")
                    {
                        XmlNodeList itemNodeList = logicNode.GetElementsByTagName("item");
                        for (int k = 0; k < itemNodeList.Count; k++)
                        {
                            XmlElement itemNode = (XmlElement) itemNodeList[k];
                            if (itemNode.GetAttribute("type") == "monster")
                            {
                                data.lv = int.Parse(itemNode.GetStringByTag("lv"));
                            }
                        }
                    }
                }
                monConfigDic.Add(data.id, data);
            }
        }

        public GameScene[] GetGameSceneArray()
        {
            // Only components on active objects are returned; the array is empty when there are
            // none.
            GameScene[] sceneArray = GameObject.FindObjectsOfType<GameScene>();
            return sceneArray;
        }
    }
}
