/*
 * Connects two notification names to the debug widget and the cheat proxy. A "MainMenu"
 * notification of type "OPEN_MIJIVIEW" opens the widget. A "Cheat" notification of type "close"
 * closes it, and one of type "SEND_MIJI" passes its string body to the proxy registered as
 * "CHEAT". Other types under either name are ignored.
 */
using System;
using System.Collections.Generic;
using PureMVC.Interfaces;
using Game.Brivotra;

public class CheatMediator : BaseMediator
{
    public CheatMediator()
        : base("CheatMediator")
    { }

    public override IList<string> ListNotificationInterests()
    {
        List<string> listNotificationInterests = new List<string>();
        listNotificationInterests.Add("MainMenu");
        listNotificationInterests.Add("Cheat");
        return listNotificationInterests;
    }

    public override void HandleNotification(INotification notification)
    {
        if ("Cheat" == notification.Name)
        {
            if (notification.Type == "close")
            {
                NxLayout.Instance.CloseWidget(NxUIWidgetNameDef.DebugWidget);
            }
            else if (notification.Type == "SEND_MIJI")
            {
                // The name matches the one CheatProxy passes to its base constructor. The body
                // must be a string or the cast throws.
                CheatProxy proxy = Facade.RetrieveProxy("CHEAT") as CheatProxy;
                proxy.SendMiji((string)notification.Body);
            }
        }
        else if ("MainMenu" == notification.Name)
        {
            if("OPEN_MIJIVIEW" == notification.Type)
            {
                NxLayout.Instance.OpenWidget(NxUIWidgetNameDef.DebugWidget);
            }
        }
    }
}
