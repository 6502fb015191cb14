/*
 * Keeps a keyed list of view models bound to anchors and drives them each frame. AddView attaches
 * and stores a model and wakes the logic. Process, render and speed calls go to every stored
 * model, and the logic turns lazy again once the list is empty. RemoveView and OnEnd destroy
 * models before dropping them.
 */
using System.Collections.Generic;

namespace Game.Brivotra
{
	public class MapViewAgentLogic : BasicObjLogic
	{
		/// <summary>
		/// Pairs a lookup key with the model it names. AddView does not check that keys are unique.
		/// </summary>
		private struct RemainElement
		{
			public string strKey;

			public NxObjModel m_model;

			public RemainElement(string strKey, NxObjModel model)
			{
				this.strKey = strKey;
				this.m_model = model;
			}
		}

		private List<MapViewAgentLogic.RemainElement> m_listRemains = new List<MapViewAgentLogic.RemainElement>();

		public MapViewAgentLogic()
		{
			this.intLogicName = 8;
		}

		public void AddView(string strKey, NxObjModel model, IModelAnchor anchor)
		{
			model.AttachAnchor(anchor, null);
			this.m_listRemains.Add(new MapViewAgentLogic.RemainElement(strKey, model));
			this.bLazy = false;
		}

		public void RemoveView(string strKey)
		{
			// Only the first entry with a matching key is destroyed and removed. Later entries
			// with the same key stay.
			for (int i = 0; i < this.m_listRemains.Count; i++)
			{
				if (strKey == this.m_listRemains[i].strKey)
				{
					this.m_listRemains[i].m_model.Destory();
					this.m_listRemains.RemoveAt(i);
					break;
				}
			}
		}

		public override void OnProcess(float curTime, float tick)
		{
			int num = this.m_listRemains.Count;
			int j = 0;
			// A model may add or remove entries while it runs. The index moves forward by 1 plus
			// the change in count, so a removed entry is not skipped twice, and the upper bound
			// follows the current list size.
			while (j < this.m_listRemains.Count)
			{
				num = this.m_listRemains.Count;
				this.m_listRemains[j].m_model.Process(curTime, tick);
				j += 1 + this.m_listRemains.Count - num;
			}
			// Marks the logic lazy once no models remain. AddView clears the flag again.
			if (this.m_listRemains.Count == 0)
			{
				this.bLazy = true;
			}
		}

		public override void OnRender(float curTime, float tick)
		{
			int num = this.m_listRemains.Count;
			int j = 0;
			// Uses the same count-tracking walk as OnProcess, here for rendering.
			while (j < this.m_listRemains.Count)
			{
				num = this.m_listRemains.Count;
				this.m_listRemains[j].m_model.Render(curTime, tick);
				j += 1 + this.m_listRemains.Count - num;
			}
		}

		public override void OnSpeed(float fltRate)
		{
			for (int i = 0; i < this.m_listRemains.Count; i++)
			{
				this.m_listRemains[i].m_model.SpeedActive(fltRate);
			}
		}

		public override void OnEnd()
		{
			for (int i = 0; i < this.m_listRemains.Count; i++)
			{
				this.m_listRemains[i].m_model.Destory();
			}
			this.m_listRemains.Clear();
		}
	}
}
