/*
 * Holds a terrain grid loaded from a serialized map and answers spatial queries on it. Positions
 * are planar (x, y) offsets from mapRoot, and the 2D y maps to world z. A position falls in the
 * cell given by its coordinates divided by the static cellSize. A block is valid only when all
 * four of its corner vertices are valid, and heights are interpolated across a cell from its
 * corner heights, with optional overrides for each corner.
 */
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;

namespace Game.Brivotra
{
	public class TerrainData
	{
		public string strKey;

		[NoToLuaAttribute]
		public TerrainVo m_terrainVo;
		private Vector3 m_mapRoot = Vector3.zero;

		private Vector3 startVector3;

		private Vector3 endVector3;

		private Vector3 slopeVector3;

		public float[] m_terrainListHeight;

		public Dictionary<int, float[]> m_specialPointHeight;

		public bool[] m_mapTerrainValid;

		public int[] m_terrainBlock;

		private float m_standardMultiple;

		private int m_intXCount;

		private int m_intYCount;

		/// <summary>
		/// This field is static, so every TerrainData shares the value assigned last.
		/// </summary>
		public static float cellSize;

		public Vector3 mapRoot
		{
			get
			{
				return this.m_mapRoot;
			}
			set
			{
				this.m_mapRoot = value;
			}
		}

		public float standardMultiple
		{
			get
			{
				return this.m_standardMultiple;
			}
			set
			{
				this.m_standardMultiple = value;
			}
		}

		public int intXCount
		{
			get
			{
				return this.m_intXCount;
			}
			set
			{
				this.m_intXCount = value;
			}
		}

		public int intYCount
		{
			get
			{
				return this.m_intYCount;
			}
			set
			{
				this.m_intYCount = value;
			}
		}

		[NoToLua]
		public TerrainVo terrainVo
		{
			get
			{
				return this.m_terrainVo;
			}
		}

		public Vector2 ViewToPosition(Vector3 pointView)
		{
			// Only views whose cell lies inside the grid and whose block is valid map back to a
			// position. Anything else returns the zero vector, which cannot be told apart from a
			// real origin position.
			Vector3 vector = pointView - this.mapRoot;
			int num = (int)(vector.x / TerrainData.cellSize);
			int num2 = (int)(vector.z / TerrainData.cellSize);
			if (num < 0 || num >= this.intXCount - 1 || num2 < 0 || num2 >= this.intYCount - 1)
			{
				return Vector2.zero;
			}
			if (!this.isValid(new Vector2(vector.x, vector.z)))
			{
				return Vector2.zero;
			}
			return new Vector2(vector.x, vector.z);
		}

		public Vector3 PositionToView(Vector2 position)
		{
			int intX = (int)(position.x / TerrainData.cellSize);
			int intY = (int)(position.y / TerrainData.cellSize);
			if (this.ValidBlock(intX, intY))
			{
				Vector3 vector = this.mapRoot;
				return new Vector3(vector.x + position.x, this.mapRoot.y + this.GetPostionHeight(intX, intY, position), this.mapRoot.z + position.y);
			}
			return this.mapRoot + Vector3.zero;
		}

		public float PositionToAltitude(Vector2 position)
		{
			int num = (int)(position.x / TerrainData.cellSize);
			int num2 = (int)(position.y / TerrainData.cellSize);
			if (this.ValidBlock(num, num2))
			{
				return this.GetPostionHeight(num, num2, position);
			}
			return 0f;
		}

		public float GetPositionAltitude(Vector2 position)
		{
			int num = (int)(position.x / TerrainData.cellSize);
			int num2 = (int)(position.y / TerrainData.cellSize);
			// Unlike PositionToAltitude, this skips the block check, so the cell indices must
			// already be inside the grid.
			return this.GetPostionHeight(num, num2, position);
		}

		public MapCell PostionToCell(Vector2 position)
		{
			int num = (int)(position.x / TerrainData.cellSize);
			int num2 = (int)(position.y / TerrainData.cellSize);
			// Clamps the cell to the grid. With cellSize 1 and 10 columns, x = −3 gives column 0
			// and x = 42 gives column 9.
			num = ((num < 0) ? 0 : num);
			num2 = ((num2 < 0) ? 0 : num2);
			num = ((num < this.intXCount) ? num : (this.intXCount - 1));
			num2 = ((num2 < this.intYCount) ? num2 : (this.intYCount - 1));
			return new MapCell(num, num2, 0, 0);
		}

		public Vector2 CellToPostion(MapCell cell)
		{
			return this.CellToPostion(cell.intX, cell.intY);
		}

		public Vector2 CellToPostion(int intX, int intY)
		{
			intX = ((intX < 0) ? 0 : intX);
			intY = ((intY < 0) ? 0 : intY);
			intX = ((intX < this.intXCount) ? intX : (this.intXCount - 1));
			intY = ((intY < this.intYCount) ? intY : (this.intYCount - 1));
			// Returns the cell's lower corner, not its centre. With cellSize 2, cell (3, 1) gives
			// (6, 2).
			return new Vector2((float)intX * TerrainData.cellSize, (float)intY * TerrainData.cellSize);
		}

