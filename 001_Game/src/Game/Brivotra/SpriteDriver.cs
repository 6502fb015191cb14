/*
 * Driver that exposes its object as a sprite, or null otherwise.
 */
namespace Game.Brivotra
{
	public class SpriteDriver : BasicDataDriver
	{
		public SpriteDriver(int intKey) : base(intKey)
		{
		}
		
		public NxSpriteObj objSprite
		{
			get
			{
				return this.nxObj as NxSpriteObj;
			}
		}
	}
}
