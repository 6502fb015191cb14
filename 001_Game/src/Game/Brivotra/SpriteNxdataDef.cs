/*
 * Keys shared by each sprite's data node: owner ids, position, heading, altitude, speed, model
 * resource, death state and hp/mp. The player keys extend this set.
 */
namespace Game.Brivotra
{
	public class SpriteNxdataDef:BasicNxdataDef
	{
		//Id组
		public const string strOwnerIds="strOwnerIds";
		//世界坐标
		public const string vec2Position="vec2Position";
		//世界朝向
		public const string vec2Header="vec2Header";
		//世界高度
		public const string fltAltitude="fltAltitude";
		//世界移动速度
		public const string fltPosSpeed="fltPosSpeed";
		//角色模型路径:
		public const string strModelResName="strModelResName";
		//资源node标签
		public const string strModelResTag="strModelResTag";
		//状态
		public const string bDead="bDead";
		/// <summary>
		/// killer, strName and the hp/mp keys keep values equal to their names, unlike many of the
		/// player keys.
		/// </summary>
		public const string killer="killer";
		public const string strName="strName";
		public const string intHp="intHp";
		public const string intHpLimit="intHpLimit";
		public const string intMp="intMp";
		public const string intMpLimit="intMpLimit";

		public const string intViewShowState="intViewShowState";
	}
}
