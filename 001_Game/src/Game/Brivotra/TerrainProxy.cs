/*
 * Loads a map's terrain by name through the serialize proxy and passes a TerrainData to the
 * callback. On success it copies the grid size, heights, overrides, validity and block arrays, and
 * sets the shared cell size. Otherwise the data gets an empty TerrainVo with cell size 1, its
 * arrays stay null, and the shared cell size is not changed.
 */
using UnityEngine;

namespace Game.Brivotra
{
	public class TerrainProxy : SerializeProxy
	{
		public delegate void LoadMapFinish(TerrainData terrainData);

		public TerrainProxy() : base("Terrain")
		{
		}

		public override void OnRegister()
		{
			base.OnRegister();
		}

		public void LoadMap(string mapName, TerrainProxy.LoadMapFinish callBack)
		{
			TerrainData terrainData = new TerrainData();
			TerrainProxy.UnSerialize<TerrainVo>(mapName, delegate(object seriObj)
			{
				TerrainVo terrainVo = seriObj as TerrainVo;
				if (terrainVo != null)
				{
					terrainData.strKey = mapName;
					terrainData.m_terrainVo = terrainVo;
					terrainData.intXCount = terrainVo.length;
					terrainData.intYCount = terrainVo.width;
					terrainData.m_terrainListHeight = terrainVo.m_terrainListHeight;
					terrainData.m_specialPointHeight = terrainData.terrainVo.m_specialPointHeight;
					terrainData.m_mapTerrainValid = terrainVo.m_mapTerrainValid;
					terrainData.m_terrainBlock = terrainVo.m_terrainBlock;
					// Writes the static cell size, which changes it for every TerrainData.
					// standardMultiple stores its reciprocal for height interpolation.
					TerrainData.cellSize = terrainVo.m_fltCellsize;
					terrainData.standardMultiple = 1f / terrainVo.m_fltCellsize;
				}
				else
				{
					TerrainVo terrainVo2 = new TerrainVo();
					terrainData.m_terrainVo = terrainVo2;
					terrainVo2.m_fltCellsize = 1f;
				}
				callBack(terrainData);
			}, "Config/sceneData/", true);
		}
	}
}
