/*
 * Integer codes for skill kinds and skill action kinds. SkillActionType.Passivity is the action
 * kind that the ready and hang-up filters drop. The codes are plain constants, so stored values
 * must match them exactly.
 */
namespace Game.Brivotra
{
    public class SkillType
    {
        ///普通技能
        public const int NormalSkill = 0;

        ///共有技能
        public const int GeneralSkill = 1;

        ///特殊技能
        public const int SpecialSkill = 2;

        ///跳跃技能
        public const int JumpSkill = 3;

        ///加速靠近
        public const int SpeedClose = 4;

        ///规避
        public const int Avoid = 5;
    }

    public class SkillActionType
    {
        ///主动释放技能
        public const int Initiative = 1;

        ///被动技能
        public const int Passivity = 2;

        ///辅助技能
        public const int Assist = 3;

        ///神器技能
        public const int Artifact = 4;

        ///根据Hp数值变化
        public const int HpRelative = 5;
    }
}
