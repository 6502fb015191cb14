/*
 * Kinds of navigation request: none, a map point, a block, or a sprite found by id.
 */
namespace Game.Brivotra
{
    public class SceneNaviMVoType
    {
        public const int NaviNone = 0;          //不需要导航
        public const int NaviPos = 1;           //目标位置
        public const int NaviBlock = 2;          //目标屏障
        public const int NaviSprite = 3;         //根据精灵id导航
    }
}
