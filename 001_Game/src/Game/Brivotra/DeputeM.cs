/*
 * Shared depute data: the target, a pending-trigger flag and the chosen pattern.
 */
namespace Game.Brivotra
{
    public class DeputeM
    {
        public NxSpriteObj objDepute;
        public bool bTrriger;
        public BaseSpriteDepute deputePattern;
    }
}
