/*
 * Holds one string constant whose value is the same as its name.
 */
namespace Game.Brivotra
{
    public class SkillArmDef
    {
        public const string SkillArmInit = "SkillArmInit";
    }
}
