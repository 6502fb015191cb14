/*
 * Builds the drama layer as a child object of rootObj that holds one multi-widget panel under the
 * shared normal key. Step(0) finishes loading at once, and OnDestroy hands gv to UIModelManager.
 */
using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// 剧情界面暂时重剧情走独立层级
    /// </summary>
    public class NxUIDramaWidget : NxBasicWidget
    {
        public static string strNormalPanel = "normalPanel";

        protected override void OnLoad()
        {
            gv = NGUITools.AddChild(rootObj);
            gv.name = "NxUIDramaWidget";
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
