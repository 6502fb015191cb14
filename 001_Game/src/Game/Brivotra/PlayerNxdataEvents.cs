/*
 * Event names for player data; each string equals its constant name.
 */
namespace Game.Brivotra
{
	public class PlayerNxdataEvents
	{
		public const string Task_expChange="Task_expChange";
		public const string Area_Jump = "Area_Jump";
	}
}
