// PureMVC stand-in: replaces PureMVC's Notifier for this project.
using PureMVC.Interfaces;

namespace PureMVC.Patterns
{
    public class Notifier : INotifier
    {
        // Named and typed like the class, so subclasses write both Facade.Instance and Facade.RetrieveProxy(...).
        protected Facade Facade
        {
            get { return Facade.Instance; }
        }

        public void SendNotification(string notificationName, object body, string type)
        {
            Facade.Instance.SendNotification(notificationName, body, type);
        }
    }
}
