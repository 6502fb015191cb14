/*
 * Holds one shared static flag, bQuitApp, which starts false.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class AppState
    {
        public static bool bQuitApp = false;

    }
}
