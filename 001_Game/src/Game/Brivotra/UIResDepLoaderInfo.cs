/*
 * Plain data holders: UIResDepInfo carries four strings describing one prefab's resource
 * dependency, and UIDepResType numbers the dependency kinds from label fonts through textures.
 */
namespace Game.Brivotra
{
    /// <summary>
    /// UI资源依赖信息对象
    /// </summary>
    public class UIResDepInfo
    {
        // prefab对象名
        public string prefab;

        // 对象路径
        public string path;

        // 对象类型
        public string type;

        // 依赖对象
        public string dep;    

        public UIResDepInfo()
        { }
    }

    public class UIDepResType
    {       
        public const int LabelFont = 0;
        public const int LabelBmFont = 1;
        public const int PopListFont = 2;
        public const int PopListBmFont = 3;
        public const int SpriteAtlas = 4;
        public const int PopListAtlas = 5;        
        public const int TTexture = 6;        
    }
}