		public bool isValid(Vector2 position)
		{
			int intX = (int)(position.x / TerrainData.cellSize);
			int intY = (int)(position.y / TerrainData.cellSize);
			return this.ValidBlock(intX, intY);
		}

		public bool isValid(Vector2 posCenter, Vector2 posStep, ref Vector2 psEdge)
		{
			Vector2 vector = posCenter + posStep;
			if (this.isValid(vector))
			{
				return true;
			}
			Vector2 zero;
			if (this.GetValidPoint(posCenter, vector, posStep.normalized, out zero))
			{
				psEdge = zero;
				return false;
			}
			psEdge = posCenter;
			return false;
		}

		public bool ValidBlock(int intX, int intY)
		{
			// The vertex arrays hold intXCount × intYCount entries, so the last row and the last
			// column have no block. Cell (x, y) needs vertices (x, y), (x+1, y), (x, y+1) and
			// (x+1, y+1) all to be valid.
			return intX >= 0 && intX < this.intXCount - 1 && intY >= 0 && intY < this.intYCount - 1 && this.isValidTerrain(intX, intY) && this.isValidTerrain(intX + 1, intY) && this.isValidTerrain(intX, intY + 1) && this.isValidTerrain(intX + 1, intY + 1);
		}

		public int GetBlock(int intX, int intY)
		{
			return this.m_terrainBlock[intY * this.intXCount + intX];
		}

		public int GetBlock(Vector2 position)
		{
			return this.GetBlock(this.PostionToCell(position));
		}

		public int GetBlock(MapCell cell)
		{
			return this.GetBlock(cell.intX, cell.intY);
		}

		private bool GetValidPoint(Vector2 posStart, Vector2 posEnd, Vector2 header, out Vector2 validPos)
		{
			int num = (int)(posEnd.x / TerrainData.cellSize);
			int num2 = (int)(posEnd.y / TerrainData.cellSize);
			int num3 = (int)(posStart.x / TerrainData.cellSize);
			int num4 = (int)(posStart.y / TerrainData.cellSize);
			num = ((num > 0) ? ((num < this.intXCount) ? num : (this.intXCount - 1)) : 0);
			num2 = ((num2 > 0) ? ((num2 < this.intYCount) ? num2 : (this.intYCount - 1)) : 0);
			// Steps back toward the start one cell length at a time, starting from the cell
			// distance rounded down. For a target 3 cells away it tests 3, 2, 1 and 0 cell lengths
			// along header and returns the first valid point.
			int num5 = (int)Mathf.Sqrt((float)((num - num3) * (num - num3) + (num2 - num4) * (num2 - num4)));
			for (int i = num5; i >= 0; i--)
			{
				posEnd = posStart + header * (float)i * TerrainData.cellSize;
				if (this.isValid(posEnd))
				{
					validPos = posEnd;
					return true;
				}
			}
			validPos = Vector2.zero;
			return false;
		}

		private bool isValidTerrain(int intX, int intY)
		{
			return this.m_mapTerrainValid[intY * this.intXCount + intX];
		}

		private float GetPostionHeight(int intX, int intY, Vector2 position)
		{
			// Bilinear blend. num and num6 are the offsets inside the cell, scaled to 0–1 by
			// standardMultiple, which the loader sets to 1 / cellSize. Override slots 0 and 2 are
			// the lower row, and 1 and 3 the upper row. Example: with cellSize 2 and an x offset
			// of 1, corner heights 4 and 6 give 5.
			float num = position.x - (float)intX * TerrainData.cellSize;
			int num2 = intY * this.intXCount + intX;
			int num3 = (intY + 1) * this.intXCount + intX;
			float num4 = this.GetAverageHeight(this.GetSpecialPointHeight(num2, 0), this.GetSpecialPointHeight(num2 + 1, 2), num);
			float num5 = this.GetAverageHeight(this.GetSpecialPointHeight(num3, 1), this.GetSpecialPointHeight(num3 + 1, 3), num);
			float num6 = position.y - (float)intY * TerrainData.cellSize;
			return this.GetAverageHeight(num4, num5, num6);
		}

		private float GetAverageHeight(float height1, float height2, float factor)
		{
			return height1 + (height2 - height1) * factor * this.standardMultiple;
		}

		private float GetSpecialPointHeight(int key, int index)
		{
			// A corner uses its override only when the vertex has an override entry and that slot
			// is not float.MinValue. Otherwise it uses the vertex's shared height.
			return (!this.m_specialPointHeight.ContainsKey(key) || this.m_specialPointHeight[key][index] == float.MinValue) ? this.m_terrainListHeight[key] : this.m_specialPointHeight[key][index];
		}
	}
}
