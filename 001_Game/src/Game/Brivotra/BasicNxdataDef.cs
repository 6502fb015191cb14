/*
 * Holds the base node keys that the sprite and scene key classes inherit.
 */
namespace Game.Brivotra
{
	public class BasicNxdataDef
	{
		// 元素Obj
		public const string strSpriteObj="strSpriteObj";
		//顶层节点,用来保存所挂节点的名称
		public const string nxdataParent="nxdataParent";
	}
}
