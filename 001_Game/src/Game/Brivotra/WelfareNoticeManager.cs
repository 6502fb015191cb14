/*
 * Fetches the notice list for the selected server and loads it into NoticeContentList in the
 * HttpRequestProxy data, then raises WelfareNoticeNotify. WelfareNotice signs and posts the
 * request. OnCallBack parses the reply after HttpMgr succeeds and replaces the list contents.
 */
using LitJson;
using PureMVC.Patterns;
using Resource;
using SDK;
using System.Collections.Generic;
using UnityEngine;
namespace Game.Brivotra
{
    public class WelfareNoticeManager
    {
        static WelfareNoticeManager m_instance;
        public static WelfareNoticeManager Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new WelfareNoticeManager();
                }
                return m_instance;
            }
        }

        public void WelfareNotice()
        {
            LoginProxy proxy = Facade.Instance.RetrieveProxy("Login") as LoginProxy;
            LoginSerInfo info = proxy.data.Get<LoginSerInfo>(LoginNxdataDef.Curr_select_server);
            // With no selected server, no request is sent and no message is shown.
            if (info == null)
            {
                return;
            }

            string url = string.Empty;
            if (UpdateManager.isUseSDK)
            {
                // The downloaded config key UPDATENOTICE supplies the address in SDK mode.
                url = Tools.GetJsonData(UpdateManager.jsonData["data"], "UPDATENOTICE");
            }
            else
            {
                url = "http://192.168.30.220/mycs/API2/?s=game/Index/updateNotice";
            }

            var channel = ClientConfig.strChannelFlag;
            string time;
            time = Tools.NowTime().ToString();
            string tick = "YOUR_NOTICE_TICKET";
            // The sign is the server sign, the time string and the notice ticket joined with no
            // separators; channel and type are posted unsigned.
            string sign = Tools.GetMD5(string.Format("{0}{1}{2}", info.sSign, time, tick));
            int type = 4;
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("sSign", info.sSign);
            dic.Add("channel", channel);
            dic.Add("time", time);
            dic.Add("sign", sign);
            dic.Add("type", type.ToString());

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
                data["code"] = "0";
                data["msg"] = "Unknown Error";
                // Fallback reply: code "0" sends it to the else branch, which shows Unknown Error,
                // and its data field is never read.
                data["data"] = string.Empty;
            }
            if (data["code"].ToString() == "200")
            {
                // data must be a JSON array, and each element needs label, title, content and sort
                // fields.
                int count = data["data"].Count;
                HttpRequstProxy httpProxy = Facade.Instance.RetrieveProxy("HttpRequestProxy") as HttpRequstProxy;
                NxListData list_data = httpProxy.data.list["NoticeContentList"];
                // The list is cleared before refilling so notices from an earlier fetch do not
                // remain; an empty array leaves it empty but still sends the notification.
                list_data.Clear();

                for (int i = 0; i < count; i++)
                {
                    NxData item = new NxData();
                    item.Set("NoticeLabel", data["data"][i]["label"].ToString());
                    item.Set("NoticeTitle", data["data"][i]["title"].ToString());
                    item.Set("NoticeContent", data["data"][i]["content"].ToString());
                    item.Set("NoticeSort", data["data"][i]["sort"].ToString());
                    list_data.Add(item);
                }
                // Sent once, after every item has been added.
                httpProxy.data.ToNotify("WelfareNoticeNotify");
            }
            else
            {
                MSG.Instance.Show(data["msg"].ToString());
            }
        }
    }
}
