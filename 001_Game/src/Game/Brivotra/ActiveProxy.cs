/*
 * Loads the "data_base_active" config from Config/proxy/ and gives its action and animator tables
 * to the ActiveManager singleton, replacing any tables it held before.
 */
namespace Game.Brivotra
{
    /// <summary>
    /// 表现代理
    /// </summary>
    public class ActiveProxy : SerializeProxy
    {
        public ActiveProxy():base("Active")
        {
            // OnLoadConfig makes one load request, so one finished load completes this proxy.
            intAllConfigCount = 1;
        }

        protected override void OnLoadConfig()
        {
            SerializeProxy.UnSerialize<ActiveConfigVo>("data_base_active", (object seriObj) => 
            {
                ActiveConfigVo activeConfigVo = seriObj as ActiveConfigVo;
                if (activeConfigVo != null)
                {
                    ActiveManager.Instance.activeInfoDic = activeConfigVo.activeConfigDic;
                    ActiveManager.Instance.animatorInfoDic = activeConfigVo.animatorConfigDic;
                }

                // Raised even when the loaded object is not an ActiveConfigVo, so a load of the
                // wrong type still counts as done.
                intHasLoadedConfigNum++;
            }, "Config/proxy/", false);
        }
    }
}
