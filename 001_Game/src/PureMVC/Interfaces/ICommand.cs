namespace PureMVC.Interfaces
{
		/// <summary> 
		/// The interface definition for a PureMVC Command.
		/// <p>
		/// Command  objects are stateless. The <f>Controller</f> create a new instance each time it is invoked to execute the command.
		/// </p>
		/// </summary>
		public interface ICommand
		{
				/// <summary>Fulfill the use-case initiated by the given <see cref="INotification"/>.
				/// </summary>
				/// <param name="notification">An <see cref="INotification"/>can be delegated to a command in the Controller.</param>
				void Execute(INotification notification);
		}
}
