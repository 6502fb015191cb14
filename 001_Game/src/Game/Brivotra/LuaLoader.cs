using System.Collections.Generic;
using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// Keeps the Lua scripts of the "Lua/Lua" bundle by asset name; the Lua state reads them from here.
    /// </summary>
    public static class LuaLoader
    {
        private static Dictionary<string, byte[]> m_dicScript = new Dictionary<string, byte[]>();

        public static void InsertLuaScript(string name, Object asset)
        {
            TextAsset text = asset as TextAsset;
            if (text != null)
            {
                m_dicScript[name] = text.bytes;
            }
        }

        /// <summary>
        /// A module name such as "UI.Bag" is looked up by its last part, as bundle assets are named
        /// after their file; null when there is no such script.
        /// </summary>
        public static byte[] ReadFile(string name)
        {
            string key = name.Substring(name.LastIndexOfAny(new char[] { '.', '/' }) + 1);
            byte[] bytes;
            if (m_dicScript.TryGetValue(name, out bytes) || m_dicScript.TryGetValue(key, out bytes) || m_dicScript.TryGetValue(key + ".lua", out bytes))
            {
                return bytes;
            }
            return null;
        }
    }
}
