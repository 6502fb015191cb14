/*
 * Holds the key for a wing's resource name as a static field.
 */
using Game.Brivotra;

namespace Game.Brivotra
{
	public class WingNxDataDef
	{
		public WingNxDataDef()
		{
		}
		public static string strWingRes = "strWingRes";
	}
}
