/*
 * FilterName holds string names for the sprite filters. BaseMapSpriteFilter hooks its virtual add
 * and remove handlers to a map object's sprite events in its constructor and unhooks them in
 * Destroy. The subclasses override the handlers to index sprites and GetSpriteObjList to look them
 * up, and their Destroy overrides call base.Destroy so the map object drops its references to
 * them.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Game.Brivotra
{
	public class FilterName
	{
		public const string GroupFilter = "GroupFilter";

		public const string RoofFilter = "RoofFilter";

		public const string QualityFilter = "QualityFilter";

		public const string MonSpriteFilter = "MonSpriteFilter";
	}

	public class BaseMapSpriteFilter : IMapSpriteFilter
	{
		private NxMapObj m_mapObj;

		public BaseMapSpriteFilter(NxMapObj mapObj)
		{
			this.m_mapObj = mapObj;
			this.m_mapObj.onAddSprite += new NxMapObj.OnSpriteMapEvent(this.OnAddSprite);
			this.m_mapObj.onRemoveSprite += new NxMapObj.OnSpriteMapEvent(this.OnRemoveSprite);
		}

		public virtual void OnAddSprite(NxSpriteObj objSprite)
		{
		}

		public virtual void OnRemoveSprite(NxSpriteObj objSprite)
		{
		}

		public virtual List<NxSpriteObj> GetSpriteObjList(object key)
		{
			return null;
		}

		public virtual void Destroy()
		{
			// Removing a newly built delegate works because delegates with the same target and
			// method compare equal.
			this.m_mapObj.onAddSprite -= new NxMapObj.OnSpriteMapEvent(this.OnAddSprite);
			this.m_mapObj.onRemoveSprite -= new NxMapObj.OnSpriteMapEvent(this.OnRemoveSprite);
		}
	}
}
