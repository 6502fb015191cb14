/*
 * Connects scene notifications and map sprite events to global Lua functions. HandleNotification
 * chooses a Lua handler from the notification's Type. OnAddSprite and OnRemoveSprite forward
 * sprites that have a Lua wrapper. Each Lua function is fetched by name on first use and cached.
 * OnRemove disposes those functions and drops the sprite-event subscriptions made in
 * ListNotificationInterests.
 */
using System;
using System.Collections.Generic;

using PureMVC.Interfaces;
using UnityEngine;
using System.Collections;

using LuaInterface;

namespace Game.Brivotra
{
	public class LuaMediator : BaseMediator
	{
		public LuaMediator() : base("LuaMediator") 
		{
		}

		/// <summary>
		/// Each Lua function is fetched lazily on first use and held until OnRemove disposes it.
		/// </summary>
		private LuaFunction m_activeFun;
		private LuaFunction m_enterFun;
		private LuaFunction m_outFun;
		private LuaFunction m_freeFun;

		private LuaFunction m_addSpriteFun;
		private LuaFunction m_removeSpriteFun;


		public override void OnRemove()
		{
			// Disposing releases the C# hold on each Lua function. Nulling the field lets a later
			// call fetch a fresh one.
			if(null != this.m_activeFun)
			{
				this.m_activeFun.Dispose();
				this.m_activeFun = null;
			}
			if(null != this.m_enterFun)
			{
				this.m_enterFun.Dispose();
				this.m_enterFun = null;
			}
			if(null != this.m_outFun)
			{
				this.m_outFun.Dispose();
				this.m_outFun = null;
			}
			if(null != this.m_freeFun)
			{
				this.m_freeFun.Dispose();
				this.m_freeFun = null;
			}
			if(null != this.m_addSpriteFun)
			{
				this.m_addSpriteFun.Dispose();
				this.m_addSpriteFun = null;
			}
			if(null != this.m_removeSpriteFun)
			{
				this.m_removeSpriteFun.Dispose();
				this.m_removeSpriteFun = null;
			}

            // Undoes the subscriptions from ListNotificationInterests, so these two blocks must
            // stay paired.
            SceneManager.Instance.mapObjStatic.onAddSprite -= OnAddSprite;
            SceneManager.Instance.mapObjStatic.onRemoveSprite -= OnRemoveSprite;

		} 

		public override IList<string> ListNotificationInterests()
		{
			List<string> arrNotificationList = new List<string>();
            arrNotificationList.Add("Scene");
            // Subscribing here ties the sprite callbacks to this mediator's lifetime. A second
            // call to this method would subscribe the handlers a second time.
            SceneManager.Instance.mapObjStatic.onAddSprite += OnAddSprite;
            SceneManager.Instance.mapObjStatic.onRemoveSprite += OnRemoveSprite;
			return arrNotificationList;
		}

        //消息
		public override void HandleNotification(INotification notification)
		{
            // The switch uses Type, not Name, to pick the handler. Types not listed are ignored.
            switch(notification.Type)
            {
                case "SceneActive":
                    if(null == this.m_activeFun)
                    {
                        this.m_activeFun = LuaManager.Instance.GetFunction("SceneEventInit");
                    }
                    // The notification body goes to the Lua function unchanged.
                    this.m_activeFun.Call(notification.Body);
                    break;
                case "SCENE_ENTER_END":
                    if(null == this.m_enterFun)
                    {
                        this.m_enterFun = LuaManager.Instance.GetFunction("SceneEventStart");
                    }
                    this.m_enterFun.Call(notification.Body);
                    break;
                case "SCENE_OUT_END":
                    if(null == this.m_outFun)
                    {
                        this.m_outFun = LuaManager.Instance.GetFunction("SceneEventEnd");
                    }
                    this.m_outFun.Call(notification.Body);
                    break;
                case "SceneFree":
                    // Runs the Lua GC through the registered "Lua" proxy before the Lua free
                    // handler is called.
                    AppFacade.Instance.RetrieveProxy<LuaProxy>("Lua").OnLuaGC();
                    if(null == this.m_freeFun)
                    {
                        this.m_freeFun = LuaManager.Instance.GetFunction("SceneEventFree");
                    }
                    this.m_freeFun.Call(notification.Body);
                    break;
            }
		}

        private void OnAddSprite(NxSpriteObj obj)
        {
            if (null == this.m_addSpriteFun)
            {
                this.m_addSpriteFun = LuaManager.Instance.GetFunction("SceneEventAddSprite");
            }
            // Only sprites that have a Lua wrapper reach Lua. For other sprites the fetched
            // function is cached but not called.
            LuaSpriteObj luaObj = SceneManager.Instance.luaMapObj.GetLuaSpriteObj(obj);
            if (null != luaObj)
            {
                this.m_addSpriteFun.Call(luaObj);
            }
        }

        private void OnRemoveSprite(NxSpriteObj obj)
        {
            if (null == this.m_removeSpriteFun)
            {
                this.m_removeSpriteFun = LuaManager.Instance.GetFunction("SceneEventRemoveSprite");
            }
            LuaSpriteObj luaObj = SceneManager.Instance.luaMapObj.GetLuaSpriteObj(obj);
            if (null != luaObj)
            {
                this.m_removeSpriteFun.Call(luaObj);
            }
        }
	}
}
