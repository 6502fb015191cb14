/*
 * Tracks only sprites whose strGroupTag is 3 or 7, in lists keyed by the intConfigId read from the
 * sprite's nxData with 0 passed as the fallback. The base class's add and remove events keep the
 * lists current, and GetSpriteObjList returns the live list for a config id, or a new unstored
 * empty one.
 */
using System.Collections.Generic;

namespace Game.Brivotra
{
	public class MonSpriteFilter : BaseMapSpriteFilter
	{
		private Dictionary<int, List<NxSpriteObj>> m_mapGroupSpiritObj = new Dictionary<int, List<NxSpriteObj>>();

		public MonSpriteFilter(NxMapObj mapObj) : base(mapObj)
		{
		}

		public override void OnAddSprite(NxSpriteObj obj)
		{
			if (obj.strGroupTag == 3 || obj.strGroupTag == 7)
			{
				List<NxSpriteObj> list = null;
				int key = obj.nxData.Get<int>("intConfigId", 0);
				if (this.m_mapGroupSpiritObj.ContainsKey(key))
				{
					list = this.m_mapGroupSpiritObj[key];
				}
				else
				{
					list = new List<NxSpriteObj>();
					this.m_mapGroupSpiritObj.Add(key, list);
				}
				list.Add(obj);
				list = null;
			}
		}

		public override void OnRemoveSprite(NxSpriteObj obj)
		{
			if (obj.strGroupTag == 3 || obj.strGroupTag == 7)
			{
				// Removal reads the key again, so the sprite is found only under the config id it
				// holds now.
				int key = obj.nxData.Get<int>("intConfigId", 0);
				if (this.m_mapGroupSpiritObj.ContainsKey(key))
				{
					List<NxSpriteObj> list = this.m_mapGroupSpiritObj[key];
					list.Remove(obj);
				}
			}
		}

		public override List<NxSpriteObj> GetSpriteObjList(object key)
		{
			int configId = (int)key;
			if (this.m_mapGroupSpiritObj.ContainsKey(configId))
			{
				return this.m_mapGroupSpiritObj[configId];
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
