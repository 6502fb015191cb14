/*
 * Wraps a map's terrain data and exposes its coordinate, altitude, cell and block queries. Most
 * queries return zero, an empty cell or false when no data is loaded. IsStand combines terrain
 * validity with the owning map's obstacle cells to decide whether a position or cell can be stood
 * on.
 */
using UnityEngine;

namespace Game.Brivotra
{
	public class TerrainCache
	{
		private NxMapObj m_mapObj;
		private TerrainData m_data;

		/// <summary>
		/// Reads the static cell size shared by every TerrainData, not a value held per map.
		/// </summary>
		public float cellSize
		{
			get
			{
				return TerrainData.cellSize;
			}
		}

		public Vector3 mapRoot
		{
			get
			{
				return this.m_data.mapRoot;
			}
			set
			{
				this.m_data.mapRoot = value;
			}
		}

		public TerrainData data
		{
			get
			{
				return this.m_data;
			}
		}

		public TerrainCache(TerrainData data, NxMapObj mapObj)
		{
			this.m_data = data;
			this.m_mapObj = mapObj;
		}

		public Vector3 PositionToView(Vector2 position)
		{
			if (this.m_data != null)
			{
				return this.m_data.PositionToView(position);
			}
			return Vector3.zero;
		}

		public Vector2 ViewToPosition(Vector3 pointView)
		{
			if (this.m_data != null)
			{
				return this.m_data.ViewToPosition(pointView);
			}
			// The Vector3.zero fallback converts implicitly to a zero Vector2.
			return Vector3.zero;
		}

		public float PositionToAltitude(Vector2 position)
		{
			if (this.m_data != null)
			{
				return this.m_data.PositionToAltitude(position);
			}
			return 0f;
		}

		public float GetPositionAltitude(Vector2 position)
		{
			if (this.m_data != null)
			{
				return this.m_data.GetPositionAltitude(position);
			}
			return 0f;
		}

		public MapCell PostionToCell(Vector2 position)
		{
			if (this.m_data != null)
			{
				return this.m_data.PostionToCell(position);
			}
			return MapCell.zero;
		}

		public Vector2 CellToPostion(MapCell cell)
		{
			if (this.m_data != null)
			{
				return this.m_data.CellToPostion(cell);
			}
			return Vector2.zero;
		}

		public Vector2 CellToPostion(int intX, int intY)
		{
			if (this.m_data != null)
			{
				return this.m_data.CellToPostion(intX, intY);
			}
			return Vector2.zero;
		}

		public bool isValid(Vector2 position)
		{
			return this.m_data != null && this.m_data.isValid(position);
		}

		/// <summary>
		/// A position can be stood on when its block is valid and its cell is not among the map's
		/// obstacle cells. With no obstacle set, every valid position counts.
		/// </summary>
		public bool IsStand(Vector2 position)
		{
			if (!this.m_data.isValid(position))
			{
				return false;
			}
			MapCells mapCells = this.m_mapObj.GetMapCells(MapCellType.Obstacle);
			return mapCells == null || !mapCells.IsInCells(this.m_mapObj.terrain.PostionToCell(position));
		}

		public bool IsStand(int intX, int intY)
		{
			if (!this.m_data.ValidBlock(intX, intY))
			{
				return false;
			}
			MapCells mapCells = this.m_mapObj.GetMapCells(MapCellType.Obstacle);
			return mapCells == null || !mapCells.IsInCells(intX, intY);
		}

		/// <summary>
		/// Returns true when the stepped target is on valid terrain. Otherwise it returns false and
		/// psEdge receives the farthest valid point found along the step, or the start point.
		/// </summary>
		public bool isValid(Vector2 posCenter, Vector2 posStep, ref Vector2 psEdge)
		{
			return this.m_data != null && this.m_data.isValid(posCenter, posStep, ref psEdge);
		}

		public int GetBlock(int intX, int intY)
		{
			if (this.m_data != null)
			{
				return this.m_data.GetBlock(intX, intY);
			}
			return 0;
		}

		public int GetBlock(MapCell cell)
		{
			if (this.m_data != null)
			{
				return this.m_data.GetBlock(cell);
			}
			return 0;
		}

		public int GetBlock(Vector2 position)
		{
			if (this.m_data != null)
			{
				return this.m_data.GetBlock(position);
			}
			return 0;
		}

		public bool ValidBlock(int intX, int intY)
		{
			return this.m_data != null && this.m_data.ValidBlock(intX, intY);
		}

		/// <summary>
		/// Both positions are clamped to edge cells before the comparison, so two off-map points
		/// beyond the same edge can share a block. With no data, both blocks are 0 and any two
		/// positions match.
		/// </summary>
		public bool InSameBlock(Vector2 pos1, Vector2 pos2)
		{
			int block = this.GetBlock(pos1);
			int block2 = this.GetBlock(pos2);
			return block == block2;
		}

		public void Destroy()
		{
		}
	}
}
