/*
 * Layer widget built as a named child of rootObj with one multi-widget panel. It loads at once
 * through Step(0), and gv is destroyed through UIModelManager after base cleanup.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class NxUILiveAllwayWidget : NxBasicWidget
    {
        public static string strNormalTop = "normalPanel";

        protected override void OnLoad()
        {
            gv = NGUITools.AddChild(rootObj);
            gv.name = "NxUILiveAllwayWidget";
            AddPanel(NxUILiveAllwayWidget.strNormalTop, new NxMultiWidgetPannel(this, gv));

            Step(0);
        }
        
        protected override void OnDestroy()
        {
            base.OnDestroy();
            UIModelManager.Instance.DestroyUIGameObject(gv);
        }
    }
}
