/*
 * String values used as notification Type values under the Scene notification name. SceneMediator
 * switches on SCENE_ENTER_REQUEST, GotoScene, SceneStartLoading, SCENE_ENTER_END and
 * SCENE_ENTER_CLEAR. String switches are case-sensitive, so the lowercase values such as
 * "scene_enter_request" must be sent exactly as written.
 */
using PureMVC.Patterns;

namespace Game.Brivotra
{
    public class SceneNotifyDef
    {
        public const string SCENE_ENTER_REQUEST = "scene_enter_request";
        public const string GotoScene = "GotoScene";
        public const string SceneStartLoading = "SceneStartLoading";
        public const string FIRSTSCENE_ENTER_END = "FIRSTSCENE_ENTER_END";             //第一次进入场景
        /// <summary>
        /// SceneMediator handles this value; FIRSTSCENE_ENTER_END is a separate string it does not
        /// switch on.
        /// </summary>
        public const string SCENE_ENTER_END = "SCENE_ENTER_END";                       //以除第一次以外的方式进入场景
        public const string SCENE_ENTER_NORES_FAILED = "SCENE_ENTER_NORES_FAILED";     //无资源进入场景
        public const string SceneFree = "SceneFree";
        public const string SceneActive = "SceneActive";
        public const string SCENE_OUT_END = "SCENE_OUT_END";
        public const string REQUEST_SCENE_NPC_MONSTER_INFO = "REQUEST_SCENE_NPC_MONSTER_INFO";

        public const string ReliveSusec = "ReliveSusec";
        public const string RequestRebornCount = "RequestRebornCount";

        public const string DramaSceneEnterStart = "DramaSceneEnterStart";              //剧情场景进入开始
        public const string DramaSceneNextStart = "DramaSceneNextStart";                //剧情场景下个场景进入开始
        public const string RequestPosBlock = "RequestPosBlock";                      //获得角色的位置格子

        /// <summary>
        /// SceneMediator reads a bool from the first request argument and stores it on the scene
        /// proxy.
        /// </summary>
        public const string SCENE_ENTER_CLEAR = "scene_enter_clear";                   //进入场景前清除之前场景数据
    }
}
