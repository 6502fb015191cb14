/*
 * Roof data for one sprite: its fixed region, the sprite it currently stands on, and the list of
 * sprites standing on it, which the roof state fills.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Game.Brivotra
{
	public class RoofMVo
	{
		private IRegion                      m_region;
		private NxSpriteObj                  m_floorSprite;

		//自身顶在谁身上
		public List<NxSpriteObj>             m_listLiftSprite = new List<NxSpriteObj>();

		public RoofMVo(IRegion region)
		{
			m_region = region;
		}

		public IRegion region
		{
			get{return m_region;}
		}

		public NxSpriteObj floorSprite
		{
			get{return m_floorSprite;}
			set{m_floorSprite = value;}
		}

		public List<NxSpriteObj> listLiftSprite
		{
			get{return m_listLiftSprite;}
		}
	}
}
