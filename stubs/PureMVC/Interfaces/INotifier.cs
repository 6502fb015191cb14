// PureMVC stand-in: replaces PureMVC's INotifier for this project.
namespace PureMVC.Interfaces
{
    public interface INotifier
    {
        void SendNotification(string notificationName, object body, string type);
    }
}
