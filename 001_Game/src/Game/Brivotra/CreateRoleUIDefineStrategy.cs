/*
 * Create-role UI definition whose Init registers and opens only Root_normal under the root's tab
 * panel, leaving out the default widget set that the base Init registers.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class CreateRoleUIDefineStrategy : NxUIDefineStrategy
    {
        public CreateRoleUIDefineStrategy()
        { }

        public override void Init()
        {
            NxLayout.Instance.RegisterWidget("Root_normal", new NxUINormalWidget(), "NxUIRoot", NxUIRootWidget.strTabPanel, 
                false, false, true, false);
            NxLayout.Instance.OpenWidget("Root_normal");
        }
    }
}
