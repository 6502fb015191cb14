using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// The game's logger, also exposed to Lua as Debugger.
    /// </summary>
    public static class Debugger
    {
        public static void Log(string str)
        {
            Debug.Log(str);
        }

        public static void Log(string format, params object[] args)
        {
            Debug.Log(string.Format(format, args));
        }

        public static void LogError(string str)
        {
            Debug.LogError(str);
        }
    }
}
