/*
 * Splits a map object's sprites into two lists by whether their roof value was above 0 when added,
 * updated through the base class's add and remove events. GetSpriteObjList takes a bool and
 * returns the live list, or a new empty one when that side has never held a sprite.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Game.Brivotra
{
	public class RoofSpriteFilter : BaseMapSpriteFilter
	{
		private Dictionary<bool, List<NxSpriteObj>> m_mapRoofSpiritObj = new Dictionary<bool, List<NxSpriteObj>>();

		public RoofSpriteFilter(NxMapObj mapObj) : base(mapObj)
		{
		}

		public override void OnAddSprite(NxSpriteObj obj)
		{
			List<NxSpriteObj> list = null;
			if (this.m_mapRoofSpiritObj.ContainsKey(obj.roof > 0f))
			{
				list = this.m_mapRoofSpiritObj[obj.roof > 0f];
			}
			else
			{
				list = new List<NxSpriteObj>();
				this.m_mapRoofSpiritObj.Add(obj.roof > 0f, list);
			}
			list.Add(obj);
			list = null;
		}

		/// <summary>
		/// The sprite is removed from whichever list holds it, so a roof value that crossed 0 since
		/// it was added does not leave it behind.
		/// </summary>
		public override void OnRemoveSprite(NxSpriteObj obj)
		{
			foreach (List<NxSpriteObj> list in this.m_mapRoofSpiritObj.Values)
			{
				list.Remove(obj);
			}
		}

		public override List<NxSpriteObj> GetSpriteObjList(object key)
		{
			bool isRoof = (bool)key;
			if (this.m_mapRoofSpiritObj.ContainsKey(isRoof))
			{
				return this.m_mapRoofSpiritObj[isRoof];
			}
			return new List<NxSpriteObj>();
		}

		public override void Destroy()
		{
			base.Destroy();
			// Each list is emptied before the dictionary is cleared, so lists already handed out
			// by GetSpriteObjList end up empty too.
			Dictionary<bool, List<NxSpriteObj>>.Enumerator enumerator = this.m_mapRoofSpiritObj.GetEnumerator();
			while (enumerator.MoveNext())
			{
				enumerator.Current.Value.Clear();
			}
			this.m_mapRoofSpiritObj.Clear();
		}
	}
}
