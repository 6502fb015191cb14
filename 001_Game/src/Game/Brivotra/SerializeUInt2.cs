/*
 * Pair of unsigned integers x and y under tags 1 and 2, the unsigned counterpart of SerializeInt2.
 */
namespace Game.Brivotra {
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"SerializeUInt2")]
    public class SerializeUInt2 : ProtoBuf.IExtensible
    {
        public SerializeUInt2() {}

        /// <summary>
        /// uint is written as a varint, so 0 to 127 takes one byte and the largest value,
        /// 4294967295, takes five.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"x", DataFormat = ProtoBuf.DataFormat.Default)]
        public uint x;

        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"y", DataFormat = ProtoBuf.DataFormat.Default)]
        public uint y;

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
