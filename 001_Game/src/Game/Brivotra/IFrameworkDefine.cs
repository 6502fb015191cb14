/*
 * Declares shared framework callbacks, a few enums, and RequestElement, which pairs a RequestArgs
 * value with the OnDataRequest delegate that takes exactly that argument type.
 */
namespace Game.Brivotra
{
    /// <summary>
    /// 数据转换
    /// </summary>
    public delegate object OnBytesToObject(ByteBuffer buffer);

    /// <summary>
    /// 数据请求
    /// </summary>
    public delegate object OnDataRequest(RequestArgs args);

    /// <summary>
    /// params lets callers pass any number of arguments; with none, args is an empty array, not
    /// null.
    /// </summary>
    public delegate void OnDealOperation(params object[] args);

    public delegate void OnLuaSocketMessage(int cmd, object data);

    public delegate void OnNotifyObserver(string name, object body, string type);

    public delegate void OnPipline(object args);

    public delegate void OnPropertyRecover(object data);

    public delegate void OnSocketMessage(object data);

    //重連服務器狀態
    public enum ReconnetState
    {
        None = 0,
        Game = 1,
        /// <summary>
        /// Login is implicitly 2, one after Game.
        /// </summary>
        Login,
    }

    public struct RequestElement
    {
        public RequestArgs args;
        public OnDataRequest onRequst;
    }

    public enum RequestPt10000State
    {
        LoginRole,
        CreateRole,
        OneKeyCreate,
    }

    /// <summary>
    /// Starts at 1, so default(RoleExterionType) is 0, which names no member.
    /// </summary>
    public enum RoleExterionType
    {
        Mount = 1,
        Pet = 2,
        FaQi = 3,
        MagicTreasure = 4,
        Wing = 5,
        ShenBing = 6,
        XianZi = 7,
        XianNian = 8,
        XianYi = 9,
        XianWu = 10,
    }
    public enum RoleExteriorStatus
    {
        None = 0,
        Rest,
        Show,
    }
}
