/*
 * Registers as the "RoleInfo" proxy and loads two config tables, sprite camera and model, from
 * "Config/proxy/". Each callback passes the decoded dictionary to its consumer when decoding gives
 * the expected type, then counts the config as loaded either way. As a result,
 * intHasLoadedConfigNum reaches intAllConfigCount even if a table fails to decode.
 */
using ProtoBuf;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;

namespace Game.Brivotra
{
    public class RoleInfoProxy : SerializeProxy
    {
        public RoleInfoProxy() : base("RoleInfo")
        {
            // Must equal the number of UnSerialize calls in OnLoadConfig, because each callback
            // increments intHasLoadedConfigNum once.
            intAllConfigCount = 2;
        }

        protected override void OnLoadConfig()
        {
            UnSerialize<SpriteCameraConfig>("data_spriteCamera", (seriObj) =>
            {
                SpriteCameraConfig spriteCameraConfig = seriObj as SpriteCameraConfig;
                if (spriteCameraConfig != null)
                {
                    NxUIFigureBasicModel.dicSpriteCameraInfo = spriteCameraConfig.dic;
                }
                ++intHasLoadedConfigNum;
            }, "Config/proxy/", false);
            UnSerialize<ModelConfigVo>("data_model", (seriObj) =>
            {
                ModelConfigVo modelConfig = seriObj as ModelConfigVo;
                if (modelConfig != null)
                {
                    GameModelPool.Instance.InitPathByConfig(modelConfig.dic);
                }
                ++intHasLoadedConfigNum;
            }, "Config/proxy/", false);
        }
    }
}
