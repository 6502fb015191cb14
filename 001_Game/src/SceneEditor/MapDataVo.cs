/*
 * Holds the height mesh's vertices, triangles and size, plus the grid coordinates of each sampled
 * cell, keyed like the height table.
 */
using UnityEngine;
using System.Collections.Generic;

namespace SceneEditor
{
    public class MapDataVo
    {
        public Vector3[] vList;
        public float length;
        public float width;
        public int trianglesNum;
        public int[] indexList;
        public Dictionary<int, Vector2> posDic = new Dictionary<int, Vector2>();
    }
}
