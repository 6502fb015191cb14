using PureMVC.Patterns;

namespace Game.Brivotra
{
    /// <summary>
    /// Base of the game's mediators; interests, handling and removal are overridden per mediator.
    /// </summary>
    public class BaseMediator : Mediator
    {
        public BaseMediator(string mediatorName)
            : base(mediatorName)
        {
        }
    }
}
