/*
 * Default anchor at the world origin with no rotation, reporting AnchorMoment.CurFrame. Its
 * attach, process and detach hooks do nothing and OnRender returns true; subclasses override the
 * members they need.
 */
namespace Game.Brivotra
{
	using UnityEngine;

	public class BasicModelAnchor : IModelAnchor
	{
		public BasicModelAnchor()
		{
		}

        public virtual Vector3 position
		{
			get{ return Vector3.zero; }
		}
		
        public virtual Quaternion rotation
		{
            get { return Quaternion.identity; }
		} 
		
		public virtual AnchorMoment frameType 
		{
			get{ return AnchorMoment.CurFrame; }
		} 
		
		public virtual void OnAttach()
		{
		}

        public virtual void OnProcess(float curTime, float tick)
        {
        }

        public virtual bool OnRender(float curTime, float tick)
        {
            return true;
        }

		public virtual void OnDetach()
		{
		}
	}
}
