/*
 * Requests a payment order number from a server and, in SDK mode, passes the returned order to the
 * SDK's payment call. GetOrderID gathers role, account, server and channel values, signs them and
 * posts them through HttpMgr. OnOrderIdCallback parses the reply later, when the request succeeds.
 * Both methods read the selected server from the Login proxy and role data from RoleInfoModel, so
 * a role and a server must be chosen before a purchase starts.
 */
using LitJson;
using PureMVC.Patterns;
using Resource;
using SDK;
using System.Collections.Generic;
using UnityEngine;
namespace Game.Brivotra
{
    public class ChargeManager
    {
        const string outurl = "http://api.center.example/API2/?s=game/lnPay/getOrderNo";
        /// <summary>
        /// Endpoint used when UpdateManager.isUseSDK is false; in SDK mode the address comes from
        /// the downloaded config key GETORDERNO.
        /// </summary>
        const string innerurl = "http://192.168.30.220/mycs/API2/?s=game/lnPay/getOrderNo";

        static ChargeManager m_instance;
        public static ChargeManager Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new ChargeManager();
                }
                return m_instance;
            }
        }

        /// <summary>
        /// amt is posted as the amount field; nothing is returned, and the outcome arrives later in
        /// OnOrderIdCallback.
        /// </summary>
        public void GetOrderID(int amt)
        {
            string url = string.Empty;

            string accname = string.Empty;

            if (UpdateManager.isUseSDK)
            {
                accname = SDK.NxSyvemexSDK.Instance.accId;

                //从下载的数据拿
                url = Tools.GetJsonData(UpdateManager.jsonData["data"], "GETORDERNO");
            }
            else
            {
                accname = RoleInfoModel.Instance.roleBasicInfo.Get<string>("strAccName");
                url = innerurl;
            }

            int player_lv = RoleInfoModel.Instance.roleBasicInfo.Get<int>("stLv");
            int player_id = RoleInfoModel.Instance.roleBasicInfo.Get<int>("intRoleId");
            string nickname = RoleInfoModel.Instance.roleBasicInfo.Get<string>("strRoleName");
            LoginProxy proxy = Facade.Instance.RetrieveProxy("Login") as LoginProxy;
            LoginSerInfo info = proxy.data.Get<LoginSerInfo>(LoginNxdataDef.Curr_select_server);
            // With no selected server, no request is sent and no message is shown.
            if (info == null)
            {
                return;
            }
            string server = info.sSign;

            long time = ServerTimeTools.GetServerTime();

            string channel = ClientConfig.strChannelFlag;
            string chargeKey = "YOUR_CHARGE_SIGN_KEY";
            // The signed text joins the values in this fixed order with no separators and appends
            // chargeKey, which is not posted itself; e.g. amt 60, time 1000 and server s1 give a
            // string starting "601000s1".
            string sign = Tools.GetMD5(string.Format("{0}{1}{2}{3}{4}{5}{6}{7}{8}", amt, time, server, player_id, player_lv,
                nickname, accname, channel, chargeKey));

            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("amt", amt.ToString());
            dic.Add("time", time.ToString());
            dic.Add("server", server);
            dic.Add("player_id", player_id.ToString());
            dic.Add("player_lv", player_lv.ToString());
            dic.Add("nickname", nickname);
            dic.Add("accname", accname);
            dic.Add("channel", channel);
            dic.Add("sign", sign);
            // HttpMgr calls back only when the request succeeds; a network error is only logged.
            HttpMgr.Post(url, dic, OnOrderIdCallback);
        }

        void OnOrderIdCallback(string text)
        {
            JsonData data = null;
            try
            {
                // A body that is not JSON shows an error message and stops here.
                data = JsonMapper.ToObject(text);

            }
            catch
            {
                MSG.Instance.Show("Error retrieving order");
                return;
            }

            // errorcode 0 means the order was created; any other value is shown to the player.
            int errorCode = int.Parse(data["errorcode"].ToString());
            if (errorCode == 0)
            {
                // Outside SDK mode a successful reply has no further effect.
                if (UpdateManager.isUseSDK)
                {
                    LoginProxy proxy = Facade.Instance.RetrieveProxy("Login") as LoginProxy;
                    LoginSerInfo info = proxy.data.Get<LoginSerInfo>(LoginNxdataDef.Curr_select_server);
                    string server = info.sSign;
                    string roleName = RoleInfoModel.Instance.roleBasicInfo.Get<string>("strRoleName");
                    int wm_level = RoleInfoModel.Instance.roleBasicInfo.Get<int>("stLv");
                    int shopid = int.Parse(data["data"]["type"].ToString());
                    ChargeProxy chargeProxy = Facade.Instance.RetrieveProxy("Charge") as ChargeProxy;
                    // data.type is the shop id, and the Charge proxy maps it to the goods name
                    // sent to the SDK.
                    string goodsName = (string)chargeProxy.Request("RequestChargeName", shopid);

                    JsonData jsonData = new JsonData();
                    jsonData["orderId"] = data["data"]["pay_no"].ToString();
                    jsonData["goodsName"] = goodsName;

                    // money is a decimal amount string scaled to hundredths, and the int cast
                    // truncates any fraction; e.g. "6.00" gives 600.
                    jsonData["amount"] = (int)(float.Parse(data["data"]["money"].ToString()) * 100);
                    jsonData["serverId"] = server;
                    jsonData["roleName"] = roleName;
                    jsonData["roleLevel"] = wm_level.ToString();
                    jsonData["isFixed"] = true;
                    // The shop id travels back through the SDK's extension field as
                    // pay_shop_id=<id>.
                    jsonData["extension"] = string.Format("pay_shop_id={0}", shopid);
                    NxSDKInterface.Instance.Pay(jsonData.ToJson());
                }
            }
            else
            {
                MSG.Instance.Show("Error retrieving order, order code: " + errorCode);
            }
        }
    }
}
