/*
 * Holds an integer key and an NxObj reference, offers empty lifecycle hooks to override, and has
 * Request wrap loose arguments in RequestArgs for OnRequest, which returns null unless overridden.
 */
using UnityEngine;

namespace Game.Brivotra
{
	public class AdaptGroup
	{
		public const int Appear = 1;
	}
	public class BasicObjDriver
	{
		public int intKey;
		public NxObj nxObj;
		public BasicObjDriver(int intKey)
		{
			this.intKey = intKey;
		}
		public virtual void OnStart() { }
		public virtual void OnEnd() { }
		public virtual void OnPause() { }
		public virtual void OnResume() { }
		public virtual object Request(int intCmd, params object[] args) { 
			RequestArgs argsRequest = new RequestArgs(args);
			return OnRequest(intCmd, argsRequest);
		}
		public virtual object OnRequest(int intCmd, RequestArgs args) { return null; }
	}
}
