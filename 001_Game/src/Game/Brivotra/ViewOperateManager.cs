/*
 * Declares an empty class with no members or behavior.
 */
namespace Game.Brivotra
{
	public class ViewOperateManager
	{
		
	}
}
