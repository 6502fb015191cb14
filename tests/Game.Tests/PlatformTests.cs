/*
 * Tests the platform HTTP calls and the custom avatar, each against local servers. SdkBuild
 * switches the build to SDK mode with init data naming one endpoint, registers the login and role
 * proxies if they are absent, and fills a role on server s7 with level 12, id 501 and name Ann.
 * Api serves a fixed reply from a temp folder. The tests check that the reply reaches Lua or proxy
 * data, and that the posted form's sign is the MD5 of its fields in a set order. Each test clears
 * the SDK flag afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using Game.Brivotra;
using GameServer;
using LitJson;
using PureMVC.Patterns;
using Resource;
using SDK;
using UnityEngine;
using UpdateServer;
using Xunit;

namespace Game.Tests
{
    public class PlatformTests
    {
        static string Md5(string s)
        {
            // Lowercase hex of the MD5 of the UTF-8 bytes, the form the posted sign is compared
            // in.
            return Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(s))).ToLowerInvariant();
        }

        // An SDK build whose init data names the endpoint; a role on server "s7".
        static void SdkBuild(string key, string url)
        {
            UpdateManager.isUseSDK = true;
            // The JSON is built by concatenation, so key and url must not hold quotes or
            // backslashes.
            UpdateManager.jsonData = JsonMapper.ToObject("{\"data\":{\"" + key + "\":\"" + url + "\"}}");
            if (Facade.Instance.RetrieveProxy("RoleInfo") == null) Facade.Instance.RegisterProxy(new RoleInfoProxy());
            if (Facade.Instance.RetrieveProxy("Login") == null) Facade.Instance.RegisterProxy(new LoginProxy());
            ((LoginProxy)Facade.Instance.RetrieveProxy("Login")).data.Set(LoginNxdataDef.Curr_select_server, new LoginSerInfo { sSign = "s7" });
            NxData role = RoleInfoModel.Instance.roleBasicInfo;
            role.Set("stLv", 12);
            role.Set("intRoleId", 501);
            role.Set("strRoleName", "Ann");
        }

        // The platform API server's reply, served from a folder.
        static FileServer Api(string reply)
        {
            string dir = Directory.CreateTempSubdirectory().FullName;
            // The reply is the file named api, so the endpoint is the server's Url plus "api".
            File.WriteAllText(Path.Combine(dir, "api"), reply);
            return new FileServer(dir);
        }

        static HttpRequstProxy HttpProxy()
        {
            Facade.Instance.RegisterProxy(new HttpRequstProxy());
            return (HttpRequstProxy)Facade.Instance.RetrieveProxy(AppProxyName.HttpRequestProxy);
        }

        // The game's proxies as AppFacade registers them; Lua keeps the chosen server, names the goods and asks for the charge.
        [Fact]
        public void ChargeRequestPostsASignedOrderAndTheSdkLeavesItUnpaid()
        {
            if (World.Isolated(GetType())) return;
            using (var api = Api("{\"errorcode\":0,\"data\":{\"type\":3,\"pay_no\":\"P1\",\"money\":\"6\"}}"))
            {
                AppFacade.Instance.Init();
                SdkBuild("GETORDERNO", api.Url + "api");
                NxSyvemexSDK.Instance.accId = "acc";
                bool? paid = null;
                NxSyvemexSDK.Instance.onPay = (ok, msg) => paid = ok;
                // Lua overrides the server sign to s8, and its RequestChargeName handler keeps the
                // first argument it gets in the global shop.
                LuaTests.Feed("Main.lua", @"local P = Game.Brivotra.ProxyLuaIterface
                    function Charge(amount)
                        local info = Game.Brivotra.LoginSerInfo.New()
                        info.sSign = 's8'
                        P.GetProxyNxData('Login'):Set('Curr_select_server', info)
                        P.RetrieveProxy('Charge'):RegRequest('RequestChargeName', function(args) shop = args:GetArg(0) return 'Gems' end)
                        P.RetrieveProxy('HttpRequestProxy'):RequestSimple('RequestCharge', amount)
                    end
                    function Shop() return shop end");
                LuaManager.Get().InitStart();
                LuaManager.Instance.CallFunction("Charge", 6);
                NetTests.RunUntil(() => LuaManager.Instance.CallFunction("Shop")[0] != null);
                // The reply's type 3 arrives as that first argument; Lua numbers come back as
                // double, hence the cast.
                Assert.Equal(3, (int)(double)LuaManager.Instance.CallFunction("Shop")[0]);
                var form = HttpUtility.ParseQueryString(api.LastBody);
                // The sign order is amount, time, server sign, role id, level, name, account id,
                // channel flag, then key, e.g. "6" + time + "s8" + "501" + "12" + "Ann" + "acc";
                // s8 shows that Lua's server choice was used, not SdkBuild's s7.
                Assert.Equal(Md5("6" + form["time"] + "s8501" + "12Ann" + "acc" + ClientConfig.strChannelFlag + "YOUR_CHARGE_SIGN_KEY"), form["sign"]);
                Engine.RunFrames(5, 0.02f);
                // Five more frames pass without onPay being called, so the order stays unpaid.
                Assert.Null(paid);
                LuaManager.Destroy();
            }
            UpdateManager.isUseSDK = false;
        }

        [Fact]
        public void WelfareNoticeFillsTheNoticeListFromTheReply()
        {
            if (World.Isolated(GetType())) return;
            using (var api = Api("{\"code\":200,\"data\":[{\"label\":\"New\",\"title\":\"Patch\",\"content\":\"Fixes\",\"sort\":\"1\"}]}"))
            {
                SdkBuild("UPDATENOTICE", api.Url + "api");
                HttpRequstProxy http = HttpProxy();
                http.Request("RequestWelfareNotice");
                // The reply's code 200 and its one notice fill NoticeContentList, with the title
                // under NoticeTitle.
                NetTests.RunUntil(() => http.data.list["NoticeContentList"].Count == 1);
                Assert.Equal("Patch", http.data.list["NoticeContentList"][0].Get<string>("NoticeTitle"));
                var form = HttpUtility.ParseQueryString(api.LastBody);
                // The notice sign covers only the server sign s7 and the time, followed by the
                // ticket.
                Assert.Equal(Md5("s7" + form["time"] + "YOUR_NOTICE_TICKET"), form["sign"]);
            }
            UpdateManager.isUseSDK = false;
        }

        [Fact]
        public void CustomHeadNameComesFromTheServerThenTheImageIsDownloadedAndCached()
        {
            if (World.Isolated(GetType())) return;
            string dir = Directory.CreateTempSubdirectory().FullName;
            // Downloaded images are written under this persistent path, which is checked after the
            // servers close.
            Application.persistentDataPath = Directory.CreateDirectory(Path.Combine(dir, "persistent")).FullName;
            string served = Directory.CreateDirectory(Path.Combine(dir, "photo")).FullName;
            File.WriteAllBytes(Path.Combine(served, "h501.jpg"), new byte[] { 0xFF, 0xD8, 1, 2 });
            // The cache is emptied so that a texture cached by an earlier run can't satisfy the
            // request without the exchange below.
            CustomHeadManager.Instance.ClearTexCache();
            UITexture tex = new GameObject("Head").AddComponent<UITexture>();
            using (var game = new LoopbackServer())
            using (var photos = new FileServer(served))
            {
                SdkBuild("IMAGE", photos.Url);
                GameNetWork net = NetTests.Connect(game);
                net.bLoginGameSus = true;
                CustomHeadProxy proxy = new CustomHeadProxy();
                Facade.Instance.RegisterProxy(proxy);
                proxy.Request("GetCustomHead", 501, tex, -1, -1, true);
                // The request is 13068 (0x330C) with role id 501 (0x01F5); length 8 is the 4-byte
                // body plus 4.
                Assert.Equal(new byte[] { 0, 8, 0x33, 0x0C, 0, 0, 0x01, 0xF5 }, game.Receive(8));
                // PtS13068 { roleId, imageName, state }
                byte[] body = new byte[] { 0, 0, 0x01, 0xF5, 0, 8 }.Concat(Encoding.ASCII.GetBytes("h501.jpg")).Append((byte)0).ToArray();
                // Replies start with an int total length, here 7 + 15 = 22, then the command and a
                // zero byte.
                game.Send(new byte[] { 0, 0, 0, (byte)(7 + body.Length), 0x33, 0x0C, 0 }.Concat(body).ToArray());
                NetTests.RunUntil(() => { NetTests.Pump(); return tex.mainTexture != null; });

                // "Use the default avatar": PtS13067 { result 1 } shows a message through Lua and notifies the proxy's data.
                LuaTests.Feed("Main.lua", "function UIOperationOpenView(key, args) shown = args:GetValue(0) return true end function Shown() return shown end");
                LuaManager.Get().InitStart();
                bool useDefault = false;
                proxy.data.AddNotify(CustomHeadNameDef.UseDefaultRoleHead, (e, c, a) => useDefault = true);
                proxy.Send13067();
                // Send13067 puts a 13067 with no body on the wire.
                Assert.Equal(new byte[] { 0, 4, 0x33, 0x0B }, game.Receive(4));
                // Length 8 is the 7 header bytes plus the one-byte result 1.
                game.Send(new byte[] { 0, 0, 0, 8, 0x33, 0x0B, 0, 1 });
                NetTests.RunUntil(() => { NetTests.Pump(); return useDefault; });
                Assert.Equal("Default Avatar set", LuaManager.Instance.CallFunction("Shown")[0]);
                LuaManager.Destroy();
                net.Disconnect();
            }
            // The served bytes land in customimage/big unchanged, a small copy exists, and the
            // role's image name is stored in PlayerPrefs under its role id.
            Assert.Equal(new byte[] { 0xFF, 0xD8, 1, 2 }, File.ReadAllBytes(Application.persistentDataPath + "/customimage/big/h501.jpg"));
            Assert.True(File.Exists(Application.persistentDataPath + "/customimage/small/h501.jpg"));
            Assert.Equal("h501.jpg", PlayerPrefs.GetString("player_501_custom_image"));
            UpdateManager.isUseSDK = false;
            UnityEngine.Object.Destroy(tex.gameObject);
        }
    }
}
