/*
 * Key strings for an NPC's data, added to the shared sprite keys: identity, config id, name,
 * model, function, realm, head and task state.
 */
namespace Game.Brivotra
{
    public class NpcNxdataDef : SpriteNxdataDef
    {
        public const string intUID = "intUID";                  // 标识
        public const string intConfigId = "intConfigId";          // 场景NPC/怪物/传送门 表ID
        public const string strName = "strName";
        public const string intResId = "intResId";          // 模型id
        public const string intFunction = "btFunction";		// NPC的功能  1、NPC   2、任务发布者
        public const string intRealm = "btRealm";
        public const string intHead = "intHead";
        /// <summary>
        /// By the bit layout given, a value of 3 sets both bits: there is a task to submit and a
        /// task to accept.
        /// </summary>
        public const string intTaskState = "intTaskState";		// 任务状态, bit0表示有提交任务，bit1表示有接任务
    }
}
