/*
 * Coordinates recording, sending, receiving and auto-playing chat voice clips, and mutes game
 * sound while a clip records or plays. SetRecordState starts and stops a recording.
 * UploadRecordVoice then reads the proxy's "length,path" info, zlib-compresses the file,
 * Base64-encodes it and sends it with Send11017. Incoming voice messages reach OnVoiceChat, which
 * posts them to chat as "time,roleId,voiceId" strings and queues them per channel. A timer added
 * with 1f then runs OnAutoVoiceTimer, which plays one queued clip at a time through
 * Download_Voice_Data, playing a cached file or asking the server for it; isRecording,
 * isPlayingVoice and voiceTime decide whether the next clip may start.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Game.Brivotra
{
    public class ChatVoiceManager
    {
        /// <summary>
        /// Created by the static initializer, so Instance never returns null.
        /// </summary>
        private static readonly ChatVoiceManager m_instance = new ChatVoiceManager();
        public static ChatVoiceManager Instance
        {
            get{ return m_instance;}
        }

        /// <summary>
        /// isPlayingVoice and voiceTime track the clip now playing, with voiceTime counting down
        /// the seconds left; isRecording makes PlayVoice and the auto-play timer do nothing.
        /// </summary>
        private bool isPlayingVoice;
        private bool isRecording;
        private float voiceTime;

        /// <summary>
        /// Auto-play switches per channel; camp starts off, world, team and guild start on.
        /// </summary>
        private bool m_autoPlayCampVoice;
        private bool m_autoPlayWorldVoice = true;
        private bool m_autoPlayTeamVoice = true;
        private bool m_autoPlayGuildVoice = true;

        /// <summary>
        /// First-in-first-out queues of "time,roleId,voiceId" strings waiting for auto-play, one
        /// per channel.
        /// </summary>
        private List<string> auto_world_voice_list = new List<string>();
        private List<string> auto_team_voice_list = new List<string>();
        private List<string> auto_camp_voice_list = new List<string>();
        private List<string> auto_guild_voice_list = new List<string>();

        /// <summary>
        /// Called with false while a voice records or plays and with true when recording or
        /// playback ends.
        /// </summary>
        public void EnableGameVoice(bool enable)
        {
            SoundManager.Instance.EnableSound(enable);
        }


        /// <summary>
        /// 设置录音/停止录音状态
        /// </summary>
        /// <param name="key"></param>
        public void SetRecordState(string key)
        {
            //设置录音前先停止播放
            if (key.Equals("Start"))
            {
                // Resetting isPlayingVoice and voiceTime drops the interrupted clip, so once
                // recording ends the timer moves straight on to the next queued clip.
                PhoneTools.Instance.StopVoice();

                EnableGameVoice(false);

                isRecording = true;
                isPlayingVoice = false;
                voiceTime = 0;
            }
            else
            { 
                // Any key other than "Start" counts as a stop: game sound is turned back on and
                // recording state ends.
                EnableGameVoice(true);

                isRecording = false;
            }

            // The key reaches PhoneTools in both cases; a null key throws at the Equals check
            // before getting here.
            PhoneTools.Instance.RecordVoice(key);
        }

        /// <summary>
        /// 将录制好的声音上传给服务器
        /// </summary>
        public void UploadRecordVoice(int channel, int targetRoleId = 0)
        {
            // Needs ChatVoiceInfo to have been stored as "length,path" before this call; a missing
            // or malformed value throws at Split or Parse.
            ChatVoiceProxy proxy = (ChatVoiceProxy)Game.Brivotra.AppFacade.Instance.RetrieveProxy(AppFacade.ChatVoice);
            string info = proxy.data.Get<string>(ChatVoiceNameDef.ChatVoiceInfo, null);
            string[] values = info.Split(new char[] { ',' });
            long length = long.Parse(values[0]);
            string path = values[1];

            // length is divided by 1000 for seconds: "2500,<path>" gives fTime 2.5 and sec 2,
            // while any length under 1000 gives fTime below 1 and is rejected.
            float fTime = length/1000f;
            int sec = (int) fTime;
            Debugger.Log("UploadRecordVoice----:" + info);

            if (fTime < 1)
            {
                MSG.Instance.Show("Recording is too short");
                return;
            }

            // The file is read asynchronously; channel, targetRoleId, sec and proxy are captured
            // by the callback and used when it completes.
            PhoneTools.Instance.GetFile(path,
                (UnityEngine.WWW www) =>
                {
                    if (!String.IsNullOrEmpty(www.error))
                    {
                        MSG.Instance.Show("Unable to retrieve recording");
                        Debugger.LogError("Cannot Get record file, error msg: " + www.error);
                    }
                    else 
                    {
                        byte[] data = www.bytes;

                        // 添加压缩
                        byte[] afterByte = ZlibCompress.CompressBytes(data);

                        // On11018 reverses these two steps with FromBase64String and
                        // DecompressBytes.
                        string voice = Convert.ToBase64String(afterByte);
                        if (channel == ChatChannel.Private)
                        {
                            // A private voice needs a receiver id; 0 means none was given, so
                            // nothing is sent.
                            if (targetRoleId != 0)
                            {
                                proxy.Send11017((byte)channel, targetRoleId, (byte)sec, voice);
                            }
                            else
                            {
                                MSG.Instance.Show("No whisper target, unable to send voice");
                            }
                        }
                        else
                        {
                            // Non-private channels send 0 as the role id.
                            proxy.Send11017((byte)channel, 0, (byte)sec, voice);
                        }
                    }
                    // Disposed on both the error path and the success path.
                    www.Dispose();
                }
            );
        }
        /// <summary>
        /// Parses the string built by OnVoiceChat: "3,1001,42" gives time 3, role 1001 and voice
        /// 42. A cached /tmp/voice_42.amr is played at once; otherwise Send11018 asks the server,
        /// and On11018 saves and plays the reply.
        /// </summary>
        public void Download_Voice_Data(string content)
        {
            string[] vs = content.Split(new char[] { ',' });
            int time = int.Parse(vs[0]);
            int roleid = int.Parse(vs[1]);
            int voiceid = int.Parse(vs[2]);
            string path_file = string.Empty;
            if(Application.platform == RuntimePlatform.IPhonePlayer)
            {
                path_file = string.Format("/tmp/voice_{0}.amr",voiceid);
            }
            else if(Application.platform == RuntimePlatform.Android)
            {
                path_file = string.Format("/tmp/voice_{0}.amr",voiceid);
            }

            if ( FileTools.isFileExists(Application.persistentDataPath + path_file) )
            {
                ChatVoiceManager.Instance.PlayVoice(path_file, time);
            }
            else
            {
                ChatVoiceProxy _proxy = (ChatVoiceProxy)Game.Brivotra.AppFacade.Instance.RetrieveProxy(AppFacade.ChatVoice);
                _proxy.Send11018(roleid,voiceid);
            }
        }
        /// <summary>
        /// Does nothing while recording. voiceTime is the clip length plus one, so time 3 sets 4,
        /// which the timer counts down before game sound returns.
        /// </summary>
        public void PlayVoice(string voiceFile, int time)
        {
            if (isRecording)
                return;

            this.voiceTime = time + 1.0f;
            this.isPlayingVoice = true;
            EnableGameVoice(false);
            PhoneTools.Instance.PlayVoice(voiceFile);
        }

        /// <summary>
        /// Timer name; the HaseTimer check in OnVoiceChat keeps at most one timer under it.
        /// </summary>
        private const string ChatAutoVoiceTimer = "ChatAutoVoiceTimer";
        
        //聊天自动播放声音
        public bool autoPlayWorldVoice
        {
            get { return m_autoPlayWorldVoice; }
            set
            {
                // Turning a channel off also empties its queue, so clips received before are not
                // played if it is turned back on.
                m_autoPlayWorldVoice = value;
                if (!value)
                    auto_world_voice_list.Clear();
            }
        }
        public bool autoPlayTeamVoice
        {
            get { return m_autoPlayTeamVoice; }
            set
            {
                m_autoPlayTeamVoice = value;
                if (!value)
                    auto_team_voice_list.Clear();
            }
        }
        public bool autoPlayCampVoice
        {
            get { return m_autoPlayCampVoice; }
            set
            {
                m_autoPlayCampVoice = value;
                if (!value)
                    auto_camp_voice_list.Clear();
            }
        }
        public bool autoPlayGuildVoice
        {
            get { return m_autoPlayGuildVoice; }
            set
            {
                m_autoPlayGuildVoice = value;
                if (!value)
                    auto_guild_voice_list.Clear();
            }
        }
        /// <summary>
        /// 关闭聊天自动播放声音，同时取的是原来游戏内声音开关状态
        /// </summary>
        public void ClearAutoPlayVoice()
        {
            // Stops the auto-play timer and drops all queued clips and all recording and playback
            // state; the next OnVoiceChat starts the timer again.
            NxTimer.Instance.RemoveTimer(ChatAutoVoiceTimer);
            auto_world_voice_list.Clear();
            auto_team_voice_list.Clear();
            auto_camp_voice_list.Clear();
            auto_guild_voice_list.Clear();
            isPlayingVoice = false;
            voiceTime = 0;
            isRecording = false;
            //取原来的声音开关
            EnableGameVoice(true);
        }

        /// <summary>
        /// Handles a voice message that On11017 reports as successful. It builds the content
        /// string, so time 3, role 1001 and voice 42 give "3,1001,42", posts it to chat, and queues
        /// it when its channel's switch is on.
        /// </summary>
        public void OnVoiceChat(PtS11017 pt)
        {
            ChatVoiceProxy _proxy = (ChatVoiceProxy)Game.Brivotra.AppFacade.Instance.RetrieveProxy(AppFacade.ChatVoice);
            int channel = pt.channel;
            string voice = string.Format("{0},{1},{2}", pt.time, pt.roleId, pt.voiceId);

            // Own role id, or 0 if missing; compared with the sender to tell an own private voice
            // from an incoming one.
            int myId = RoleInfoModel.Instance.roleBasicInfo.Get<int>("intRoleId", 0);
            if (channel == Game.Brivotra.ChatChannel.Private)
            {
                if (myId == pt.roleId)
                {
                    // Own message echoed back: filed under the receiver's id so it lands in the
                    // conversation with that player.
                    _proxy.AddNativePrivateChat((int)channel,
                        voice,
                        Game.Brivotra.ChatContentType.Voice,
                        pt.receiveRoleId);//self for sendvoice to otherId
                }
                else
                {
                    // An incoming private voice carries the sender's profile fields into the chat
                    // entry.
                    _proxy.AddToPrivateChat((int)channel,
                        voice,
                        Game.Brivotra.ChatContentType.Voice, //ContentType
                        pt.roleId,   //roleId
                        pt.roleName, //name
                        pt.lv, //lv
                        pt.vip, //vipstate
                        pt.diamVip, //diamVipstate
                        pt.realm, //camp
                        pt.career, //career
                        pt.sex, //sex
                        pt.image          //image
                    );
                }
            }
            else
            {
                _proxy.AddToChat((int)channel,
                    voice,
                    Game.Brivotra.ChatContentType.Voice, //ContentType
                    pt.roleId,   //roleId
                    pt.roleName, //name
                    pt.lv, //lv
                    pt.vip, //vipstate
                    pt.diamVip, //diamVipstate
                    pt.realm, //camp
                    pt.career, //career
                    pt.sex, //sex
                    pt.image          //image
                );
            }

            // Only world, team, camp and guild voices are queued; private and other channels
            // appear in chat but are not auto-played.
            if (channel == ChatChannel.World)
            {
                if (autoPlayWorldVoice)
                {
                    auto_world_voice_list.Add(voice);
                }
            }
            else if (channel == ChatChannel.Team)
            {
                if (autoPlayTeamVoice)
                {
                    auto_team_voice_list.Add(voice);
                }
            }
            else if (channel == ChatChannel.Camp)
            {
                if (autoPlayCampVoice)
                {
                    auto_camp_voice_list.Add(voice);
                }
            }
            else if (channel == ChatChannel.Guild)
            {
                if (autoPlayGuildVoice)
                {
                    auto_guild_voice_list.Add(voice);
                }
            }

            // Checked on every message, private ones included; the timer is added only if none is
            // running under this name.
            if (!NxTimer.Instance.HaseTimer(ChatAutoVoiceTimer))
                NxTimer.Instance.AddTimer(ChatAutoVoiceTimer, 1f, OnAutoVoiceTimer);
        }
        /// <summary>
        /// Runs on each timer tick and does nothing while recording. While a clip plays, voiceTime
        /// drops by tick and game sound returns at zero or below. Otherwise one clip is dequeued,
        /// trying team, then guild, then camp, then world, so queued world clips wait behind team
        /// voice.
        /// </summary>
        void OnAutoVoiceTimer(float curTime, float tick, int intCount, object data)
        {
            if (isRecording) return;
            if (isPlayingVoice)
            {
                voiceTime -= tick;
                if (voiceTime <= 0)
                {
                    isPlayingVoice = false;
                    voiceTime = 0;
                    EnableGameVoice(true);
                }
            }
            else
            {
                if (autoPlayTeamVoice && auto_team_voice_list.Count > 0)
                {
                    string content = auto_team_voice_list[0];
                    auto_team_voice_list.RemoveAt(0);
                    // When the file must be fetched, isPlayingVoice stays false until On11018
                    // plays it, so the next tick may dequeue another clip.
                    Download_Voice_Data(content);
                }
                else if (autoPlayGuildVoice && auto_guild_voice_list.Count > 0)
                {
                    string content = auto_guild_voice_list[0];
                    auto_guild_voice_list.RemoveAt(0);
                    Download_Voice_Data(content);
                }
                else if (autoPlayCampVoice && auto_camp_voice_list.Count > 0)
                {
                    string content = auto_camp_voice_list[0];
                    auto_camp_voice_list.RemoveAt(0);
                    Download_Voice_Data(content);
                }
                else if (autoPlayWorldVoice && auto_world_voice_list.Count > 0)
                {
                    string content = auto_world_voice_list[0];
                    auto_world_voice_list.RemoveAt(0);
                    Download_Voice_Data(content);
                }
            }
        }

    }
}
