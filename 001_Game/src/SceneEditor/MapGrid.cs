/*
 * Plain data holder pairing a grid cell's x,y coordinates with a name, an integer type, a block
 * number and a colour.
 */
using UnityEngine;

namespace SceneEditor
{
	public class MapGrid
	{
		public string name;
		public int x;
		public int y;
		public int type;
        public int block;
		public Color color;

		public MapGrid(string name, int x, int y, int type, int block, Color color)
		{
			this.name = name;
			this.x = x;
			this.y = y;
			this.type = type;
			this.block = block;
			this.color = color;
		}
	}
}
