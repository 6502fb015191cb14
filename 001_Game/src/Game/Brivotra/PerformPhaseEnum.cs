namespace Game.Brivotra
{
    // Skill phases count from 1 (PerformFactory reads listPhaseSkill[intPhaseId - 1]).
    public class PerformPhaseEnum
    {
        public const int Attack = 1;
    }
}
