/*
 * Notification names for the loading screen; the value of SEND_LOADING_PROCESS differs from its
 * constant name, and listeners match on the value.
 */
namespace Game.Brivotra
{
    public class LoadingNotifyDef
    {
        //loading界面加载完成
        public const string LOADINGVIEW_LOADED = "LOADINGVIEW_LOADED";
        //Lua发送进度值
        public const string SEND_LOADING_PROCESS = "LOADING_PROCESS";
        //loading界面关闭事件
        public const string LOADINGVIEW_CLOSEEVENT = "LOADINGVIEW_CLOSEEVENT";
    }
}
