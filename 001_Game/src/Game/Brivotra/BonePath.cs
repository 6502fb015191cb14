/*
 * Collects bone transform names as static strings, which can serve as names matched against
 * Transform.name in bone lookups.
 */
namespace Game.Brivotra
{
	public class BonePath
	{
		public static string HeadAnchor = "mingzi";
		public static string CenterAnchor = "FX001";
		public static string WeaponLeftAnchor = "bone_weapon_l";
		public static string WeaponRightAnchor = "bone_weapon_r";
		public static string WingAnchor = "bone_wing";
		public static string RideAnchor = "bone_ride";
	}
}
