/*
 * Create-role UI strategy whose OnInitUI opens only the screen-click widget, without the base
 * hurt-number view.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class CreateRoleSceneUIStrategy : BasicSceneUIStrategy
    {
        public CreateRoleSceneUIStrategy(INxUIDefineStrategy uiDefine)
            : base(uiDefine)
        {
          
        }
        protected override void OnInitUI()
        {
            NxLayout.Instance.OpenWidget(NxUIWidgetNameDef.ScreenClickWidget);
        }
    }
}
