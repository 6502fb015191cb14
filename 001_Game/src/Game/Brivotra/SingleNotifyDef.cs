/*
 * Holds one notification name, a request to leave.
 */
namespace Game.Brivotra
{
    public class SingleNotifyDef
    {
        /// <summary>
        /// 主动请求退出
        /// </summary>
        public const string REQUEST_OUT_SINGLEFB = "REQUEST_OUT_SINGLEFB";
    }
}
