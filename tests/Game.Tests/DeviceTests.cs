/*
 * Two tests cover device-facing code. The first delivers SDK callbacks as messages to the
 * SyvemexSdkObj object and checks the stored account, id, token and login flag before and after
 * logout. The second connects the chat socket to a LoopbackServer, stops a desktop voice recording
 * through PhoneTools, and decodes the 11017 message it sends: the head with length and command, a
 * body that starts with the channel, and the voice as Base64 of zlib-compressed text.
 */
using System;
using System.Buffers.Binary;
using System.IO;
using System.IO.Compression;
using System.Text;
using Game.Brivotra;
using GameServer;
using PureMVC.Patterns;
using SDK;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class DeviceTests
    {
        [Fact]
        public void SdkLoginCallbackKeepsTheAccountAndLogoutClearsIt()
        {
            if (World.Isolated(GetType())) return;
            NxSyvemexSDK sdk = NxSyvemexSDK.Instance;
            int logins = 0;
            sdk.onLoginSuccess = () => logins++;
            // As the native SDK answers: a message to the "SyvemexSdkObj" object.
            GameObject.Find("SyvemexSdkObj").SendMessage("OnLoginSuccess", "{\"account\":\"ann\",\"uid\":42,\"token\":\"t9\"}", SendMessageOptions.RequireReceiver);
            // The numeric uid 42 is kept as the string "42", and onLoginSuccess fires exactly
            // once.
            Assert.Equal(("ann", "42", "t9", true, 1), (sdk.account, sdk.accId, sdk.token, sdk.isLogin, logins));
            GameObject.Find("SyvemexSdkObj").SendMessage("OnLogout", "", SendMessageOptions.RequireReceiver);
            // Logout empties the account id and clears the login flag.
            Assert.Equal(("", false), (sdk.accId, sdk.isLogin));
        }

        [Fact]
        public void DesktopVoiceRecordingSendsItsTextAsAChatVoiceMessage()
        {
            if (World.Isolated(GetType())) return;
            // An existing Loom is reused; one is created only when none exists.
            if (Loom.Instance == null) Loom.Create();
            ChatVoiceProxy chat = new ChatVoiceProxy();
            Facade.Instance.RegisterProxy(chat);
            // Channel 2 set here shows up as the first body byte checked below.
            chat.data.Set("CurrentChatChannel", 2);
            using (var server = new LoopbackServer())
            {
                GameNetWork net = GameNetWork.Instance;
                // Any earlier connection is dropped before the chat socket connects to the
                // loopback server.
                net.Disconnect();
                bool connected = false;
                net.ConnectChat("127.0.0.1", server.Port, () => connected = true);
                NetTests.RunUntil(() => { NetTests.Pump(); return connected; });
                net.bLoginChatSus = true;

                PhoneTools.Instance.RecordVoice("Stop");
                // The chat data keeps the recognised text in this exact form, "1050, this is a
                // voice test".
                Assert.Equal("1050, this is a voice test", chat.data.Get<string>("ChatVoiceInfo"));
                byte[] head = server.Receive(4);
                Assert.Equal(11017, BinaryPrimitives.ReadUInt16BigEndian(head.AsSpan(2)));
                // The body length is the big-endian total in the first two head bytes minus the 4
                // head bytes.
                byte[] body = server.Receive(BinaryPrimitives.ReadUInt16BigEndian(head) - 4);
                // The body starts with the channel value 2, followed by the bytes 0, 0, 0, 0, 1.
                Assert.Equal(new byte[] { 2, 0, 0, 0, 0, 1 }, body[..6]);
                // From byte 8 to the end the body is UTF-8 Base64 text; bytes 6 and 7 are skipped.
                byte[] voice = Convert.FromBase64String(Encoding.UTF8.GetString(body, 8, body.Length - 8));
                using (var text = new StreamReader(new ZLibStream(new MemoryStream(voice), CompressionMode.Decompress)))
                    Assert.Equal("This is a voice test", text.ReadToEnd());
                net.Disconnect();
            }
        }
    }
}
