/*
 * Newbie layer set up like the other layer widgets: a child of rootObj with one normal-key
 * multi-widget panel, ready after Step(0), with gv freed via UIModelManager.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class NxUINewBieWidget : NxBasicWidget
    {
        public static string strNormalPanel = "normalPanel";

        protected override void OnLoad()
        {
            gv = NGUITools.AddChild(rootObj);
            gv.name = "NxUINewBieWidget";
            AddPanel(NxNormalWidgetPanelDef.strNormalPanel, new NxMultiWidgetPannel(this, gv));

            Step(0);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            UIModelManager.Instance.DestroyUIGameObject(gv);
        }
    }
}
