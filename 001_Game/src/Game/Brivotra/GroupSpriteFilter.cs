/*
 * Keeps a map object's sprites in lists keyed by integer strGroupTag, filled and emptied by the
 * base class's add and remove event handlers. GetSpriteObjList returns the live stored list for a
 * tag, or a new, unstored empty list for a tag never seen.
 */
using System.Collections.Generic;

namespace Game.Brivotra
{
	public class GroupSpriteFilter : BaseMapSpriteFilter
	{
		private Dictionary<int, List<NxSpriteObj>> m_mapGroupSpiritObj = new Dictionary<int, List<NxSpriteObj>>();

		public GroupSpriteFilter(NxMapObj mapObj) : base(mapObj)
		{
		}

		public override void OnAddSprite(NxSpriteObj obj)
		{
			List<NxSpriteObj> list = null;
			if (this.m_mapGroupSpiritObj.ContainsKey(obj.strGroupTag))
			{
				list = this.m_mapGroupSpiritObj[obj.strGroupTag];
			}
			else
			{
				list = new List<NxSpriteObj>();
				this.m_mapGroupSpiritObj.Add(obj.strGroupTag, list);
			}
			list.Add(obj);
			list = null;
		}

		public override void OnRemoveSprite(NxSpriteObj obj)
		{
			if (this.m_mapGroupSpiritObj.ContainsKey(obj.strGroupTag))
			{
				List<NxSpriteObj> list = this.m_mapGroupSpiritObj[obj.strGroupTag];
				list.Remove(obj);
			}
		}

		public override List<NxSpriteObj> GetSpriteObjList(object key)
		{
			// The key must be a boxed int; any other type makes the cast throw.
			int groupKey = (int)key;
			if (this.m_mapGroupSpiritObj.ContainsKey(groupKey))
			{
				return this.m_mapGroupSpiritObj[groupKey];
			}
			return new List<NxSpriteObj>();
		}

		public override void Destroy()
		{
			base.Destroy();
			this.m_mapGroupSpiritObj.Clear();
		}
	}
}
