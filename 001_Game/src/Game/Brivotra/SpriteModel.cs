/*
 * Slot keys for a sprite's view models. SpriteViewLogic stores keys below the array length in a
 * fixed array and other keys in a dictionary, one model per slot. The keys are public static
 * fields rather than constants, so assigning one would change lookups everywhere.
 */
namespace Game.Brivotra
{
    public class SpriteModel
    {
        /// <summary>
        /// Sizes the view array that OnEnd rebuilds; keys 0 to 23 fit below it.
        /// </summary>
        public const int intCount = 24;
        public static int SpriteBody = 0;
        public static int SpriteWeaponLeft = 1;
        public static int SpriteWeaponRight = 2;
        public static int SpriteShadow = 3;
        public static int SpriteSelect = 4;
        public static int SpriteTitle = 5;
        public static int SpriteUI = 6;
        public static int SpriteMount = 7;
        public static int SpriteWing = 8;
        public static int SpritePet = 9;
        public static int SpriteMagicPet = 10;
        public static int SpriteConvey = 11;
        public static int SpriteAura = 12;
        public static int SpriteAperture = 13;
        public static int SpriteUpLvEffect = 14;
        public static int SpriteTransFigureEffect = 15;
        public static int SpriteFaqi = 16;
        public static int SpriteBuff = 17;
        public static int SpriteRoleFollow = 18;
        public static int SpriteTail = 19;
        public static int SpriteNewbieAura = 20;
        public static int SpriteShenqi = 21;
        public static int SpriteBornEffect = 22;
        public static int SpriteConveyMount = 23;
    }
}
