/*
 * Values that SpriteViewLogic writes into intViewShowState on the owner's data.
 */
namespace Game.Brivotra
{
    public class SpriteViewShowState
    {
        public const int None = 0;
        public const int ShowAll = 1;
        public const int ShowHalf = 2;
    }
}
