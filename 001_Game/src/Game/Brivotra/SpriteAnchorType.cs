/*
 * Integer ids 1 through 9 naming the anchor kinds used for sprite attachments; each value is
 * distinct and none is 0.
 */
namespace Game.Brivotra
{
    public class SpriteAnchorType
    {
        public const int SpriteCenter = 1;
        public const int FrameBottom = 2;
        public const int BoneAnchor = 3;
        public const int Pet = 4;
        public const int MagicPet = 5;
        public const int Convey = 6;
        public const int CountDownBottom = 7;
        public const int Buff = 8;
        public const int NewbieGuide = 9;//新手引导手指锚点
    }
}
