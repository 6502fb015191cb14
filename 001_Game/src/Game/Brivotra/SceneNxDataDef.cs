/*
 * Keys for scene data, built on the inherited base node keys.
 */
namespace Game.Brivotra
{
	public class SceneNxDataDef:BasicNxdataDef
	{
		public SceneNxDataDef()
		{		
		}
		/// <summary>
		/// These are static fields, not constants, so they can be reassigned at run time and can't
		/// be used as switch case labels.
		/// </summary>
		public static string intLastSceneId="intLastSceneId";
		public static string intSceneId="intSceneId";    
		public static string intDungeonId="intDungeonId";
		public static string intLastDungeonId="intLastDungeonId";
		public static string strResId="strResId";
		public static string strMapData="strMapData";
		public static string strSceneName="strSceneName";
		public static string intSceneType="intSceneType";
		public static string intDungeonType="intDungeonType";
		public static string tableMap="tableMap";
		/// <summary>
		/// tableMosterSet is stored under "listMosterSet".
		/// </summary>
		public static string tableMosterSet="listMosterSet";
		public static string intSceneNaviType = "intSceneNaviType";
		public static string fltMapStartPosX = "fltMapStartPosX";
		public static string fltMapStartPosY = "fltMapStartPosY";

	}
}
