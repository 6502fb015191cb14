/*
 * Grid cell value type with coordinates, a type and a block code. Equality and the + and -
 * operators use only intX and intY. Distance measures the straight-line distance between two
 * cells.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public struct MapCell
    {
        public int intX;
        public int intY;
        public int type;

        /// <summary>
        /// 0 为不阻挡，1为正常，2范围特效，3地图角色占位，5齐胸，10mount阻挡，20为走到该格子会发生跳转
        /// </summary>
        public int block;

        /// <summary>
        /// Parameter X and Y fill intX and intY.
        /// </summary>
        public MapCell(int X, int Y, int type, int block)
        {
            intX = X;
            intY = Y;
            this.type = type;
            this.block = block;
        }

        public static float Distance(MapCell a, MapCell b)
        {
            // Euclidean distance: cells (0,0) and (3,4) give sqrt(9+16) = 5.
            return Mathf.Sqrt(Mathf.Pow(a.intX - b.intX, 2) + Mathf.Pow(a.intY - b.intY, 2));
        }

        public static MapCell zero
        {
            // Builds a new all-zero cell on each access.
            get { return new MapCell(0,0,0,0); }
        }

        public static bool operator ==(MapCell a, MapCell b)
        {
            // Cells at the same coordinates are equal even if their type or block differ.
            if (a.intX == b.intX && a.intY == b.intY)
            {
                return true;
            }
            return false;
        }

        public static bool operator !=(MapCell a, MapCell b)
        {
            if (a.intX != b.intX || a.intY != b.intY)
            {
                return true;
            }
            return false;
        }
        public static MapCell operator +(MapCell a, MapCell b)
        {
            // The result keeps only the summed coordinates. type and block are left at 0, so
            // (2,3)+(1,1) is (3,4) with block 0.
            return new MapCell
            {
                intX = a.intX + b.intX,
                intY = a.intY + b.intY
            };
        }
        public static MapCell operator -(MapCell a, MapCell b)
        {
            return new MapCell
            {
                intX = a.intX - b.intX,
                intY = a.intY - b.intY
            };
        }
    }
} 
