/*
 * A logic tagged with id 2 whose per-frame step does nothing.
 */
namespace Game.Brivotra
{
	public class MapSpritePushLogic : BasicObjLogic
	{
		public MapSpritePushLogic()
		{
			this.intLogicName = 2;
		}

		public override void OnProcess(float curTime, float tick)
		{
		}
	}
}
