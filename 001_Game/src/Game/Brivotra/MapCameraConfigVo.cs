/*
 * Protobuf-net contract for a camera entry in MapConfigVo.mapCameraDic: an int id, a SerialPoint3D
 * position, a float speed and a region name.
 */
using System;
using ProtoBuf;

namespace Game.Brivotra
{
    [Serializable]
    [ProtoContract(Name = @"MapCameraConfigVo")]
    public class MapCameraConfigVo : IExtensible
    {
        public MapCameraConfigVo()
        {
            // pos is created up front, so a new instance, or one read from data lacking tag 2,
            // still has a position object to read.
            pos = new SerialPoint3D();
        }

        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.Default)]
        public int id;
        [ProtoMember(2, IsRequired = true, Name = @"pos", DataFormat = DataFormat.Default)]
        public SerialPoint3D pos;
        [ProtoMember(3, IsRequired = true, Name = @"speed", DataFormat = DataFormat.Default)]
        public float speed;
        [ProtoMember(4, IsRequired = true, Name = @"regionName", DataFormat = DataFormat.Default)]
        public string regionName;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
