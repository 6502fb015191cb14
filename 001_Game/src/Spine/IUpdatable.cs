/*
 * Declares one parameterless Update method for objects that advance themselves.
 */
namespace Spine {
    public interface IUpdatable {
        void Update();
    }
}
