/*
 * A* search node for one map cell, linked through BdNode into MapNavi's open list; F = G + H
 * drives the order, parent links back toward the start, and indexCount marks the search that last
 * reset it (-1 after Reset).
 */
using System;

namespace Game.Brivotra
{
	public class Grid : BdNode
	{
		public int id;

		public int x;

		public int y;

		public float F;

		public float G;

		public float H;

		public GridType type;

		public Grid parent;

		public int indexCount = -1;

		public Grid(int id, int x, int y) : base(null, null)
		{
			this.id = id;
			this.x = x;
			this.y = y;
		}

		public void Reset()
		{
			this.F = 0f;
			this.G = 0f;
			this.H = 0f;
			this.parent = null;
			this.indexCount = -1;
		}

		/// <summary>
		/// Orders by F, then H, then G, then id, so two distinct grids never tie; a non-Grid
		/// argument fails the cast, is logged and compares as 0.
		/// </summary>
		public override int CompareTo(BdNode f)
		{
			try
			{
				Grid grid = (Grid)f;
				int cmp = this.F.CompareTo(grid.F);
				if (cmp == 0)
				{
					cmp = this.H.CompareTo(grid.H);
					if (cmp == 0)
					{
						cmp = this.G.CompareTo(grid.G);
						if (cmp == 0)
						{
							cmp = this.id.CompareTo(grid.id);
						}
					}
				}
				return cmp;
			}
			catch (Exception ex)
			{
				Debugger.Log("MapNavi CompareTo failed: " + ex.Message);
			}
			return 0;
		}
	}
}
