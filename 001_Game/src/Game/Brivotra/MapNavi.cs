/*
 * Grid path-finding over a terrain: InitMap builds one Grid per terrain cell and marks obstacles,
 * and FindWalkPath searches between two world positions, writing cell-centre waypoints into
 * m_nodeList, which callers read as a copy through nodeList. Searches share the Grid objects, so
 * each run bumps indexCount and grids reset themselves when first touched. SavePath turns the
 * goal's parent chain into points and thins them with IsIntersectBlock, which tests segments
 * against blocked cells through Segment2D. Every search reuses the same open list, closed set and
 * node list, so one instance runs one search at a time.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Game.Brivotra
{
	public class MapNavi
	{
		private const float D = 1f;

		/// <summary>
		/// Indexed [x, y]; sized from the terrain's cell counts in InitMap.
		/// </summary>
		private Grid[,] m_map;

		private GridLinkList m_openDic = new GridLinkList();

		/// <summary>
		/// Expanded grids, keyed by Grid.id.
		/// </summary>
		private Dictionary<int, Grid> m_closeDic = new Dictionary<int, Grid>();

		private TerrainCache m_terrain;

		private bool m_activeDraw;

		private int m_mapWidth;

		private int m_mapHeight;

		private MapCells m_cells;

		private Vector2 m_adjustPos = default(Vector2);

		private List<Vector2> m_nodeList = new List<Vector2>();

		private Queue<Grid> m_openQueue = new Queue<Grid>();

		/// <summary>
		/// Search generation; a grid whose indexCount differs holds costs from an earlier search.
		/// </summary>
		private int indexCount;

		private int m_intArrowCount = 8;

		/// <summary>
		/// The eight neighbour offsets as (dx, dy) rows, diagonals included; m_intArrowCount is the
		/// row count.
		/// </summary>
		private int[,] m_arrNaviArrow = new int[,]
		{
			{
				-1,
				-1
			},
			{
				-1,
				0
			},
			{
				-1,
				1
			},
			{
				0,
				-1
			},
			{
				0,
				1
			},
			{
				1,
				-1
			},
			{
				1,
				0
			},
			{
				1,
				1
			}
		};

		/// <summary>
		/// Returns a copy, so callers can keep or edit it without touching the next search's
		/// result.
		/// </summary>
		public List<Vector2> nodeList
		{
			get
			{
				return new List<Vector2>(this.m_nodeList);
			}
		}

		public MapNavi(TerrainCache terrain, MapCells cells)
		{
			this.m_terrain = terrain;
			this.m_cells = cells;
			this.InitMap();
		}

		/// <summary>
		/// Steps x and y by one together from the start cell, failing on the first obstacle; the
		/// loop stops as soon as either coordinate matches the target, and the stopping cell is not
		/// tested. Example: (2,2) to (5,3) tests only (2,2), moves to (3,3), and returns true.
		/// </summary>
		public bool CheckStraightLineWalkable(Vector2 from, Vector2 to)
		{
			MapCell fromCell = this.m_terrain.data.PostionToCell(from);
			MapCell toCell = this.m_terrain.data.PostionToCell(to);
			// Out-of-range cells return false before m_map is indexed.
			if (fromCell.intX < 0 || fromCell.intX >= this.m_mapWidth || toCell.intX < 0 || toCell.intX >= this.m_mapWidth)
			{
				return false;
			}
			if (fromCell.intY < 0 || fromCell.intY >= this.m_mapHeight || toCell.intY < 0 || toCell.intY >= this.m_mapHeight)
			{
				return false;
			}
			int cellX = fromCell.intX;
			int cellY = fromCell.intY;
			int stepX = (fromCell.intX < toCell.intX) ? 1 : -1;
			int stepY = (fromCell.intY < toCell.intY) ? 1 : -1;
			while (cellX != toCell.intX && cellY != toCell.intY)
			{
				Grid grid = this.m_map[cellX, cellY];
				if (grid.type == GridType.Obstacle)
				{
					return false;
				}
				cellX += stepX;
				cellY += stepY;
			}
			return true;
		}

		/// <summary>
		/// Leaves m_nodeList empty when either end is blocked or the goal is never reached. Both
		/// positions must map to cells inside the grid, since they are indexed without a range
		/// check.
		/// </summary>
		public void FindWalkPath(Vector2 from, Vector2 to)
		{
			// Returns before Reset, so nodeList still holds the previous result.
			if (this.m_cells == null)
			{
				return;
			}
			this.Reset();
			// A new generation invalidates every grid's costs at once; near int.MaxValue all grids
			// are reset to -1 and counting restarts at 1, so no stale stamp can match.
			this.indexCount++;
			if (this.indexCount > 2147483637)
			{
				this.ResetAllGridData();
				this.indexCount = 1;
			}
			MapCell fromCell = this.m_terrain.data.PostionToCell(from);
			MapCell toCell = this.m_terrain.data.PostionToCell(to);
			Grid startGrid = this.m_map[fromCell.intX, fromCell.intY];
			Grid endGrid = this.m_map[toCell.intX, toCell.intY];
			startGrid.Reset();
			endGrid.Reset();
			// Stamping the start here keeps the lazy reset in the loop from wiping the G, H and F
			// set on it below.
			startGrid.indexCount = this.indexCount;
			endGrid.indexCount = this.indexCount;
			startGrid.G = 0f;
			startGrid.H = this.Heuristic(startGrid.x, startGrid.y, endGrid.x, endGrid.y);
			startGrid.F = startGrid.G + startGrid.H;
			// Same cell: the path is only that cell's centre, the CellToPostion result shifted by
			// half a cell on each axis.
			if (fromCell.intX == toCell.intX && fromCell.intY == toCell.intY)
			{
				Vector2 centerPos = this.m_terrain.data.CellToPostion(fromCell.intX, fromCell.intY);
				centerPos.x += this.m_terrain.cellSize * 0.5f;
				centerPos.y += this.m_terrain.cellSize * 0.5f;
				this.m_nodeList.Add(centerPos);
				return;
			}
			if (endGrid.type == GridType.Obstacle || startGrid.type == GridType.Obstacle)
			{
				return;
			}
			// Closer than 20, the open list is kept sorted by F through AppendSort, so the head is
			// the cheapest grid.
			if (20f > (from - to).magnitude)
			{
				this.m_openDic.AppendSort(startGrid);
				while (!this.m_openDic.IsEmpty())
				{
					Grid current = this.m_openDic.Head.Next as Grid;
					if (current.x == endGrid.x && current.y == endGrid.y)
					{
						this.SavePath(current);
						break;
					}
					for (int i = 0; i < this.m_intArrowCount; i++)
					{
						int nextX = current.x + this.m_arrNaviArrow[i, 0];
						int nextY = current.y + this.m_arrNaviArrow[i, 1];
						if (nextX >= 0 && nextX < this.m_mapWidth && nextY >= 0 && nextY < this.m_mapHeight)
						{
							Grid neighbor = this.m_map[nextX, nextY];
							if (neighbor.type != GridType.Obstacle)
							{
								// First touch in this search: clear costs left by an earlier one.
								if (neighbor.indexCount != this.indexCount)
								{
									neighbor.Reset();
									neighbor.indexCount = this.indexCount;
								}
								// Heuristic between adjacent cells gives the step cost: 1
								// straight, about 1.414 diagonal.
								float newG = current.G + this.Heuristic(current.x, current.y, nextX, nextY);
								// Skips the neighbour only when newG is higher and it is already
								// open or closed. Otherwise, including a freshly reset grid whose
								// G is 0 and which is on neither list, it is pulled off both lists
								// and re-queued with current as parent.
								if (newG > neighbor.G)
								{
									bool inOpen = this.m_openDic.ContainValue(neighbor);
									bool inClosed = this.m_closeDic.ContainsKey(neighbor.id);
									if (inOpen || inClosed)
									{
										continue;
									}
								}
								this.m_openDic.DeleteValue(neighbor);
								this.m_closeDic.Remove(neighbor.id);
								neighbor.G = newG;
								neighbor.H = this.Heuristic(nextX, nextY, toCell.intX, toCell.intY);
								neighbor.F = neighbor.G + neighbor.H;
								neighbor.parent = current;
								this.m_openDic.AppendSort(neighbor);
							}
						}
					}
					// Expanded grids move to the closed set and leave the open list; if the list
					// empties before the goal is reached, no path is saved.
					if (!this.m_closeDic.ContainsKey(current.id))
					{
						this.m_closeDic.Add(current.id, current);
					}
					this.m_openDic.DeleteValue(current);
				}
			}
			else
			{
				// Same expansion as above, but Append puts each grid at the tail, so grids are
				// expanded first in, first out, regardless of F.
				this.m_openDic.Append(startGrid);
				while (!this.m_openDic.IsEmpty())
				{
					Grid current = this.m_openDic.Head.Next as Grid;
					if (current.x == endGrid.x && current.y == endGrid.y)
					{
						this.SavePath(current);
						break;
					}
					for (int j = 0; j < this.m_intArrowCount; j++)
					{
						int nextX = current.x + this.m_arrNaviArrow[j, 0];
						int nextY = current.y + this.m_arrNaviArrow[j, 1];
						if (nextX >= 0 && nextX < this.m_mapWidth && nextY >= 0 && nextY < this.m_mapHeight)
						{
							Grid neighbor = this.m_map[nextX, nextY];
							if (neighbor.type != GridType.Obstacle)
							{
								if (neighbor.indexCount != this.indexCount)
								{
									neighbor.Reset();
									neighbor.indexCount = this.indexCount;
								}
								float newG = current.G + this.Heuristic(current.x, current.y, nextX, nextY);
								if (newG > neighbor.G)
								{
									bool inOpen = this.m_openDic.ContainValue(neighbor);
									bool inClosed = this.m_closeDic.ContainsKey(neighbor.id);
									if (inOpen || inClosed)
									{
										continue;
									}
								}
								this.m_openDic.DeleteValue(neighbor);
								this.m_closeDic.Remove(neighbor.id);
								neighbor.G = newG;
								neighbor.H = this.Heuristic(nextX, nextY, toCell.intX, toCell.intY);
								neighbor.F = neighbor.G + neighbor.H;
								neighbor.parent = current;
								this.m_openDic.Append(neighbor);
							}
						}
					}
					if (!this.m_closeDic.ContainsKey(current.id))
					{
						this.m_closeDic.Add(current.id, current);
					}
					this.m_openDic.DeleteValue(current);
				}
			}
		}

		public void FindJumpPath(Vector2 from, Vector2 to)
		{
		}

		/// <summary>
		/// Returns 1.414 for the four diagonal offsets and 1 for any other offset.
		/// </summary>
		private float Cost(int offsetX, int offsetY)
		{
			if ((offsetX == -1 && offsetY == -1) || (offsetX == -1 && offsetY == 1) || (offsetX == 1 && offsetY == 1) || (offsetX == 1 && offsetY == -1))
			{
				return 1.414f;
			}
			return 1f;
		}

		/// <summary>
		/// Absolute cross product of (cell − end) and (start − end), scaled by 0.001 and truncated;
		/// it grows with the cell's distance from the start–end line. Example: cell (3,1), start
		/// (0,0), end (4,4) gives |(−1)(−4) − (−4)(−3)| = 8, and 8 × 0.001 truncates to 0.
		/// </summary>
		private int Ties(int x, int y, int startX, int startY, int endX, int endY)
		{
			int dx = x - endX;
			int dy = y - endY;
			int startDx = startX - endX;
			int startDy = startY - endY;
			int result = (int)(Mathf.Abs(dx * startDy - startDx * dy) * 0.001f);
			return result;
		}

		/// <summary>
		/// Clearing the open list also nulls each grid's links, so ContainValue reports them absent
		/// in the next search.
		/// </summary>
		private void Reset()
		{
			this.m_nodeList.Clear();
			this.m_openDic.Clear();
			this.m_closeDic.Clear();
		}

		private void ResetAllGridData()
		{
			for (int i = 0; i < this.m_mapWidth; i++)
			{
				for (int j = 0; j < this.m_mapHeight; j++)
				{
					this.m_map[i, j].Reset();
				}
			}
		}

		/// <summary>
		/// Straight-line distance in cells, e.g. (0,0) to (3,4) gives 5; used both for H and for
		/// the step cost.
		/// </summary>
		private float Heuristic(int nodeX, int nodeY, int goalX, int goalY)
		{
			return Mathf.Sqrt(Mathf.Pow((float)(goalX - nodeX), 2f) + Mathf.Pow((float)(goalY - nodeY), 2f));
		}

		private float HeuristicExt(Grid startPos, Grid endPos)
		{
			return 2.14748365E+09f;
		}

		/// <summary>
		/// Walks parent links from the goal back to the start, whose parent is null after its
		/// Reset, adds each cell's centre, then reverses so the list runs start to goal before
		/// thinning it.
		/// </summary>
		private void SavePath(Grid grid)
		{
			for (Grid node = grid; node != null; node = node.parent)
			{
				this.m_adjustPos = this.m_terrain.data.CellToPostion(node.x, node.y);
				this.m_adjustPos.x += this.m_terrain.cellSize * 0.5f;
				this.m_adjustPos.y += this.m_terrain.cellSize * 0.5f;
				this.m_nodeList.Add(this.m_adjustPos);
			}
			this.m_nodeList.Reverse();
			this.m_nodeList = this.OptimizePathNodeNum(this.m_nodeList);
		}

		/// <summary>
		/// Keeps the first and last points, and for each middle point keeps its predecessor when
		/// the segment from the last kept point to it crosses a blocked cell. Example: for A, B, C,
		/// D with A–C blocked the result is A, B, D; with nothing blocked it is A, D.
		/// </summary>
		private List<Vector2> OptimizePathNodeNum(List<Vector2> nodeList)
		{
			if (nodeList.Count > 0)
			{
				List<Vector2> result = new List<Vector2>();
				result.Add(nodeList[0]);
				for (int i = 1; i < nodeList.Count - 1; i++)
				{
					Vector2 lastPos = result[result.Count - 1];
					Vector2 curPos = nodeList[i];
					if (this.IsIntersectBlock(lastPos, curPos))
					{
						result.Add(nodeList[i - 1]);
					}
				}
				result.Add(nodeList[nodeList.Count - 1]);
				return result;
			}
			return nodeList;
		}

		/// <summary>
		/// Only lists of more than four points change. From the first two points on, a later point
		/// is kept when the angle at the last kept point, between the way back and the way to it,
		/// is under 180 − optimizeAngle; with the default 15, a straight run (180°) is dropped and
		/// a 90° turn kept. The second-to-last and last points are always kept.
		/// </summary>
		public List<Vector2> OptimizePathSmooth(List<Vector2> nodeList, float optimizeAngle = 15f)
		{
			if (nodeList.Count > 4)
			{
				List<Vector2> result = new List<Vector2>();
				float angle = 0f;
				float maxAngle = 180f - optimizeAngle;
				result.Add(nodeList[0]);
				result.Add(nodeList[1]);
				for (int i = 2; i < nodeList.Count - 1; i++)
				{
					Vector2 prevPrev = result[result.Count - 2];
					Vector2 prev = result[result.Count - 1];
					Vector2 curPos = nodeList[i];
					angle = Vector2.Angle(prevPrev - prev, curPos - prev);
					if (angle < maxAngle)
					{
						result.Add(curPos);
					}
					else if (i == nodeList.Count - 2)
					{
						result.Add(curPos);
					}
				}
				result.Add(nodeList[nodeList.Count - 1]);
				return result;
			}
			return nodeList;
		}

		/// <summary>
		/// Tests every cell in the box spanned by the two points' cells; an obstacle cell, or any
		/// cell in m_cells, blocks when the segment crosses one of its four edges, built from i ×
		/// cellSize and j × cellSize.
		/// </summary>
		private bool IsIntersectBlock(Vector2 p1, Vector2 p2)
		{
			Segment2D path = new Segment2D(p1, p2);
			MapCell cell1 = this.m_terrain.data.PostionToCell(p1);
			MapCell cell2 = this.m_terrain.data.PostionToCell(p2);
			int minX = Math.Min(cell1.intX, cell2.intX);
			int maxX = Math.Max(cell1.intX, cell2.intX);
			int minY = Math.Min(cell1.intY, cell2.intY);
			int maxY = Math.Max(cell1.intY, cell2.intY);
			float cellSize = this.m_terrain.cellSize;
			for (int i = minX; i <= maxX; i++)
			{
				for (int j = minY; j <= maxY; j++)
				{
					if (this.m_map[i, j].type == GridType.Obstacle || (this.m_cells != null && this.m_cells.IsInCells(i, j)))
					{
						Vector2 bottomLeft = new Vector2((float)i * cellSize, (float)j * cellSize);
						Vector2 topLeft = new Vector2((float)i * cellSize, (float)(j + 1) * cellSize);
						Vector2 topRight = new Vector2((float)(i + 1) * cellSize, (float)(j + 1) * cellSize);
						Vector2 bottomRight = new Vector2((float)(i + 1) * cellSize, (float)j * cellSize);
						Segment2D left = new Segment2D(bottomLeft, topLeft);
						Segment2D top = new Segment2D(topLeft, topRight);
						Segment2D right = new Segment2D(topRight, bottomRight);
						Segment2D bottom = new Segment2D(bottomRight, bottomLeft);
						if (Segment2D.IsIntersect(path, left) || Segment2D.IsIntersect(path, top) || Segment2D.IsIntersect(path, right) || Segment2D.IsIntersect(path, bottom))
						{
							return true;
						}
					}
				}
			}
			return false;
		}

		public void Render(float curTime, float tick)
		{
		}

		/// <summary>
		/// Ids run from 1 in x-major order, so id = x × height + y + 1; with height 10, cell (2,3)
		/// gets 24. A cell is an obstacle when it is in m_cells or fails ValidBlock; new grids hold
		/// indexCount -1, so generation 1 differs from all of them.
		/// </summary>
		private void InitMap()
		{
			int nextId = 1;
			this.indexCount = 0;
			this.m_mapWidth = this.m_terrain.data.intXCount;
			this.m_mapHeight = this.m_terrain.data.intYCount;
			this.m_map = new Grid[this.m_mapWidth, this.m_mapHeight];
			for (int i = 0; i < this.m_mapWidth; i++)
			{
				for (int j = 0; j < this.m_mapHeight; j++)
				{
					this.m_map[i, j] = new Grid(nextId, i, j);
					nextId++;
					if (this.m_cells != null && this.m_cells.IsInCells(i, j))
					{
						this.m_map[i, j].type = GridType.Obstacle;
					}
					else if (!this.m_terrain.data.ValidBlock(i, j))
					{
						this.m_map[i, j].type = GridType.Obstacle;
					}
					else
					{
						this.m_map[i, j].type = GridType.Normal;
					}
				}
			}
		}
	}
}
