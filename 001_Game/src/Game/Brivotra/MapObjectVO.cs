/*
 * Creation data for a map object. It carries a prefab name and terrain config, and its OBJ_MAP
 * type makes NxObjectManager.AddNxObject build an NxMapObj.
 */
namespace Game.Brivotra
{
    public class MapObjectVO : NxObjectVO
    {
        public string strModePrefab;
        public TerrainData dataTerrainConfig;

        public MapObjectVO(string strPrefab, TerrainData dataTerrain, NxData nxdata)
        {
            // Takes a new id from NxObjIDGenerator, and NxObj.Destroy passes it back through
            // freeId.
            nObjectID = NxObjIDGenerator.nextId;
            nClassType = ObjType.OBJ_MAP;
            strModePrefab = strPrefab;
            dataTerrainConfig = dataTerrain;
            nxData = nxdata;
        }


    }
}
