/*
 * Loads the UI dependency config and the cross-scene resident resource config, and hands their
 * dictionaries to the UI, icon, model, audio and scene managers.
 */
namespace Game.Brivotra
{
    public class LoginProxy : SerializeProxy
	{
        public LoginProxy()
            : base("Login")
        {
            // Matches the two UnSerialize calls in OnLoadConfig; each of those callbacks adds one
            // to intHasLoadedConfigNum.
            intAllConfigCount = 2;
        }

        protected override void OnLoadConfig()
        {
            SerializeProxy.UnSerialize<UIDependConfig>(
                "ui_dep",
                delegate(object seriObj)
                {
                    UIDependConfig vo = seriObj as UIDependConfig;
                    if (vo != null)
                    {
                        UIModelManager.Instance.dicUIResDep = vo.dicUI;
                    }

                    // The count goes up even when the cast yields null, so a config that fails to
                    // deserialize still advances the loaded count.
                    intHasLoadedConfigNum += 1;
                }, "Config/", false);

            SerializeProxy.UnSerialize<LiveAcrossConfig>(
                "data_liveAcross",
                delegate(object seriObj)
                {
                    LiveAcrossConfig vo = seriObj as LiveAcrossConfig;
                    if (vo != null)
                    {
                        SceneManager.Instance.voSceneLiveRes = vo;
                        UIModelManager.Instance.dicUILiveAcross = vo.dicCombinUI;
                        IconModelPool.Instance.dicIconLiveAcross = vo.dicCombinIcon;
                        GameModelPool.Instance.dicLiveAcross = vo.dicCombinModel;
                        GameAudioClip.Instance.dicLiveAcross = vo.dicCombinMusic;
                    }

                    intHasLoadedConfigNum += 1;
                }, "Config/proxy/", false);
        }
    }
}
