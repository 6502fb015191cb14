/*
 * Protobuf-net contract for a single-point element in MapConfigVo.mapElementPointDic, with id,
 * name and type, a SerialPoint2D position and a resource id.
 */
using System;
using ProtoBuf;

namespace Game.Brivotra
{
    [Serializable]
    [ProtoContract(Name = @"MapElementPointConfigVo")]
    public class MapElementPointConfigVo : IExtensible
    {
        public MapElementPointConfigVo()
        {
            // point exists from construction, so code reading it need not check for null when tag
            // 5 is absent.
            point = new SerialPoint2D();
        }

        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.Default)]
        public int id;
        [ProtoMember(2, IsRequired = true, Name = @"name", DataFormat = DataFormat.Default)]
        public string name;
        [ProtoMember(3, IsRequired = true, Name = @"type", DataFormat = DataFormat.Default)]
        public string type;
        [ProtoMember(5, IsRequired = true, Name = @"point", DataFormat = DataFormat.Default)]
        public SerialPoint2D point;
        /// <summary>
        /// resId uses tag 4 under contract name end; output follows tag order, so it is written
        /// before point.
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
