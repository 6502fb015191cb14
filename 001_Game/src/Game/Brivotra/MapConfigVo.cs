/*
 * Protobuf-net contract gathering a map's configuration: a weather int and seven dictionaries
 * keyed by string. They hold path, polygon, point and cube elements, lists of grid records,
 * actions and cameras. SceneConfigVo owns one of these as mapVo. No member here sets IsRequired,
 * so a weather of 0 is left out of the output.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Game.Brivotra
{
    [Serializable]
    [ProtoContract(Name = @"MapConfigVo")]
    public class MapConfigVo : IExtensible
    {
        /// <summary>
        /// Every dictionary is created here, so lookups on a new instance, or on data missing a
        /// tag, find an empty dictionary instead of null. Decoded pairs are added into these.
        /// </summary>
        public MapConfigVo() {
            mapElementPathDic = new Dictionary<string, MapElementPathConfigVo>();
            mapElementPolygonDic = new Dictionary<string, MapElementPolygonConfigVo>();
            specialGridDic = new Dictionary<string, List<MapGridConfigVo>>();
            mapActionDic = new Dictionary<string, MapActionConfigVo>();
            mapElementPointDic = new Dictionary<string, MapElementPointConfigVo>();
            mapElementCubeDic = new Dictionary<string, MapElementCubeConfigVo>();
            mapCameraDic = new Dictionary<string, MapCameraConfigVo>();
        }

        [ProtoMember(1, Name = @"mapWeather", DataFormat = DataFormat.Default)]
        public int mapWeather;
        [ProtoMember(2, Name = @"mapElementPathDic", DataFormat = DataFormat.Default)]
    public Dictionary<string, MapElementPathConfigVo> mapElementPathDic;
        [ProtoMember(3, Name = @"mapElementPolygonDic", DataFormat = DataFormat.Default)]
        public Dictionary<string, MapElementPolygonConfigVo> mapElementPolygonDic;
        /// <summary>
        /// The C# field is specialGridDic while the contract name is specialCellDic; tag 4 is what
        /// links them on the wire. Each value is a whole list of MapGridConfigVo records.
        /// </summary>
        [ProtoMember(4, Name = @"specialCellDic", DataFormat = DataFormat.Default)]
        public Dictionary<string, List<MapGridConfigVo>> specialGridDic;
        [ProtoMember(5, Name = @"mapActionDic", DataFormat = DataFormat.Default)]
        public Dictionary<string, MapActionConfigVo> mapActionDic;
        [ProtoMember(6, Name = @"mapElementPointDic", DataFormat = DataFormat.Default)]
        public Dictionary<string, MapElementPointConfigVo> mapElementPointDic;
        [ProtoMember(7, Name = @"mapElementCubeDic", DataFormat = DataFormat.Default)]
        public Dictionary<string, MapElementCubeConfigVo> mapElementCubeDic;
        [ProtoMember(8, Name = @"mapCameraDic", DataFormat = DataFormat.Default)]
        public Dictionary<string, MapCameraConfigVo> mapCameraDic;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
