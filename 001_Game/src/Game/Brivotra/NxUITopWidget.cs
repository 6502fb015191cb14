/*
 * Builds the top layer as a named child of rootObj with one multi-widget panel, and finishes
 * loading at once with Step(0). gv is shown or hidden before the base open and close hooks run,
 * and is destroyed through UIModelManager.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class NxUITopWidget : NxBasicWidget
    {
        public static string strNormalPanel = "normalPanel";

        protected override void OnLoad()
        {
            gv = NGUITools.AddChild(rootObj);
            gv.name = "NxUITopWidget";
            AddPanel(strNormalPanel, new NxMultiWidgetPannel(this, gv));
            
            Step(0);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            UIModelManager.Instance.DestroyUIGameObject(gv);
        }

        protected override void OnOpen()
        {
            gv.SetActive(true);
            base.OnOpen();
        }

        protected override void OnClose()
        {
            gv.SetActive(false);
            base.OnClose();
        }
    }
}
