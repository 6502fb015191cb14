/*
 * Holds compile-time string constants for the scene editor. They cover service endpoints for
 * saving scenes and fetching monster and NPC info on each server, and project-relative asset paths
 * for exported configs, terrain data, the monster table and a log. They also cover
 * Resources-relative prefab paths and tag and element-kind strings. Being const, every value is
 * copied into each caller at compile time. Nothing here chooses a server; selecting one means
 * picking the matching constants by name.
 */
using UnityEngine;
namespace SceneEditor
{
    /// <summary>
    /// Endpoints come in five sets of three: save scene, monster info and NPC info. Four sets are
    /// named after the ExportServerType members Develop, Branch, Stable and IOSSH. The Fanti set is
    /// named SaveSceneFantiHUrl, GetMonInfoFantiHUrl and GetNpcInfoFantiUrl.
    /// </summary>
    public static class SceneEditorConfig
    {
        /// <summary>
        /// 开发服场景上传地址
        /// </summary>
        public const string SaveSceneDevelopUrl = "http://www.scene-dev.example/admin.php?service=SceneService&method=saveScene";

        /// <summary>
        /// 开发服怪物信息
        /// </summary>
        public const string GetMonInfoDevelopUrl = "http://www.scene-dev.example/admin.php?service=SceneService&method=getMonInfo";

        /// <summary>
        /// 开发服npc信息
        /// </summary>
        public const string GetNpcInfoDevelopUrl = "http://www.scene-dev.example/admin.php?service=SceneService&method=getNpcInfo";


        /// <summary>
        /// 分支服场景上传地址
        /// </summary>
        public const string SaveSceneBranchUrl = "http://www.scene-branch.example/admin.php?service=SceneService&method=saveScene";

        /// <summary>
        /// 分支服怪物信息
        /// </summary>
        public const string GetMonInfoBranchUrl = "http://www.scene-branch.example/admin.php?service=SceneService&method=getMonInfo";

        /// <summary>
        /// 分支服npc信息
        /// </summary>
        public const string GetNpcInfoBranchUrl = "http://www.scene-branch.example/admin.php?service=SceneService&method=getNpcInfo";

        /// <summary>
        /// 稳定服场景上传地址
        /// </summary>
        public const string SaveSceneStableUrl = "http://www.scene-stable.example/admin.php?service=SceneService&method=saveScene";

        /// <summary>
        /// 稳定服怪物信息
        /// </summary>
        public const string GetMonInfoStableUrl = "http://www.scene-stable.example/admin.php?service=SceneService&method=getMonInfo";

        /// <summary>
        /// 稳定服npc信息
        /// </summary>
        public const string GetNpcInfoStableUrl = "http://www.scene-stable.example/admin.php?service=SceneService&method=getNpcInfo";

        /// <summary>
        /// 正式服场景上传地址
        /// </summary>
        public const string SaveSceneIOSSHUrl = "http://www.scene-live.example/admin.php?service=SceneService&method=saveScene";

        /// <summary>
        /// 正式服怪物信息
        /// </summary>
        public const string GetMonInfoIOSSHUrl = "http://www.scene-live.example/admin.php?service=SceneService&method=getMonInfo";

        /// <summary>
        /// 正式服npc信息
        /// </summary>
        public const string GetNpcInfoIOSSHUrl = "http://www.scene-live.example/admin.php?service=SceneService&method=getNpcInfo";

        /// <summary>
        /// 翻体服场景上传地址
        /// </summary>
        public const string SaveSceneFantiHUrl = "http://www.scene-ft.example/admin.php?service=SceneService&method=saveScene";

        /// <summary>
        /// 翻体服怪物信息
        /// </summary>
        public const string GetMonInfoFantiHUrl = "http://www.scene-ft.example/admin.php?service=SceneService&method=getMonInfo";

        /// <summary>
        /// 翻体服npc信息
        /// </summary>
        public const string GetNpcInfoFantiUrl = "http://www.scene-ft.example/admin.php?service=SceneService&method=getNpcInfo";
        
        /// <summary>
        /// 导出的场景配置路径
        /// </summary>
        public const string ExportPath = "Assets/Resources/Config/sceneConfig/";

        /// <summary>
        /// 地形信息配置
        /// </summary>
        public const string TerrainHeightConfigPath = "Assets/Resources/Config/sceneData/";
        
        /// <summary>
        /// 怪物配置信息
        /// </summary>
        public const string MonsterConfigPath = "Assets/Resources/Config/proxy/data_base_mon.xml";

        /// <summary>
        /// 角色资源路径
        /// </summary>
        public const string CharacterResourcePath = "Prefabs/Items/Sprite/Charater/";

        /// <summary>
        /// 传送门特效路径
        /// </summary>
        public const string PortalResourcePath = "Prefabs/Items/Effect/Common/SceneEffect10003_loop";

        /// <summary>
        /// 传送门特效路径2
        /// </summary>
        public const string PortalResourcePath2 = "Prefabs/Items/Effect/Common/jump_scene";

        /// <summary>
        /// The same folder as ExportPath with Assets/Resources/ removed:
        /// Assets/Resources/Config/sceneConfig/ becomes Config/sceneConfig/. That is the
        /// Resources-relative form Resources.Load takes, while ExportPath suits file access from
        /// the project root.
        /// </summary>
        public const string ResourcesExportPath = "Config/sceneConfig/";

        /// <summary>
        /// Project-relative like ExportPath; relative paths resolve against the working directory,
        /// which in the Unity editor is the project folder.
        /// </summary>
        public const string FileLogPath = "Assets/GameEditor/SceneEditor/log.txt";

        /// <summary>
        /// 障碍物mapgrid
        /// </summary>
        public const string MapBarrier = "Barrier";

        /// <summary>
        /// 寻路地图
        /// </summary>
        public const string MapPath = "MapPath";

        /// <summary>
        /// //地图圆形区域
        /// </summary>
        public const string MapRegion = "Region";

        /// <summary>
        /// //地图多边形区域
        /// </summary>
        public const string MapPolygonRegion = "PolygonRegion";

        /// <summary>
        /// 环绕路径
        /// </summary>
        public const string MapRoute = "MapRoute";

        /// <summary>
        /// 场景元素拖动标记
        /// </summary>
        public const string DragMonster = "DragMonster";

        /// <summary>
        /// Each drag tag's value equals its identifier, unlike the map keys above, where MapBarrier
        /// is Barrier and MapRegion is Region.
        /// </summary>
        public const string DragNpc = "DragNpc";

        public const string DragMapElement = "DragMapElement";

        public const string DragPortal = "DragPortal";

        public const string DragJump = "DragJump";

        /// <summary>
        /// Element kinds are lower case, and each is the lower-cased name of a MapElementType
        /// member. For example, MapElementType.Line.ToString() lower-cased gives line. The strings
        /// cover seven of its eight members, all but Jump.
        /// </summary>
        public const string MapElementLine = "line";

        /// <summary>
        /// 圆环
        /// </summary>
        public const string MapElementCircle = "circle";

        public const string MapElementRect = "rect";

        /// <summary>
        /// 多边形
        /// </summary>
        public const string MapElementPolygon = "polygon";

        public const string MapElementPath = "path";

        /// <summary>
        /// 场景坐标
        /// </summary>
        public const string MapElementPoint = "point";

        /// <summary>
        /// 方形
        /// </summary>
        public const string MapElementCube = "cube";
    }
}
