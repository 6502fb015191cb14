/*
 * Decides whether a resource is present locally while a hot update is running, and maps file names
 * to hashed names. Init picks the mode from the AssetListManager and UpdateManager flags. In
 * partial-package mode it fills a set of names from the server and local asset lists;
 * IsResourceExist then checks that set and AddResourceExist adds to it. Outside that mode every
 * resource is reported as present.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Resource;
using UnityEngine;

namespace Game.Brivotra
{
    public class ResourceUtils
    {
        private static ResourceUtils m_instance = new ResourceUtils();
        public static ResourceUtils Instance
        {
            get
            {
                return m_instance;
            }
        }

        public static string hashFileKey = string.Empty;
        public static string hashFullFileKey = string.Empty;
        private bool m_isLittlePackage = false;

        public const string assetListFileName = "assetList";

        //包含热更新资源
        private Dictionary<string, bool> m_resDic = new Dictionary<string, bool>();
        private const string __md5__ = "__md5__";

        /// <summary>
        /// hashFileKey takes precedence over hashFullFileKey, and with both empty the name is
        /// returned unchanged. Otherwise "key_fileName" is passed to Tools.GetMD532, and its result
        /// replaces the name.
        /// </summary>
        public static string GetHashFileName(string fileName)
        {
            string name = fileName;

            if (!string.IsNullOrEmpty(hashFileKey))
            {
                string content = string.Format("{0}_{1}", hashFileKey, fileName);
                name = Tools.GetMD532(content);
            }
            else if (!string.IsNullOrEmpty(hashFullFileKey))
            {
                string content = string.Format("{0}_{1}", hashFullFileKey, fileName);
                name = Tools.GetMD532(content);
            }

            return name;
        }

        public bool IsResourceExist(String file)
        {
            if (!m_isLittlePackage)
            {
                return true;
            }
            else
            {
                return m_resDic.ContainsKey(file);
            }
        }
        /// <summary>
        /// The order of the checks matters: a finished asset-list update turns partial mode off
        /// even when UpdateManager.isUpdate is also set.
        /// </summary>
        public void Init()
        {
            // 完成更新
            if (AssetListManager.isAssetListUpdateSuc)
            {
                m_isLittlePackage = false;
            }
            // 启动切换
            else if (UpdateManager.isUpdate)
            {
                m_isLittlePackage = true;
                AnalysisResourceExist();
            }
            else
            {
                m_isLittlePackage = false;
            }
        }


        public void AddResourceExist(String file)
        {
            // Duplicates are ignored here, so reporting the same file more than once is harmless.
            if (!m_resDic.ContainsKey(file))
            {
                m_resDic.Add(file, true);
            }
        }

        /// <summary>
        /// A server file counts as present when its type is in the ignore list, or when the md5
        /// stored in PlayerPrefs under its name plus "__md5__" equals the server md5.
        /// </summary>
        private void AnalysisResourceExist()
        {
            var serverDic = AssetListManager.serverFilesDic;
            var localDic = AssetListManager.localFilesDic;
            //忽略更新类型
            var ignoreList = AssetListManager.AssetListUpdateType;
            foreach(var info in serverDic)
            {
                var serverInfo = info.Value;
                //类型忽略
                if (ignoreList != null && ignoreList.Contains(serverInfo.type))
                {
                    m_resDic.Add(serverInfo.name, true);
                    continue;
                }
                var localmd5 = PlayerPrefs.GetString(serverInfo.name + __md5__);
                if (localmd5 == serverInfo.md5)
                {
                    m_resDic.Add(serverInfo.name, true);
                    continue;
                }
            }
            //比较剩余未比较资源
            foreach (var info in localDic)
            {
                // This second pass covers local files the server pass did not mark. They count as
                // present only when their type is ignored and their updateFlag is 0.
                var localInfo = info.Value;
                if (m_resDic.ContainsKey(localInfo.name))
                {
                    continue;
                }
                //如果是忽略类型文件且文件再本地存在，则不需要更新
                if (ignoreList != null && ignoreList.Contains(localInfo.type) && localInfo.updateFlag == 0)
                {
                    m_resDic.Add(localInfo.name, true);
                }
            }
        }

    }
}
