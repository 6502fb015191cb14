/*
 * Extension methods that read typed values out of a LuaTable by key or index with direct casts. A
 * wrong type throws InvalidCastException, and a missing entry that comes back as null throws in
 * the numeric getters.
 */
using LuaInterface;

namespace Game.Brivotra
{
    public static class LuaTableExpandTools
    {
        public static LuaTable GetTable(this LuaTable luatb, string key)
        {
            return (LuaTable)luatb[key];
        }
        public static LuaTable GetTable(this LuaTable luatb, int index)
        {
            return (LuaTable)luatb[index];
        }
        public static float GetFloat(this LuaTable luatb, string key)
        {
            // Lua numbers come back as double, so the value is unboxed as double before narrowing.
            // Unboxing straight to float would throw.
            return (float)((double)luatb[key]);
        }
        public static int GetInt(this LuaTable luatb, string key)
        {
            // The cast truncates toward zero, so 3.7 gives 3 and -3.7 gives -3.
            return (int)((double)luatb[key]);
        }
        public static double GetDouble(this LuaTable luatb, string key)
        {
            return (double)luatb[key];
        }
        public static string GetString(this LuaTable luatb, string key)
        {
            return (string)luatb[key];
        }
    }
}
