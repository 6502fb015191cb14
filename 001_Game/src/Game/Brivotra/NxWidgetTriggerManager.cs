/*
 * Hit-tests screen taps against rectangles registered per GameObject, then passes the tap to
 * general click handlers. Registering an area or handler subscribes once to Gesture mouse and
 * touch down events. Removing through the GameObject or handler paths unsubscribes when both
 * collections are empty. On each tap, active areas are ordered by depth from highest to lowest.
 * Each rectangle is built from the pivot and size scaled to screen units, and every hit gets its
 * callback. A non-bubbling hit ends the tap there, otherwise the general handlers get a null
 * target. GetWidgetBounds computes the same rectangle for a widget.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Game.Brivotra
{
	public class NxWidgetTriggerManager
	{
		/// <summary>
		/// startP is the top-left and endP the bottom-right corner in screen space, where y grows
		/// upward. With Center pivot, width 100, height 40, scale 1 and position (500,300), startP
		/// is (450,320) and endP is (550,280).
		/// </summary>
		public static void GetWidgetBounds(UIWidget widget, out Vector2 startP, out Vector2 endP)
		{
			startP = UICamera.currentCamera.WorldToScreenPoint(widget.transform.position);
			// Pivots on the middle row move up half the height, the bottom row moves up the full
			// height, and the top row stays where it is.
			if (widget.pivot == UIWidget.Pivot.Center || widget.pivot == UIWidget.Pivot.Left || widget.pivot == UIWidget.Pivot.Right)
			{
				startP.y += widget.height / 2f * UIArgumentManager.UIToScreenScaleSize;
			}
			else if (widget.pivot == UIWidget.Pivot.Bottom || widget.pivot == UIWidget.Pivot.BottomLeft || widget.pivot == UIWidget.Pivot.BottomRight)
			{
				startP.y += widget.height * UIArgumentManager.UIToScreenScaleSize;
			}

			// Pivots in the middle column move left half the width, the right column moves left
			// the full width, and the left column stays.
			if (widget.pivot == UIWidget.Pivot.Center || widget.pivot == UIWidget.Pivot.Top || widget.pivot == UIWidget.Pivot.Bottom)
			{
				startP.x -= widget.width / 2f * UIArgumentManager.UIToScreenScaleSize;
			}
			else if (widget.pivot == UIWidget.Pivot.Right || widget.pivot == UIWidget.Pivot.TopRight || widget.pivot == UIWidget.Pivot.BottomRight)
			{
				startP.x -= widget.width * UIArgumentManager.UIToScreenScaleSize;
			}

			endP = startP;
			// The far corner uses localSize, while the offsets above use width and height.
			endP.x += widget.localSize.x * UIArgumentManager.UIToScreenScaleSize;
			endP.y -= widget.localSize.y * UIArgumentManager.UIToScreenScaleSize;
		}

		static NxWidgetTriggerManager m_instance;

		public static NxWidgetTriggerManager Instance
		{
			get
			{
				if (m_instance == null)
				{
					m_instance = new NxWidgetTriggerManager();
				}
				return m_instance;
			}
		}

		/// <summary>
		/// General handlers that get every tap not consumed by an area. m_hasAddTriggerEvent
		/// records whether the Gesture handlers are subscribed, so they are never added twice.
		/// </summary>
		List<UITriggerHandler> m_onClickHandlers = new List<UITriggerHandler>();
		Dictionary<GameObject, TriggerData> m_triggerDic = new Dictionary<GameObject, TriggerData>();
		bool m_hasAddTriggerEvent = false;

		public void Clear()
		{
			m_triggerDic.Clear();
			m_onClickHandlers.Clear();
		}

		//添加区域触发
		public TriggerData AddArearTrigger(GameObject target, Vector2 size, UIWidget.Pivot pivot, UITriggerHandler callback, bool isBubble = false, int depth = 0)
		{
			ResigestMouseEvent();

			TriggerData returnData = null;
			// An already-registered target keeps its original data, and the new size, pivot and
			// callback are ignored.
			if (!m_triggerDic.ContainsKey(target))
			{
				returnData = new TriggerData(target, size, pivot, callback, isBubble, depth);
				m_triggerDic.Add(target, returnData);
			}
			else
			{
				returnData = m_triggerDic[target];
			}
			return returnData;
		}

		public TriggerData AddArearTrigger(UIWidget widget, UITriggerHandler callback, bool isBubble = false)
		{
			return AddArearTrigger(widget.gameObject, widget.localSize, widget.pivot, callback, isBubble, widget.depth);
		}

		/// <summary>
		/// Doesn't subscribe to Gesture events, so taps reach this data only after another
		/// registration has subscribed.
		/// </summary>
		public void AddArearTrigger(TriggerData data)
		{
			if (!m_triggerDic.ContainsKey(data.targetObj))
			{
				m_triggerDic.Add(data.targetObj, data);
			}
		}

		public TriggerData RemoveArearTrigger(GameObject key)
		{
			TriggerData data = null;
			if (m_triggerDic.ContainsKey(key))
			{
				data = m_triggerDic[key];
				m_triggerDic.Remove(key);
			}

			// Runs even when the key wasn't registered, so the Gesture handlers are released
			// whenever nothing is left.
			DealMouseEvent();
			return data;
		}

		public TriggerData RemoveArearTrigger(UIWidget key)
		{
			return RemoveArearTrigger(key.gameObject);
		}

		/// <summary>
		/// Doesn't check whether anything is left, so the Gesture handlers stay subscribed.
		/// </summary>
		public void RemoveArearTrigger(TriggerData data)
		{
			if (m_triggerDic.ContainsKey(data.targetObj))
			{
				m_triggerDic.Remove(data.targetObj);
			}
		}

		//添加点击触发
		public void AddTrigger(UITriggerHandler callback)
		{
			ResigestMouseEvent();

			// A handler already in the list is not added again.
			if (!m_onClickHandlers.Contains(callback))
			{
				m_onClickHandlers.Add(callback);
			}
		}

		public void RemoveTrigger(UITriggerHandler callback)
		{
			m_onClickHandlers.Remove(callback);
			DealMouseEvent();
		}

		void DealMouseEvent()
		{
			if (m_onClickHandlers.Count == 0 && m_triggerDic.Count == 0)
			{
				ReleaseMouseEvent();
			}
		}

		void ResigestMouseEvent()
		{
			if (!m_hasAddTriggerEvent)
			{
				m_hasAddTriggerEvent = true;
				Gesture.onMouse1DownE += MouseDownHandler;
				Gesture.onTouchDownE += TouchDownHandler;
			}
		}

		void ReleaseMouseEvent()
		{
			if (m_hasAddTriggerEvent)
			{
				m_hasAddTriggerEvent = false;
				Gesture.onMouse1DownE -= MouseDownHandler;
				Gesture.onTouchDownE -= TouchDownHandler;
			}
		}

		void TouchDownHandler(int id, Vector2 pos)
		{
			MouseDownHandler(pos);
		}

		void MouseDownHandler(Vector2 pos)
		{
			//新手引导遮罩不接受点击事件
			if (1 << LayerMask.NameToLayer("UIGuide") == (int)(LayerManager.Instance.UICamera.eventReceiverMask)) {
				return;
			}

			if (m_triggerDic != null)
			{
				Vector2 startPos = Vector2.one;
				Vector2 endPos = Vector2.one;
				List<TriggerData> sortList = new List<TriggerData>();
				foreach (var item in m_triggerDic)
				{
					// Areas on inactive objects take no taps.
					if (!NGUITools.GetActive(item.Key))
						continue;
					bool hasAdd = false;
					// Insertion sort by depth, highest first. An equal depth goes after the
					// existing ones, so depths 5, 10, 5 become 10, 5, 5.
					for (int i = 0; i < sortList.Count; i++)
					{
						if (item.Value.intWidgetDepth > sortList[i].intWidgetDepth)
						{
							hasAdd = true;
							sortList.Insert(i, item.Value);
							break;
						}
					}

					if (!hasAdd)
					{
						sortList.Add(item.Value);
					}
				}

				for (int j = 0; j < sortList.Count; j++)
				{
					TriggerData data = sortList[j];
					startPos = UICamera.currentCamera.WorldToScreenPoint(data.targetObj.transform.position);
					Vector2 size = data.size * UIArgumentManager.UIToScreenScaleSize;
					if (data.pivot == UIWidget.Pivot.Center || data.pivot == UIWidget.Pivot.Left || data.pivot == UIWidget.Pivot.Right)
					{
						startPos.y += size.y / 2f;
					}
					else if (data.pivot == UIWidget.Pivot.Bottom || data.pivot == UIWidget.Pivot.BottomLeft || data.pivot == UIWidget.Pivot.BottomRight)
					{
						startPos.y += size.y;
					}

					if (data.pivot == UIWidget.Pivot.Center || data.pivot == UIWidget.Pivot.Top || data.pivot == UIWidget.Pivot.Bottom)
					{
						startPos.x -= size.x / 2f;
					}
					else if (data.pivot == UIWidget.Pivot.Right || data.pivot == UIWidget.Pivot.TopRight || data.pivot == UIWidget.Pivot.BottomRight)
					{
						startPos.x -= size.x;
					}

					endPos = startPos;
					endPos.x += size.x;
					endPos.y -= size.y;
					// The comparisons are strict, so a tap exactly on an edge misses.
					if (pos.x > startPos.x && pos.x < endPos.x && pos.y < startPos.y && pos.y > endPos.y)
					{
						if (sortList[j].callback != null)
							sortList[j].callback(sortList[j].targetObj, pos);
						// The first hit that does not bubble consumes the tap, so lower areas and the
						// general click handlers are not called.
						if (!sortList[j].isBubble)
							return;
					}
				}
			}

			// Reached when no area was hit or every hit bubbles; handlers get a null target.
			for (int i = 0; i < m_onClickHandlers.Count; i++)
			{
				m_onClickHandlers[i](null, pos);
			}
		}
	}
}
