/*
 * Slot keys for NxObj's driver array, used by Request, AddDriver, RemoveDriver and driver(). The
 * values cover 0 to 10, and intCount (11) equals the array length.
 */
namespace Game.Brivotra
{
    public class DriverGroup
    {
        public const int Appear = 8;
        public const int Bounds = 10;
        public const int Exit = 2;
        public const int Group = 5;
        public const int intCount = 11;
        public const int MixNavi = 7;
        public const int Move = 0;
        public const int PlayerTarget = 3;
        public const int Robot = 4;
        public const int SkillArm = 1;
        public const int View = 9;
        public const int YNavi = 6;
    }
}
