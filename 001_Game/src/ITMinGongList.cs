/// <summary>
/// Holds static read-only boolean switches, each set to false and named with a _DEBUG suffix, so
/// any code reading them sees a fixed value.
/// </summary>
static public class ITMinGongList
{
    static public readonly bool SOCKET_DEBUG = false;
    static public readonly bool XIAOCHANG_DEBUG = false;
    static public readonly bool ATREE_DEBUG = false;
    static public readonly bool DASHEN_DEBUG = false;
    static public readonly bool YDAMING_DEBUG = false;
    static public readonly bool JUNSONG_DEBUG = false;
    static public readonly bool CHUIZI_DEBUG = false;
    static public readonly bool HUANGCHA_DEBUG = false;
    static public readonly bool XHG_DEBUG = false;
}
