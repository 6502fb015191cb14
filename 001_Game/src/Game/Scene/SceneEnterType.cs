namespace Game.Scene
{
    // How HallSceneProxy entered the current scene (SceneManager.enterSceneType); 0 is BaseSceneProxy's unset value.
    public static class SceneEnterType
    {
        public const int ENTER_TYPE_NEW = 1;
        public const int ENTER_TYPE_SWITCH = 2;
    }
}
