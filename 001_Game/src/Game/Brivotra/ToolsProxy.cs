/*
 * Registers the "Tools" proxy, which exposes the keyword filter through named requests and fills
 * it from a config table. The constructor maps "ReplaceStr", "QueryStr" and "QueryStrLength" to
 * the KeyWordTools singleton, and OnLoadConfig reads "data_chat_key_word" and inserts each word
 * into that same singleton, so lookups only see words once this load has run.
 */
using System;
using UnityEngine;

namespace Game.Brivotra
{
    public class ToolsProxy : SerializeProxy
    {
        public ToolsProxy() : base("Tools")
        {
            // One config is expected, matching the single increment in the OnLoadConfig callback.
            intAllConfigCount = 1;
            RegRequest("ReplaceStr", (RequestArgs args) => { return KeyWordTools.Instance.Replace(args.GetArg<string>(0)); });
            RegRequest("QueryStr", (RequestArgs args) => { return KeyWordTools.Instance.Query(args.GetArg<string>(0)); });
            RegRequest("QueryStrLength", (RequestArgs args) => { return KeyWordTools.Instance.QueryLength(args.GetArg<string>(0)); });
        }

        protected override void OnLoadConfig()
        {
            SerializeProxy.UnSerialize<ChatKeyWordConfigVo>("data_chat_key_word", (seriObj) =>
            {
                ChatKeyWordConfigVo conf = seriObj as ChatKeyWordConfigVo;
                if (null != conf)
                {
                    foreach (ChatKeyWordInfoConfigVo kwvo in conf.dic.Values)
                    {
                        // Each configured word must be non-empty, since KeyWordTree.Insert reads
                        // its first character.
                        KeyWordTools.Instance.Insert(kwvo.word);
                    }
                }
                // Counted as loaded even when the config is null, so a missing table leaves the
                // filter empty rather than stalling the count.
                intHasLoadedConfigNum += 1;
            },"Config/proxy/", false);
        }
    }
}
