/*
 * Holds one scene load type constant, LoadNone, valued 1.
 */
namespace Game.Brivotra
{
    public class SceneLoadType
    {
        public const int LoadNone = 1;
    }
}
