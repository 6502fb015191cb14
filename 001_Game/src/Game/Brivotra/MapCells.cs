/*
 * Marks listed grid cells as occupied in a w by h boolean array and answers lookups by cell or by
 * coordinates.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Game.Brivotra
{
    public class MapCells
    {
        public bool[,] m_arrCells;
        public MapCells(List<MapCell> listCell, int w, int h)
        {
            m_arrCells = new bool[w, h];
            MapCell cell;
            for (int i = 0; i < listCell.Count; i++)
            {
                cell = listCell[i];
                // Coordinates outside 0..w-1 or 0..h-1 throw IndexOutOfRangeException here and in
                // the lookups; duplicate cells are harmless.
                m_arrCells[cell.intX, cell.intY] = true;
            }
        }

        public bool IsInCells(MapCell cell)
        {
            return m_arrCells[cell.intX, cell.intY];
        }

        public bool IsInCells(int intX,int intY)
        {
            return m_arrCells[intX, intY];
        }
    }
}
