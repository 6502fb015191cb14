/*
 * Adds equipment list keys on top of all player and sprite keys.
 */
namespace Game.Brivotra
{
	public class StatusNxDataDef:PlayerNxDataDef
	{
		public const string listEquip="listEquip";
		public const string intlistEquipItemLocation="intlistEquipItemLocation";
		public const string intlistEquipItemId="intlistEquipItemId";
	}
}
