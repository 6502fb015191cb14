/*
 * Protobuf-net contract for a polygon element in MapConfigVo.mapElementPolygonDic: id, name and
 * type, a SerialPoint2D center, a list of SerialPoint2D points, a resource id and an int state.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Game.Brivotra
{
    [Serializable]
    [ProtoContract(Name = @"MapElementPolygonConfigVo")]
    public class MapElementPolygonConfigVo : IExtensible
    {
        public MapElementPolygonConfigVo() {
            // centerPoint and pointList are built here, so neither is null on a new instance.
            // Decoded tag 5 entries are added to the list in data order.
            centerPoint = new SerialPoint2D();
            pointList = new List<SerialPoint2D>();
        }

        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.Default)]
        public int id;
        [ProtoMember(2, IsRequired = true, Name = @"name", DataFormat = DataFormat.Default)]
        public string name;
        [ProtoMember(3, IsRequired = true, Name = @"type", DataFormat = DataFormat.Default)]
        public string type;
        [ProtoMember(4, IsRequired = true, Name = @"centerPoint", DataFormat = DataFormat.Default)]
        public SerialPoint2D centerPoint;
        [ProtoMember(5, IsRequired = true, Name = @"pointList", DataFormat = DataFormat.Default)]
        public List<SerialPoint2D> pointList;
        /// <summary>
        /// resId is found by tag 6; its contract name is end, and its C# name does not have to
        /// match.
        /// </summary>
        [ProtoMember(6, IsRequired = true, Name = @"end", DataFormat = DataFormat.Default)]
        public string resId;
        [ProtoMember(7, IsRequired = true, Name = @"state", DataFormat = DataFormat.Default)]
        public int state;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
