// PureMVC stand-in: replaces PureMVC's IMediator for this project.
using System.Collections.Generic;

namespace PureMVC.Interfaces
{
    public interface IMediator
    {
        string MediatorName { get; }
        IList<string> ListNotificationInterests();
        void HandleNotification(INotification notification);
        void OnRemove();
    }
}
