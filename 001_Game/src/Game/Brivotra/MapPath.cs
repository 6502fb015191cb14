/*
 * A path is a list of points, stored as passed in rather than copied. GetDivisionPath cuts a path
 * at the point nearest a position, keeping the part ahead of it or, with isInverse, the part back
 * to the start in reverse.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Game.Brivotra
{
	public class MapPath
	{
		private List<Vector2> m_listNode;

		public MapPath(List<Vector2> listNode)
		{
			this.m_listNode = listNode;
		}

		/// <summary>
		/// Strict &lt; keeps the first of equally near points. Example: five points with nearest
		/// index 2 give indices 2, 3, 4, or 2, 1, 0 when inverted. An empty path throws at
		/// listNode[0].
		/// </summary>
		public static MapPath GetDivisionPath(MapPath mapPath, Vector2 position, bool isInverse = false)
		{
			float minSqrDist = (position - mapPath.listNode[0]).sqrMagnitude;
			int nearestIndex = 0;
			for (int i = 1; i < mapPath.listNode.Count; i++)
			{
				float sqrMagnitude = (position - mapPath.listNode[i]).sqrMagnitude;
				if (sqrMagnitude < minSqrDist)
				{
					minSqrDist = sqrMagnitude;
					nearestIndex = i;
				}
			}
			List<Vector2> list = new List<Vector2>();
			if (!isInverse)
			{
				for (int j = nearestIndex; j < mapPath.listNode.Count; j++)
				{
					list.Add(mapPath.listNode[j]);
				}
			}
			else
			{
				for (int j = nearestIndex; j >= 0; j--)
				{
					list.Add(mapPath.listNode[j]);
				}
			}
			return new MapPath(list);
		}

		public Vector2 beginPos
		{
			get
			{
				return this.m_listNode[0];
			}
		}

		public Vector2 endPos
		{
			get
			{
				return this.m_listNode[this.m_listNode.Count - 1];
			}
		}

		public List<Vector2> listNode
		{
			get
			{
				return this.m_listNode;
			}
		}
	}
}
