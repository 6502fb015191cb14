/*
 * Login UI definition that, like the create-role one, registers and opens only Root_normal under
 * the root's tab panel in Init.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class LoginUIDefineStrategy : NxUIDefineStrategy
    {
        public LoginUIDefineStrategy()
        { }

        public override void Init()
        {
            NxLayout.Instance.RegisterWidget("Root_normal", new NxUINormalWidget(), "NxUIRoot", NxUIRootWidget.strTabPanel, 
                    false, false, true, false);
            NxLayout.Instance.OpenWidget("Root_normal");
        }
    }
}
