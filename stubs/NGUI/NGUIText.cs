// NGUI replacement: NGUIText, NGUI's text helper; the project only registers it for Lua.
public static class NGUIText
{
}
