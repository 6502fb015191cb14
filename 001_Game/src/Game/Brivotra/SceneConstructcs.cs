/*
 * Attaches per-scene behaviour to a scene object from its config data. The scene type read from
 * the config picks a custom strategy and a UI strategy. Both are wrapped in a SceneCustomLogic,
 * and a CameraZoomLogic is added alongside it.
 */
namespace Game.Brivotra
{
    public class SceneConstructcs: INxObjConstruct
    {
        public void OnNxObjInit(NxObj obj, NxData configVo = null)
        {
            NxSceneObj scObj = (NxSceneObj)obj;
            // The method returns without adding logic when the object is null or when no config
            // data is passed.
            if (scObj == null )
                return;
            if (configVo == null)
                return;
            BasicCustomStrategy customLogic = null;
            BasicSceneUIStrategy sceneUILogic = null;
            // A missing scene type reads as 0, which matches no case. It therefore falls into the
            // default branch and gets OtherCustomStrategy with the basic UI strategy.
            int intSceneType = configVo.Get<int>(SceneNxDataDef.intSceneType, 0);
            switch (intSceneType)
            {
                case SceneType.LoginScene:
                    customLogic = new OtherCustomStrategy();
                    sceneUILogic = new LoginSceneUIStrategy(new LoginUIDefineStrategy());
                    break;
                case SceneType.CreateRole:
                    customLogic = new OtherCustomStrategy();
                    sceneUILogic = new CreateRoleSceneUIStrategy(new CreateRoleUIDefineStrategy());
                    break;
                default:
                    // OUTSIDE is handled inside default but behaves like a case of its own. All
                    // other unlisted types share the basic UI strategy, built with the outside UI
                    // definitions.
                    if (intSceneType == SceneType.OUTSIDE)
                    {
                        customLogic = new OutSideCustomStrategy();
                        sceneUILogic = new OutSideSceneUIStrategy(new OutSideUIDefineStrategy());
                    }
                    else
                    {
                        customLogic = new OtherCustomStrategy();
                        sceneUILogic = new BasicSceneUIStrategy(new OutSideUIDefineStrategy());
                    }
                    break;
            }
            // The scene id comes from the manager's current scene data. That data must already
            // hold the new scene's id when this runs. Both logics are added with 0 as the second
            // argument.
            scObj.AddObjLogic(new SceneCustomLogic(customLogic, sceneUILogic, scObj, SceneManager.Instance.intSceneId), 0);
            scObj.AddObjLogic(new CameraZoomLogic(), 0);
        }
    }
}
