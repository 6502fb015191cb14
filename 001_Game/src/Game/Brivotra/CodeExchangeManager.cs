/*
 * Redeems a code entered by the player: it posts the code, the selected server and the role id to
 * a card endpoint and shows the server's reply as a message. ExchangeCode builds and signs the
 * request, and OnCallBack runs after HttpMgr receives a successful response.
 */
using LitJson;
using PureMVC.Patterns;
using Resource;
using SDK;
using System.Collections.Generic;
using UnityEngine;
namespace Game.Brivotra
{
    public class CodeExchangeManager
    {
        /// <summary>
        /// Used when not in SDK mode; otherwise the address comes from the downloaded config key
        /// CARD.
        /// </summary>
        public const string strInnerCodeExchangeUrl = "http://192.168.30.220/mycs/API2/?s=game/card/send";
        static CodeExchangeManager mInstance;
        public static CodeExchangeManager Instance
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = new CodeExchangeManager();
                }
                return mInstance;
            }
        }

        public void ExchangeCode(string key)
        {
            string url = string.Empty;
            if (UpdateManager.isUseSDK)
            {
                //从下载的数据拿
                url = Tools.GetJsonData(UpdateManager.jsonData["data"], "CARD");
            }
            else
            {
                url = strInnerCodeExchangeUrl;
            }
            //种子(邀请码+密匙+时间戳+KEY)
            Dictionary<string, string> dic = new Dictionary<string, string>();
            int playerid = RoleInfoModel.Instance.roleBasicInfo.Get<int>("intRoleId");
            LoginProxy proxy = Facade.Instance.RetrieveProxy("Login") as LoginProxy;
            LoginSerInfo sinfo = proxy.data.Get<LoginSerInfo>(LoginNxdataDef.Curr_select_server);
            // Without a selected server the request is silently skipped.
            if (sinfo == null)
            {
                return;
            }

            // The sign covers the code, the server sign, the current time and the card key, joined
            // with no separators; player_id is posted but not signed.
            string sign = Tools.GetMD5(string.Format("{0}{1}{2}{3}", key, sinfo.sSign, Tools.NowTime(), "YOUR_CARD_SIGN_KEY"));
            dic.Add("card_key", key);
            dic.Add("srv_id", sinfo.sSign);
            dic.Add("player_id", playerid.ToString());
            dic.Add("time", Tools.NowTime().ToString());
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
                // Unparseable replies become code "0" with an Unknown Error message, so they take
                // the failure branch below.
                data = new JsonData();
                data["code"] = "0";
                data["msg"] = "Unknown Error";
            }
            // Only code 200 counts as success, compared in its string form.
            if (data["code"].ToString() == "200")
            {
                MSG.Instance.Show("Claimed");
            }
            else
            {
                MSG.Instance.Show(data["msg"].ToString());
            }
        }
    }
}
