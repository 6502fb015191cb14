/*
 * Groups a map object's sprites into lists keyed by each sprite's integer strGroupCamp, kept
 * current by the add and remove events the base class hooks. GetSpriteObjList hands back the
 * stored list itself, so callers see later changes; an unknown key gets a new empty list that is
 * not kept.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Game.Brivotra
{
	public class CompSpriteFilter : BaseMapSpriteFilter
	{
		private Dictionary<int, List<NxSpriteObj>> m_mapCompObjDic = new Dictionary<int, List<NxSpriteObj>>();

		public CompSpriteFilter(NxMapObj mapObj) : base(mapObj)
		{
		}

		public override void OnAddSprite(NxSpriteObj obj)
		{
			List<NxSpriteObj> list;
			if (this.m_mapCompObjDic.ContainsKey(obj.strGroupCamp))
			{
				list = this.m_mapCompObjDic[obj.strGroupCamp];
			}
			else
			{
				list = new List<NxSpriteObj>();
				this.m_mapCompObjDic.Add(obj.strGroupCamp, list);
			}
			list.Add(obj);
			list = null;
		}

		public override void OnRemoveSprite(NxSpriteObj obj)
		{
			// Looked up by the sprite's current strGroupCamp; lists left empty stay in the
			// dictionary.
			if (this.m_mapCompObjDic.ContainsKey(obj.strGroupCamp))
			{
				this.m_mapCompObjDic[obj.strGroupCamp].Remove(obj);
			}
		}

		public override List<NxSpriteObj> GetSpriteObjList(object key)
		{
			int campKey = (int)key;
			if (this.m_mapCompObjDic.ContainsKey(campKey))
			{
				return this.m_mapCompObjDic[campKey];
			}
			return new List<NxSpriteObj>();
		}

		public override void Destroy()
		{
			base.Destroy();
			this.m_mapCompObjDic.Clear();
		}
	}
}
