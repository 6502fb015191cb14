// PureMVC stand-in: replaces PureMVC's IFacade for this project.
namespace PureMVC.Interfaces
{
    public interface IFacade : INotifier
    {
        void RegisterProxy(IProxy proxy);
        void RegisterMediator(IMediator mediator);
    }
}
