/*
 * Serializable three-float point with x, y and z under tags 1 to 3, used by
 * CreateRoleConfigVo.pos.
 */
namespace Game.Brivotra {
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"SerialPoint3D")]
    public class SerialPoint3D : ProtoBuf.IExtensible
    {
        public SerialPoint3D() {}

        /// <summary>
        /// Each float is a fixed 32-bit value behind a one-byte tag, so a fully written point takes
        /// three five-byte fields, 15 bytes.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"x", DataFormat = ProtoBuf.DataFormat.Default)]
        public float x;

        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"y", DataFormat = ProtoBuf.DataFormat.Default)]
        public float y;

        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"z", DataFormat = ProtoBuf.DataFormat.Default)]
        public float z;

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
