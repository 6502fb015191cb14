/*
 * Static client settings: login and notice endpoints with their tickets, the account name, channel
 * identifiers read from ChannelConfig, and the socket line list with its lookups. Channel and
 * language values are read by reflection, so they fall back to empty strings when ChannelConfig
 * lacks the property or its getter fails. The network fields start empty or zero and are filled by
 * other code before lines are looked up.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using UnityEngine;
using SDK;
using Resource;


namespace Game.Brivotra
{
    /// <summary>
    /// 客户端配置(包括网络地址等等)
    /// </summary>
    public static class ClientConfig
    {
        #region URL路径及其配置

        /// <summary>
        /// Paired external and Inner endpoints for the server list and the notice, each with its
        /// own ticket constant.
        /// </summary>
        public const string strServerListUrl = "http://api.center.example/API2/?s=game/sdk/login";
        public const string strInnerServerListUrl = "http://192.168.30.220/mycs/API2/?s=game/sdk/login";
        public const string strNoticeUrl = "http://api.center.example/API2/?s=game/index/updateNotice";
        public const string strInnerNoticeUrl = "http://192.168.30.220/mycs/API2/?s=game/index/updateNotice";
        public const string strServerListTicket = "YOUR_SERVER_LIST_TICKET";
        public const string strNoticeTicket = "YOUR_NOTICE_TICKET";//服务器公告

        #endregion

        /// <summary>
        /// The getter returns the full stored name. The setter persists to PlayerPrefs under
        /// login_accountName only when the value starts with the channel flag, and it removes that
        /// prefix first; e.g. flag "ab" and value "ab123" save "123" while strAccountName stays
        /// "ab123". A value without the prefix is kept in memory only.
        /// </summary>
        public static string strAccountName
        {
            get { return m_strAccountName; }
            set 
            {
                if (value.StartsWith(strChannelFlag))
                {
                    PlayerPrefs.SetString("login_accountName", value.Substring(strChannelFlag.Length));
                }
                m_strAccountName = value; 
            }
        }

    #region 游戏渠道和语言配置

        /// <summary>
        /// 客户端渠道标识
        /// </summary>
        public static string strChannelFlag
        {
            // Read straight from ChannelConfig on each access, not cached.
            get { return ChannelConfig.strChannelFlag; }
        }

        /// <summary>
        /// 客户端渠道平台标识，取代之前的strLanguage字段，
        /// 策划案只区分操作系统，不区分语言
        /// </summary>
        public static string strSystem
        {
            get
            {
                // The property is looked up by reflection, so this code does not depend on
                // ChannelConfig declaring it.
                Type type = typeof(ChannelConfig);
                PropertyInfo prop = type.GetProperty("strLanguage");
                if (prop != null)
                {
                    try
                    {
                        // A new ChannelConfig is created on every call, which needs a public
                        // parameterless constructor. Any failure here or in the getter is caught
                        // and yields an empty string, and a non-string value yields null.
                        var channelConfig = Activator.CreateInstance(type);
                        var isMethod = type.InvokeMember("strLanguage", BindingFlags.GetProperty, null, channelConfig, null) as string;
                        return isMethod;
                    }
                    catch (Exception)
                    {
                        return string.Empty;
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// 客户端语言标识
        /// </summary>
        public static string strLanguage
        {
            get
            {
                Type type = typeof(ChannelConfig);
                // Same reflection pattern as strSystem: an empty string when the property is
                // missing or the call throws.
                PropertyInfo prop = type.GetProperty("strSystem");
                if (prop != null)
                {
                    try
                    {
                        var channelConfig = Activator.CreateInstance(type);
                        var isMethod = type.InvokeMember("strSystem", BindingFlags.GetProperty, null, channelConfig, null) as string;
                        return isMethod;
                    }
                    catch (Exception)
                    {
                        return string.Empty;
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// 客户端组合Value值（SDK用）
        /// </summary>
        public static string strChannelWholeStr
        {
            get
            {
                Type type = typeof(ChannelConfig);
                // Same reflection pattern as strSystem and strLanguage.
                PropertyInfo prop = type.GetProperty("wholeStr");
                if (prop != null)
                {
                    try
                    {
                        var channelConfig = Activator.CreateInstance(type);
                        var isMethod = type.InvokeMember("wholeStr", BindingFlags.GetProperty, null, channelConfig, null) as string;
                        return isMethod;
                    }
                    catch (Exception)
                    {
                        return string.Empty;
                    }
                }
                return string.Empty;
            }
        }
    
    #endregion

        [LuaInterface.NoToLua]
        public static ClientSocketConfigVo GetLineVoByIp(string strIp)
        {
            // Linear scan of listLine that returns the first entry whose strIp equals the argument
            // (ordinal, case-sensitive), or null when none matches or the list is empty.
            for (int i = 0; i < listLine.Count; i++)
            {
                if (strIp == listLine[i].strIp)
                {
                    return listLine[i];
                }
            }
            return null;
        }
        [LuaInterface.NoToLua]
        public static ClientSocketConfigVo GetLineVoByName(string strName)
        {
            // Same scan keyed on strName; when names are duplicated, the earliest entry in
            // listLine wins.
            for (int i = 0; i < listLine.Count; i++)
            {
                if (strName == listLine[i].strName)
                {
                    return listLine[i];
                }
            }
            return null;
        }

        #region 网络配置

        /// <summary>
        /// 服务器网址
        /// </summary>
        public static string strGameIp = string.Empty;
        /// <summary>
        /// 服务器默认端口
        /// </summary>
        public static int intDefaultPort = 0;
        /// <summary>
        /// 服务器真正端口
        /// </summary>
        public static int intRealPort = 0;

        /// <summary>
        /// 账号
        /// </summary>
        static string m_strAccountName = string.Empty;
        /// <summary>
        /// 高防IP线路列表
        /// </summary>
        [LuaInterface.NoToLua]
        public static List<ClientSocketConfigVo> listLine = new List<ClientSocketConfigVo>();
        /// <summary>
        /// 线路的IP地址
        /// </summary>
        public static string strDefaultIpName
        {
            // Plain accessors over m_strDefaultIpName with no validation.
            get { return m_strDefaultIpName; }
            set { m_strDefaultIpName = value; }
        }
        static string m_strDefaultIpName = string.Empty;

    #endregion
    }
}
