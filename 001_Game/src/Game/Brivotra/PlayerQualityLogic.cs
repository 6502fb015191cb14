/*
 * Culls and downgrades other sprites around the player to match graphics settings. Three settings
 * are watched through RegisterData and routed by context string in OnReplaceData: hide other
 * players, hide same-camp players, and image quality. An image-quality change resets the per-kind
 * display limits unless bCustom is set. Each OnProcess pauses and hides sprites out of range,
 * sorts the visible players, NPCs and monsters by distance, and shows the nearest up to each limit
 * in full and the rest at half. A per-UID flag map remembers the last view level, so view calls
 * are made only when it changes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PureMVC.Patterns;

namespace Game.Brivotra
{
	public class PlayerQualityLogic: BasicSpriteLogic
	{
		enum QualityView:int
		{
			None = 0,
			Hide,
			Half,
			Full,
		}

		//是否自定义
		private bool                                     m_custom     = false;

		private bool                                     m_bMaskOther = false;
		private bool                                     m_bMaskFriend= false;
		/// <summary>
		/// Stores the last view level applied per sprite UID; an entry is added as None the first
		/// time a sprite is seen.
		/// </summary>
		private Dictionary<int,QualityView>              m_ViewFlag = new Dictionary<int, QualityView> ();
		/// <summary>
		/// The limits stay at 2 until SetQualityDefaultCullNum runs or a setter replaces them.
		/// </summary>
		private int                                      m_limitPlayer= 2;
		private int                                      m_limitMonster = 2;
		private int                                      m_limitNpc   = 2;

		public PlayerQualityLogic ()
		{
			intLogicName = LogicGroup.Quality;
		}

		public override void OnStart ()
		{
			SettingProxy proxy = Facade.Instance.RetrieveProxy("Setting") as SettingProxy;
			RegisterData(proxy.data,SettingNxDataDef.OtherPlayer ,"FilterOtherPlayer",null,true,false);
			RegisterData(proxy.data,SettingNxDataDef.FriendlyPlayer ,"FilterFriendPlayer",null,true,false);
			RegisterData(proxy.data,SettingNxDataDef.ImageQuality,"SetQuality",null,true,false);
		}

		public override void OnEnd ()
		{
			SettingProxy proxy = Facade.Instance.RetrieveProxy("Setting") as SettingProxy;
			UnRegisterData(proxy.data,SettingNxDataDef.OtherPlayer);
			UnRegisterData(proxy.data,SettingNxDataDef.FriendlyPlayer);
			UnRegisterData(proxy.data,SettingNxDataDef.ImageQuality);
		}

		public override void OnProcess (float curTime, float tick)
		{
			UpdateSprite();
		}

		public override void OnRender (float curTime, float tick){}

		public override void OnReplaceData(
			NxData   data,
			string   strKey,
			object   fromValue,
			object   toValue,
			string   strContext,
			object	 args
		)
		{
			if("FilterOtherPlayer" == strContext)
			{
                // Any value that is not a bool turns the filter off.
                m_bMaskOther = toValue is bool && (bool)toValue;
			}
            
            if("FilterFriendPlayer" == strContext)
			{
                m_bMaskFriend = toValue is bool && (bool)toValue;
			}

			// While bCustom is true, quality changes leave manually set limits untouched.
			if("SetQuality" == strContext && !bCustom)
			{
                SetQualityDefaultCullNum();
			}
		}

		public void SetQualityDefaultCullNum()
		{
			int quality = QualitySetting.Instance.imageQuality;
            
			if(0 == quality)
			{
				m_limitPlayer = 10;
				m_limitMonster = 20;
				m_limitNpc = 30;
				return;
			}
			if(1 == quality)
			{
				m_limitPlayer = 15;
				m_limitMonster = 35;
				m_limitNpc = 30;
				return;
			}
			if(2 == quality)
			{
				m_limitPlayer = 20;
				m_limitMonster = 60;
				m_limitNpc = 30;
				return;
			}

			// Any quality outside 0 to 2 uses the same limits as level 1.
			m_limitPlayer = 15;
			m_limitMonster =35;
			m_limitNpc = 30;
		}

		// 隐藏人物视野外的玩家
		private void UpdateSprite()
		{
			// The owner's own model is forced back to full view every frame.
			if  ( (false == objSprite.logic<SpriteViewLogic>(LogicGroup.View).IsShow()) ||
				  (true  == objSprite.logic<SpriteViewLogic>(LogicGroup.View).IsHalf()) )
			{
				objSprite.logic<SpriteViewLogic>(LogicGroup.View).ShowModel();
			}

			// All map sprites are rescanned every frame, and the three lists are rebuilt from
			// scratch.
			List<NxSpriteObj> listSprite = objSprite.mapObj.GetSpiritObj();

			List<NxSpriteObj> listPlayer = new List<NxSpriteObj>();
			List<NxSpriteObj> listNpc = new List<NxSpriteObj>();
			List<NxSpriteObj> listMonster = new List<NxSpriteObj>();

			NxSpriteObj objOther = null;

			// 去除掉不在视野的
			for (int i = 0; i < listSprite.Count; ++i )
			{
				objOther = listSprite[i];

				//剔除自己
				if(objOther == objSprite)
				{
					continue;
				}

				//剔除宠物
				if(objOther.strGroupTag == 10)
				{
					continue;
				}

				// Out of range means a surface difference above 2, both sprites on surface 0 with
				// altitudes more than 4 apart, or a planar distance above 10. For example, two
				// sprites 12 apart on the same surface are hidden and paused.
				if(2 < Mathf.Abs(objSprite.sufface - objOther.sufface) 
					|| ( 0 == objSprite.sufface && 0 == objOther.sufface 
						&& Mathf.Abs(objSprite.altitude - objOther.altitude) > 4)
					|| (objSprite.position - objOther.position).magnitude > 10) //10米外视为看不到
				{
					objOther.Pause();

					HideSpriteView(objOther);
				}
				else
				{
					objOther.Resume();
					// Tag 2 is sorted as a player and tag 5 as an NPC; every other tag, apart from
					// the skipped tag 10, counts as a monster.
					if (2 == objOther.strGroupTag)
					{
						listPlayer.Add(objOther);
					}
					else if(5 == objOther.strGroupTag)
					{
						listNpc.Add(objOther);
					}
					else
                    {
                        listMonster.Add(objOther);
                    }
				}
			}

            if (m_bMaskOther || m_bMaskFriend)
			{
                // Walks backwards so RemoveAt does not shift entries that have not been visited
                // yet.
                for (int i = listPlayer.Count - 1; i >= 0; i--)
                {
                    objOther = listPlayer[i];

                    if (m_bMaskOther)
                    {
                        HideSpriteView(objOther);
                        listPlayer.RemoveAt(i);
                    }
                    else if (m_bMaskFriend && objSprite.strGroupCamp == objOther.strGroupCamp)
                    {
                        HideSpriteView(objOther);
                        listPlayer.RemoveAt(i);
                    }
                }
            }

			//开始玩家限制显示
			if(listPlayer.Count > 0)
			{
				// Sorting nearest first means the limit keeps the closest sprites in full view.
				// With a limit of 15 and 18 players in range, the 3 farthest are shown at half.
				listPlayer.Sort(new SortCloseSprite(objSprite));

				for (int i = 0; i < listPlayer.Count; ++i)
				{
					if(i < m_limitPlayer)
					{
						ShowFullView(listPlayer[i]);
					}
					else
					{
						ShowHalfView(listPlayer[i]);
					}
				}
			}

			//开始NPC限制显示
			if(listNpc.Count > 0)
			{
				listNpc.Sort(new SortCloseSprite(objSprite));
				for (int i = 0; i < listNpc.Count; ++i)
				{
					if(i < m_limitNpc)
					{
						ShowFullView(listNpc[i]);
					}
					else
					{
						ShowHalfView(listNpc[i]);
					}
				}
			}

			//开始怪物限制显示
			if(listMonster.Count > 0)
			{
				listMonster.Sort(new SortCloseSprite(objSprite));
				for (int i = 0; i < listMonster.Count; ++i)
				{
					if(i < m_limitMonster)
					{
						ShowFullView(listMonster[i]);
					}
					else
					{
						ShowHalfView(listMonster[i]);
					}
				}
			}
		}

		/// <summary>
		/// The parameter objSprite is the other sprite, and it hides the owner field of the same
		/// name.
		/// </summary>
		private void ShowFullView(NxSpriteObj objSprite)
		{
			if(!m_ViewFlag.ContainsKey(objSprite.UID))
			{
				m_ViewFlag.Add(objSprite.UID,QualityView.None);
			}
			// Skips the view logic when this sprite is already marked Full, so a repeated frame
			// costs only one lookup.
			if(m_ViewFlag[objSprite.UID] != QualityView.Full)
			{
				SpriteViewLogic viewLogic = objSprite.logic<SpriteViewLogic>(LogicGroup.View);
				if(null != viewLogic)
				{
					if((false == viewLogic.IsShow()) ||
						(true  == viewLogic.IsHalf()))
					{
						viewLogic.ShowModel();
					}
				}
				
				m_ViewFlag[objSprite.UID] = QualityView.Full;
			}
		}

		private void ShowHalfView(NxSpriteObj objSprite)
		{
			if(!m_ViewFlag.ContainsKey(objSprite.UID))
			{
				m_ViewFlag.Add(objSprite.UID,QualityView.None);
			}
			// Calls HalfModel only when the view is not already half, but records Half either way.
			if(m_ViewFlag[objSprite.UID]!= QualityView.Half)
			{
				SpriteViewLogic viewLogic = objSprite.logic<SpriteViewLogic>(LogicGroup.View);
				if (null != viewLogic && ! viewLogic.IsHalf())
				{
					viewLogic.HalfModel();
				}
				
				m_ViewFlag[objSprite.UID] = QualityView.Half;
			}
		}


		private void HideSpriteView(NxSpriteObj objSprite)
		{
			if(!m_ViewFlag.ContainsKey(objSprite.UID))
			{
				m_ViewFlag.Add(objSprite.UID,QualityView.None);
			}
			if(m_ViewFlag[objSprite.UID]!= QualityView.Hide)
			{
				SpriteAppearLogic appear = objSprite.logic<SpriteAppearLogic>(LogicGroup.Appear);
				// A sprite playing its death is left alone and its flag is not updated, so hiding
				// is retried on later frames.
				if(null != appear && appear.m_Dead.bPlayingDeath)
					return;
				SpriteViewLogic viewLogic = objSprite.logic<SpriteViewLogic>(LogicGroup.View);
				if (null != viewLogic)
				{
					if((viewLogic.IsShow()) ||
						(viewLogic.IsHalf()))
					{
						viewLogic.HideModel();
					}
				}
				
				m_ViewFlag[objSprite.UID] = QualityView.Hide;
			}
		}

		public bool bCustom
		{
			set
			{
				m_custom = value;
			}
			get
			{
				return m_custom;
			}
		}


		/// <summary>
		/// The setters take effect on the next OnProcess, since the limits are read every frame.
		/// </summary>
		public int intLimitPlayer
		{
			set
			{
				m_limitPlayer = value;
			}
			get
			{
				return m_limitPlayer;
			}
		}


		public int intLimitMonster
		{
			set
			{
				m_limitMonster = value;
			}
			get
			{
				return m_limitMonster;
			}
		}


		public int intLimitNpc
		{
			set
			{
				m_limitNpc = value;
			}
			get
			{
				return m_limitNpc;
			}
		}

	}

	/// <summary>
	/// Orders objects by squared distance from the center object; it returns 0 for equal
	/// distances, which have no fixed order.
	/// </summary>
	public class SortCloseSprite : IComparer<NxSpriteObj>
	{
		private NxSpriteObj m_objCenter;

		public SortCloseSprite(NxSpriteObj objCenter)
		{
			m_objCenter = objCenter;
		}

		/// <summary>
		/// Compares squared distances, which keeps the same order as true distances without a
		/// square root.
		/// </summary>
		public int Compare(NxSpriteObj objSpriteX,NxSpriteObj objSpriteY)
		{
			Vector2 v2distX = objSpriteX.position - m_objCenter.position;
			Vector2 v2distY = objSpriteY.position - m_objCenter.position;

			if(v2distX.sqrMagnitude > v2distY.sqrMagnitude)
			{
				return 1;
			}

			return v2distX.sqrMagnitude < v2distY.sqrMagnitude ? -1 : 0;
		}
	}

}
