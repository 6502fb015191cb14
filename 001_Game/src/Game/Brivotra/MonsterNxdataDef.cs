/*
 * Key strings for a monster's full data, added to the shared sprite keys: identity, config id,
 * level, name, model, attack type, kind, head color, hangup flag, boss kind, collect time,
 * entry-performance flag and group. Many constants are named with an int prefix while their
 * strings begin with bt or st.
 */
namespace Game.Brivotra
{
    public class MonsterNxdataDef : SpriteNxdataDef
    {
        public const string intUID = "intUID";                  // 标识
        public const string intConfigId = "intConfigId";          // 场景NPC/怪物/传送门 表ID
        public const string intLv = "stLv";            //等级
        public const string strName = "strName";
        public const string intResId = "intResId";          // 模型id
        public const string intAttackType = "btAttackType";    // 攻击类型
        public const string intType = "btType";
        public const string intColor = "btColor";             // 头像颜色品阶
        public const string intCanHangup = "btCanHangup";        // 能否挂机[不受自身状态与周边状态影响]
        public const string intBossType = "btBossType";          // boss 类型: 1是野外boss,2、是世界boss
        public const string intCollectTime = "intCollectTime";       // 采集倒计时

        public const string bIsPerformType = "bIsPerformType";            //是否进入方式

        public const string intGroup = "btGroup";		// 怪物 所属 group
    }
}
