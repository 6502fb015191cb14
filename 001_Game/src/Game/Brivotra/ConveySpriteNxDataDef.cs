/*
 * Adds one data key, for the host sprite object, to the shared sprite keys.
 */
namespace Game.Brivotra
{
    public class ConveySpriteNxDataDef : SpriteNxdataDef
    {
        public const string spriteObjHost = "spriteObjHost";
    }
}
