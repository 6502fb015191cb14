// PureMVC stand-in: replaces PureMVC's INotification for this project.
namespace PureMVC.Interfaces
{
    public interface INotification
    {
        string Name { get; }
        object Body { get; }
        string Type { get; }
    }
}
