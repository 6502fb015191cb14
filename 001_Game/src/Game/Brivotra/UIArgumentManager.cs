using UnityEngine;

namespace Game.Brivotra
{
    public static class UIArgumentManager
    {
        /// <summary>
        /// Screen pixels per UI unit: the UI is laid out for 1280x720 and fitted whole to the
        /// screen (LayerManager's UIRoot fits both width and height).
        /// </summary>
        public static float UIToScreenScaleSize
        {
            get { return Mathf.Min(Screen.width / 1280f, Screen.height / 720f); }
        }
    }
}
