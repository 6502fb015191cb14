/*
 * Holds a 2D map position fixed at construction and read back through pos.
 */
using UnityEngine;

namespace Game.Brivotra
{
	public class MapPoint
	{
		private Vector2 m_pos;

		public MapPoint(Vector2 pos)
		{
			this.m_pos = pos;
		}

		public Vector2 pos
		{
			get
			{
				return this.m_pos;
			}
		}
	}
}
