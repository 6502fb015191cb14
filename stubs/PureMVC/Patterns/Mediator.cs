// PureMVC stand-in: replaces PureMVC's Mediator for this project.
using System.Collections.Generic;
using PureMVC.Interfaces;

namespace PureMVC.Patterns
{
    /// <summary>
    /// Unlike PureMVC's Mediator, it has no ViewComponent and no OnRegister.
    /// </summary>
    public class Mediator : Notifier, IMediator
    {
        private string m_mediatorName;

        public Mediator(string mediatorName)
        {
            m_mediatorName = mediatorName;
        }

        public string MediatorName { get { return m_mediatorName; } }

        public virtual IList<string> ListNotificationInterests()
        {
            return new List<string>();
        }

        public virtual void HandleNotification(INotification notification)
        {
        }

        public virtual void OnRemove()
        {
        }
    }
}
