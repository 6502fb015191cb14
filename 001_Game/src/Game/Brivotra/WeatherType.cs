/*
 * Weather codes: 0 for none, then 1 to 4 for four weather kinds.
 */
namespace Game.Brivotra
{
    public class WeatherType
    {
        public const int None = 0;
        public const int Rain = 1;
        public const int Snow = 2;
        public const int Leaf = 3;
        public const int Ray = 4;
    }
}
