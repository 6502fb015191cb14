/*
 * Marks GameObjects as steps of a newbie guide, keyed by guide key and step, and keeps them in two
 * static lookups. The first lookup holds every registered listener, and the second holds those
 * currently enabled for the running guide. A listener joins the lookups in InitData only after
 * both Awake and SetNewBieData have run, in either order. EnableNewBie sets the current guide and
 * enables or disables its listeners, which drives OnEnable and OnDisable. A click fires onClick
 * once, after intLoop clicks, and then returns the object to the parent it had when registered.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace Game.Brivotra
{
	public class NxNewBieEventListener : MonoBehaviour
	{
		//当前播放的新手
		public static int intCurrentNewbie = 0;
		/// <summary>
		/// Guide key → step → listener. A later listener for the same key and step replaces the
		/// earlier one.
		/// </summary>
		static Dictionary<int, Dictionary<int, NxNewBieEventListener>> m_dic = new Dictionary<int, Dictionary<int, NxNewBieEventListener>>();
		/// <summary>
		/// The same layout, for listeners enabled while their guide is current. Add throws on a
		/// duplicate step, and that throw is caught and logged, so the first listener keeps the
		/// slot.
		/// </summary>
		static Dictionary<int, Dictionary<int, NxNewBieEventListener>> m_activeDic = new Dictionary<int, Dictionary<int, NxNewBieEventListener>>();
		//当前播放新手的步骤
		public int intStep;
		//新手对应的Key
		public int intKey;
		/// <summary>
		/// Number of clicks needed before onClick fires.
		/// </summary>
		public int intLoop = 1;
		public SelectCallback onClick;
		public SelectCallback onEnable;

		public int viewType;

		/// <summary>
		/// m_bInitData and m_bAwake gate InitData until both setup paths have run. m_bOnEanble
		/// keeps onEnable from firing again until the next OnDisable.
		/// </summary>
		bool m_bInitData = false;
		bool m_bAwake = false;
		bool m_bInPool = false;
		bool m_bInActivePool = false;
		bool m_bOnEanble = false;

		int m_intCurCount = 0;
		GameObject objLastParent;

		public static NxNewBieEventListener RegisterNewBie(GameObject go,
														   int intKey,
														   int intStep,
														   int intCount,
														   SelectCallback onClick,
														   SelectCallback onEnable,
														   int viewType)
		{
			// On an active object Awake runs inside AddComponent, before SetNewBieData. On an
			// inactive object Awake waits for activation. The two flags make either order reach
			// InitData once both have happened.
			NxNewBieEventListener listener = go.AddComponent<NxNewBieEventListener>();
			//go.transform.parent不一定能保证是目前面板
			listener.objLastParent = go.transform.parent.gameObject;
			listener.SetNewBieData(intKey, intStep, intCount, onClick, onEnable, viewType);
			return listener;
		}

		/// <summary>
		/// Removes the pooled listener for this key and step only if it sits on go. OnDestroy is
		/// called directly so the pools and callbacks are cleared at once, since Object.Destroy
		/// takes effect later. Both overloads return false in every case.
		/// </summary>
		public static bool UnRegisterNewBie(GameObject go, int intKey, int intStep)
		{
			if (m_dic.ContainsKey(intKey) && m_dic[intKey].ContainsKey(intStep))
			{
				NxNewBieEventListener listener = m_dic[intKey][intStep];
				if (listener.gameObject == go)
				{
					listener.OnDestroy();
					UnityEngine.Object.Destroy(listener);
				}
			}

			return false;
		}

		public static bool UnRegisterNewBie(int intKey, int intStep)
		{
			if (m_dic.ContainsKey(intKey) && m_dic[intKey].ContainsKey(intStep))
			{
				NxNewBieEventListener listener = m_dic[intKey][intStep];
				listener.OnDestroy();
				UnityEngine.Object.Destroy(listener);
			}

			return false;
		}

		public static NxNewBieEventListener GetActiveListener(int intKey, int intStep)
		{
			if (m_activeDic.ContainsKey(intKey) && m_activeDic[intKey].ContainsKey(intStep))
			{
				return m_activeDic[intKey][intStep];
			}
			return null;
		}

		/// <summary>
		/// Turning a guide off resets intCurrentNewbie to 0 whichever guide was current, and moves
		/// each of its listeners back to its recorded parent.
		/// </summary>
		public static void EnableNewBie(int intKey, bool value)
		{
			if (value)
			{
				intCurrentNewbie = intKey;
				if (m_dic.ContainsKey(intKey))
				{
					foreach (var item in m_dic[intKey])
					{
						// Changing enabled runs this component's OnEnable or OnDisable when its
						// GameObject is active.
						item.Value.enabled = value;
					}
				}
			}
			else
			{
				intCurrentNewbie = 0;
				if (m_dic.ContainsKey(intKey))
				{
					foreach (var item in m_dic[intKey])
					{
						item.Value.enabled = value;
						item.Value.ReleaseParent();
					}
				}
			}
		}

		public void SetNewBieData(int intKey,
								  int intStep,
								  int intCount,
								  SelectCallback onClick,
								  SelectCallback onEnable,
								  int viewType)
		{
			this.intKey = intKey;
			this.intStep = intStep;
			this.intLoop = intCount;
			this.onClick = onClick;
			this.onEnable = onEnable;
			this.viewType = viewType;

			m_bInitData = true;
			InitData();
		}

		public void ReleaseParent()
		{
			if (null != objLastParent)
			{
				NxUICommonTools.SetGameObjectParent(gameObject, objLastParent);
			}
		}

		void Awake()
		{
			m_bAwake = true;
			InitData();
		}

		//第一级新手引导通过UIItemListener得到OnClick事件
		void OnClick()
		{
			//新手引导的OnPress与iphone在切换的时候，有冲突，需要加此判断
			if (enabled)
			{
				// Fires only when the count equals intLoop exactly. With intLoop 3 the third click
				// fires, and with intLoop 0 or less it never does. Nulling onClick afterwards
				// limits it to one call.
				m_intCurCount++;
				if (m_intCurCount == intLoop)
				{
					if (onClick != null)
					{
						onClick(this);
						onClick = null;
						ReleaseParent();
					}
				}
			}
		}

		void OnEnable()
		{
			//此处设置原因：为了正在播放的新手被SetActive(false)时进入pool
			PushInActivePool();

			// The active pool is joined even when this guide isn't current, but onEnable fires
			// only for the current guide and only once per enable.
			if (!m_bOnEanble && onEnable != null && IsActiveNewBie())
			{
				m_bOnEanble = true;
				onEnable(this);
			}
		}

		void OnDisable()
		{
			if (!AppState.bQuitApp)
			{
				m_bOnEanble = false;
				PopOutActivePool();
			}
		}

		void OnDestroy()
		{
			if (!AppState.bQuitApp)
			{
				onClick = null;
				onEnable = null;

				// The pool slot is freed only if this listener still owns it, so a replacement
				// registered for the same step is kept.
				PopOutPool();
			}
		}

		void InitData()
		{
			if (m_bAwake && m_bInitData)
			{
				// Each initialization restarts the click count. A listener for a guide that isn't
				// current is disabled, which also pops it from the active pool through OnDisable.
				m_intCurCount = 0;
				if (IsActiveNewBie())
				{
					enabled = true;
					PushInActivePool();
				}
				else
				{
					enabled = false;
					PopOutActivePool();
				}

				PushInPool();
					
				if (!m_bOnEanble && enabled && onEnable != null)
				{
					m_bOnEanble = true;
					onEnable(this);
				}
			}
		}

		void PushInPool()
		{
			if (!m_bInPool)
			{
				m_bInPool = true;
				Dictionary<int, NxNewBieEventListener> dic = null;
				if (!m_dic.TryGetValue(intKey, out dic))
				{
					dic = new Dictionary<int, NxNewBieEventListener>();
					m_dic.Add(intKey, dic);
				}
				// Any exception while storing the listener is only logged, and m_bInPool stays
				// true.
				try
				{
					//重复刷新dic[intStep]即将原有的顶掉
					if (dic.ContainsKey(intStep))
					{
						dic[intStep] = this;
					}
					else
					{
						dic.Add(intStep, this);
					}
				}
				catch (Exception)
				{
					Debugger.Log("same key==intKey==" + intKey + "==" + intStep);
				}
			}
		}

		void PopOutPool()
		{
			if (m_bInPool)
			{
				m_bInPool = false;

				Dictionary<int, NxNewBieEventListener> dic = null;
				if (m_dic.TryGetValue(intKey, out dic) && dic.ContainsKey(intStep) && dic[intStep] == this && dic.Remove(intStep))
				{
					// An emptied inner lookup is dropped, so the key disappears once its last step
					// leaves.
					if (m_dic[intKey].Count == 0)
					{
						m_dic.Remove(intKey);
					}
				}
			}
		}

		//此处设置原因：为了正在播放的新手被SetActive(false)时进入pool
		void PushInActivePool()
		{
			// Listeners with key 0 never enter the active pool.
			if (!m_bInActivePool && intKey != 0)
			{
				m_bInActivePool = true;
				if (!m_activeDic.ContainsKey(intKey))
				{
					m_activeDic.Add(intKey, new Dictionary<int, NxNewBieEventListener>());
				}
				try
				{
					m_activeDic[intKey].Add(intStep, this);
				}
				catch (Exception)
				{
					Debugger.Log("same key==intKey==" + intKey + "==" + intStep);
				}
			}
		}

		//此处设置原因：为了正在播放的新手被SetActive(false)时进入pool
		void PopOutActivePool()
		{
			if (m_bInActivePool && intKey != 0)
			{
				m_bInActivePool = false;
				Dictionary<int, NxNewBieEventListener> dic = null;
				if (m_activeDic.TryGetValue(intKey, out dic) && dic.ContainsKey(intStep) && dic[intStep] == this && dic.Remove(intStep))
				{
					if (m_activeDic.Count == 0)
					{
						m_activeDic.Remove(intKey);
					}
				}
			}
		}

		/// <summary>
		/// True only for a nonzero key that matches the guide set by EnableNewBie.
		/// </summary>
		bool IsActiveNewBie()
		{
			if (intKey != 0 && intCurrentNewbie == intKey)
			{
				return true;
			}

			return false;
		}
	}
}
