/*
 * Loads cheat entries from "data_cheatConfig" and groups them five at a time into a static list
 * that the cheat view reads. Typed commands are sent to the server as message 11001.
 */
using System;
using System.Collections.Generic;
using PureMVC.Interfaces;
using LitJson;

namespace Game.Brivotra
{
    public class CheatProxy : SerializeProxy
    {
        public delegate void cheatHandler(object value);

        public static List<string> sendNetLogData = new List<string>();
        public static List<string> reNetLogData = new List<string>();

        public static List<List<CheatConfigVo>> listCheatConfig = new List<List<CheatConfigVo>>();

        public CheatProxy()
            : base("CHEAT")
        {
            // One config is expected. The load callback raises the loaded count even when the data
            // is null, so that config counts as loaded either way.
            intAllConfigCount = 1;
        }

        protected override void OnLoadConfig()
        {
            UnSerialize<CheatConfigDic>("data_cheatConfig", delegate(System.Object seriObj)
            {
                CheatConfigDic tmpData = seriObj as CheatConfigDic;
                if(tmpData != null)
                {
                    List<CheatConfigVo> listCheatTemp = null;
                    for (int i = 0; i < tmpData.listCheatVo.Count; i++)
                    {
                        // A new group starts at every fifth entry, so 12 entries give groups of 5,
                        // 5 and 2. Groups are appended to the static list, which is not cleared
                        // here.
                        if (0 == i % 5)
                        {
                            listCheatTemp = new List<CheatConfigVo>();
                            CheatProxy.listCheatConfig.Add(listCheatTemp);
                        }
                        listCheatTemp.Add(tmpData.listCheatVo[i]);
                    }
                }
                ++intHasLoadedConfigNum;
            }, "Config/proxy/", false);
        }

        public void SendMiji(string content)
        {
            PtC11001 pt = new PtC11001();
            pt.content = content;
            SendMessage(11001, pt);
        }
    }
} 
