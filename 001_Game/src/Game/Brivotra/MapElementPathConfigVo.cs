/*
 * Protobuf-net contract for a path element kept in MapConfigVo.mapElementPathDic: id, name and
 * type, a list of SerialPoint3D points, and a resource id.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Game.Brivotra
{
    [Serializable]
    [ProtoContract(Name = @"MapElementPathConfigVo")]
    public class MapElementPathConfigVo : IExtensible
    {
        public MapElementPathConfigVo() {
            // pointList starts empty, and decoded points are appended in the order they appear in
            // the data, so a path without tag 4 reads as zero points.
            pointList = new List<SerialPoint3D>();
        }

        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.Default)]
        public int id;
        [ProtoMember(2, IsRequired = true, Name = @"name", DataFormat = DataFormat.Default)]
        public string name;
        [ProtoMember(3, IsRequired = true, Name = @"type", DataFormat = DataFormat.Default)]
        public string type;
        [ProtoMember(4, IsRequired = true, Name = @"pointList", DataFormat = DataFormat.Default)]
        public List<SerialPoint3D> pointList;
        [ProtoMember(5, IsRequired = true, Name = @"end", DataFormat = DataFormat.Default)]
        public string resId;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
