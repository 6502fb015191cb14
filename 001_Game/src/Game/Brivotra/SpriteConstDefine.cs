/*
 * Constant action names for sprites; here the name of the jump-block action.
 */
namespace Game.Brivotra
{
    public class SpriteConstDefine
    {
        // AreaJumpMVo.active's default action.
        public const string arialActiveJumpBlock = "jump_block";
    }
}
