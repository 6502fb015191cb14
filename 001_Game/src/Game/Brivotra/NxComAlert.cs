/*
 * Opens the common alert view with the message, an optional selection callback and both button
 * labels.
 */
using Game.Brivotra;

namespace Game.Brivotra
{
    public class NxComAlert
    {
        public static void Show(string strContent, SelectCallback call = null, string strOk = "Confirm", string strCancel = "Cancel")
        {
            NxUIOperateManager.Instance.OpenView(ModulesViewDef.ComAlert, strContent, call, strOk, strCancel);
        }
    }
}
