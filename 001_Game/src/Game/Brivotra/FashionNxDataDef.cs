/*
 * Key strings naming the resources for a character's cloth, left and right weapons, aura and
 * aperture.
 */
namespace Game.Brivotra
{
    public class FashionNxDataDef
    {
        public static string strClothRes = "strClothRes";
        public static string strWeaponLeftRes = "strWeaponLeftRes";
        public static string strWeaponRightRes = "strWeaponRightRes";
        public static string strAuraRes = "strAuraRes";
        public static string strApertureRes = "strApertureRes";
    }
}
