/*
 * Protobuf-net contract for a cube element stored in MapConfigVo.mapElementCubeDic: id, name and
 * type, a center point, a list of SerialPoint3D points and a resource id.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Game.Brivotra
{
    [Serializable]
    [ProtoContract(Name = @"MapElementCubeConfigVo")]
    public class MapElementCubeConfigVo : IExtensible
    {
        /// <summary>
        /// centerPoint and pointList start non-null, so an instance read from data lacking tags 5
        /// or 6 still exposes a default point and an empty list.
        /// </summary>
        public MapElementCubeConfigVo() {
            centerPoint = new SerialPoint3D();
            pointList = new List<SerialPoint3D>();
        }

        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.Default)]
        public int id;
        [ProtoMember(2, IsRequired = true, Name = @"name", DataFormat = DataFormat.Default)]
        public string name;
        [ProtoMember(3, IsRequired = true, Name = @"type", DataFormat = DataFormat.Default)]
        public string type;
        [ProtoMember(5, IsRequired = true, Name = @"centerPoint", DataFormat = DataFormat.Default)]
        public SerialPoint3D centerPoint;
        [ProtoMember(6, IsRequired = true, Name = @"pointList", DataFormat = DataFormat.Default)]
        public List<SerialPoint3D> pointList;
        /// <summary>
        /// resId carries tag 4 under contract name end; tags, not declaration order, fix its place
        /// in the output, before centerPoint.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = @"end", DataFormat = DataFormat.Default)]
        public string resId;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
