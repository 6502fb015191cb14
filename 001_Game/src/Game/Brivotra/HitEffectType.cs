namespace Game.Brivotra
{
    // Hit kind byte of the appear drivers' Suff/Dead requests; 0 (absent) is the plain knockback.
    public class HitEffectType
    {
        public const int Effect = 1;
    }
}
