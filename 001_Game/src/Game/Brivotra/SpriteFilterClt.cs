/*
 * Holds named sprite filters for one map object. Initialize registers the group, roof and monster
 * filters. Lookups by name return null for unknown names, and Destroy destroys each filter and
 * then empties the table.
 */
using System.Collections.Generic;

namespace Game.Brivotra
{
	public class SpriteFilterClt
	{
		private NxMapObj m_mapObj;
		private Dictionary<string, IMapSpriteFilter> m_filterDic = new Dictionary<string, IMapSpriteFilter>();

		public SpriteFilterClt(NxMapObj mapObj)
		{
			this.m_mapObj = mapObj;
		}

		public void Initialize()
		{
			this.RegisterFilter("GroupFilter", new GroupSpriteFilter(this.m_mapObj));
			this.RegisterFilter("RoofFilter", new RoofSpriteFilter(this.m_mapObj));
			this.RegisterFilter("MonSpriteFilter", new MonSpriteFilter(this.m_mapObj));
		}

		public void Destroy()
		{
			Dictionary<string, IMapSpriteFilter>.Enumerator enumerator = this.m_filterDic.GetEnumerator();
			while (enumerator.MoveNext())
			{
				enumerator.Current.Value.Destroy();
			}
			this.m_filterDic.Clear();
		}

		public IMapSpriteFilter GetFilter(string strName)
		{
			if (this.m_filterDic.ContainsKey(strName))
			{
				return this.m_filterDic[strName];
			}
			return null;
		}

		/// <summary>
		/// Returns null, not an empty list, when no filter has the name.
		/// </summary>
		public List<NxSpriteObj> GetFilterList(string filterName, object key)
		{
			if (this.m_filterDic.ContainsKey(filterName))
			{
				return this.m_filterDic[filterName].GetSpriteObjList(key);
			}
			return null;
		}

		/// <summary>
		/// A name that is already present keeps its first filter and the call returns false.
		/// Calling Initialize twice therefore leaves the stored filters in place.
		/// </summary>
		private bool RegisterFilter(string strName, IMapSpriteFilter pFilter)
		{
			if (this.m_filterDic.ContainsKey(strName))
			{
				return false;
			}
			this.m_filterDic.Add(strName, pFilter);
			return true;
		}
	}
}
