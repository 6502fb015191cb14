/*
 * Default base for actions played on a model. OnStart keeps the model in m_gameItem for
 * subclasses, and every other hook does nothing; OnProcess, OnRender and IsActiving all return
 * false.
 */
using UnityEngine;

namespace Game.Brivotra
{
	public class BaseSpriteActive : IActive
	{
        protected GameModelItem m_gameItem;

		public BaseSpriteActive ()
		{
		}
		
		public virtual void OnStart(GameModelItem gameItem){
            m_gameItem = gameItem;
		}
		
		public virtual void OnEnd(){
		}
		
		public virtual bool OnProcess(float curTime,float tick){
			return false;
		}
		
		public virtual bool OnRender(float curTime,float tick){
			return false;
		}
		
		public virtual void OnPause(){
		}
		
		public virtual void OnResume(){
		}
		
		public virtual bool IsActiving(){
			return false;
		}
		
		public virtual void SetSpeed(float speed){
		}
	}
}
