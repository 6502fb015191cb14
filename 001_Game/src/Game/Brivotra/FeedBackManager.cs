/*
 * Sends a player feedback entry (type, title and content) with role, account, server, channel and
 * VIP level to a feedback endpoint, then reports the result as an on-screen message. FeedBackCode
 * needs a selected server in the Login proxy and role data in RoleInfoModel. OnCallBack handles
 * the reply after HttpMgr succeeds.
 */
using LitJson;
using PureMVC.Patterns;
using Resource;
using SDK;
using System.Collections.Generic;
using UnityEngine;
namespace Game.Brivotra
{
    public class FeedBackManager
    {
        static FeedBackManager mInstance;
        public static FeedBackManager Instance
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = new FeedBackManager();
                }
                return mInstance;
            }
        }

        public void FeedBackCode(int type, string title, string key)
        {
            LoginProxy proxy = Facade.Instance.RetrieveProxy("Login") as LoginProxy;
            LoginSerInfo info = proxy.data.Get<LoginSerInfo>(LoginNxdataDef.Curr_select_server);
            // Checked before anything else, so nothing is sent when no server is selected.
            if (info == null)
            {
                return;
            }
            string url = string.Empty;

            string accname = string.Empty;
            // SDK mode takes the account id from the SDK and the address from config key FEEDBACK;
            // otherwise the role's account name and a fixed address are used.
            if (UpdateManager.isUseSDK)
            {
                accname = SDK.NxSyvemexSDK.Instance.accId;

                //从下载的数据拿
                url = Tools.GetJsonData(UpdateManager.jsonData["data"], "FEEDBACK");
            }
            else
            {
                accname = RoleInfoModel.Instance.roleBasicInfo.Get<string>("strAccName");
                url = "http://192.168.30.220/mycs/API2/?s=game/Feedback/feedback";
            }

            Dictionary<string, string> dic = new Dictionary<string, string>();
            int playerid = RoleInfoModel.Instance.roleBasicInfo.Get<int>("intRoleId");
            string nickname = RoleInfoModel.Instance.roleBasicInfo.Get<string>("strRoleName");
            string channleFlag = ClientConfig.strChannelFlag;
            int viplv = RoleInfoModel.Instance.roleBasicInfo.Get<int>("btVip");

            // Only the player id, title, content, a literal "|" and the feedback key are signed,
            // in that order with no separators; e.g. id 7, title "a" and content "b" give "7ab|"
            // followed by the key.
            string sign = Tools.GetMD5(string.Format("{0}{1}{2}{3}{4}", playerid.ToString(), title, key,
                "|", "YOUR_FEEDBACK_SIGN_KEY"));
            dic.Add("player_id", playerid.ToString());
            dic.Add("role_name", nickname);
            dic.Add("title", title);
            dic.Add("content", key);
            dic.Add("type", type.ToString());
            dic.Add("account_name", accname);
            dic.Add("server", info.sSign);
            dic.Add("channel", channleFlag);
            dic.Add("vip_level", viplv.ToString());
            dic.Add("sign", sign);

            HttpMgr.Post(url, dic, OnCallBack);
        }

        void OnCallBack(string text)
        {
            JsonData data = null;
            try
            {
                data = JsonMapper.ToObject(text);

            }
            catch
            {
                data = new JsonData();
                // Parse failures become errcode "10", which is not "0", so the Unknown Error text
                // is shown.
                data["errcode"] = "10";
                data["errmsg"] = "Unknown Error";
            }
            if (data["errcode"].ToString() == "0")
            {
                MSG.Instance.Show("Feedback successful");
            }
            else
            {
                MSG.Instance.Show(data["errmsg"].ToString());
            }
        }
    }
}
