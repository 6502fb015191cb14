/*
 * Key strings for a transfer exit's data, added to the shared sprite keys: its scene, exit type,
 * uid and linked uid, flag, block, start and end points, height, effect and gravity.
 */
namespace Game.Brivotra
{
    public class ExitNxdataDef : SpriteNxdataDef
    {
        public const string intSceneId = "intSceneId";
        public const string intExitType = "intExitType";            // 传送门类型，传场景 或 传屏障
        public const string strName = "strName";
        public const string intUID = "intUID";                      // 传送门标识
        public const string intToUID = "intToUID";                  // 传送门标识
        public const string intFlag = "intFlag";
        public const string intBlock = "intBlock";
        /// <summary>
        /// The vec2 names hold strings that begin with str, both here and for the end point below.
        /// </summary>
        public const string vec2StartPos = "strStartPos";
        public const string vec2EndPos = "strEndPos";
        public const string fltHeight = "fltHeight";
        public const string strActive = "strActive";                //特效
        public const string fltGravity = "fltGravity";
    }
}
