namespace Game.Brivotra
{
    /// <summary>
    /// Values that identify the main character's class.
    /// </summary>
    public class RealmConstDef
    {
        //气门主角类型常量表
        public const int kunlun = 1;        //昆仑: 物攻
        public const int penglai = 2;       //蓬莱: 技攻
        public const int xiangong = 3;      //仙宫: 法攻
    }
}
