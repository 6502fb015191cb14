/*
 * Names the configuration codes a skill perform is built from. The string constants are compared
 * with a range entry's strType and strRangeType, and with an alarm action's shape text. The
 * integer action codes are matched against an action's strType in PerformFactory.CreateActorPhase,
 * and an unlisted action or range type builds nothing there.
 */
namespace Game.Brivotra
{
    /// 技能分段描述
    public class PerformRangeType
    {
        /// 时间
        public const string TimeType = "time";
        ///子弹型
        public const string BulletType = "bullet";
        ///插桩类型
        public const string Stake = "stake";
    }

    public class PerformRangeFilterType
    {
        /// 圆形
        public const string CircleType = "circle";
        ///方形
        public const string RectType = "rect";
        ///扇形
        public const string CSector = "sector";
    }

    public class PerFormActionType
    {
        ///动作控制
        public const int Anim = 1;

        ///刻意移动
        public const int Hover = 2;

        ///桩控制 
        public const int Stake = 3;

        ///偏移
        public const int Offsize = 4;

        ///跳跃
        public const int Jump = 5;

        ///变身状态管理
        public const int TransFigure = 6;

        ///飞行
        public const int Chase = 7;

        ///飞行镜头推移
        public const int rushCarema = 8;

        ///拍摄镜头
        public const int zoomCarema = 9;

        ///冰冻镜头
        public const int Frozen = 10;

        ///最终飞行
        public const int LastChase = 11;

        ///警报
        public const int Alarm = 12;

        /// 天神召唤
        public const int GodCall = 13;
    }
}
