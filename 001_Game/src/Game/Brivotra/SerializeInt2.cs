/*
 * Pair of signed integers x and y under tags 1 and 2.
 */
namespace Game.Brivotra {
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"SerializeInt2")]
    public class SerializeInt2 : ProtoBuf.IExtensible
    {
        public SerializeInt2() {}

        /// <summary>
        /// The default format writes int as a varint, so a value such as -1 takes ten bytes while 0
        /// to 127 takes one.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"x", DataFormat = ProtoBuf.DataFormat.Default)]
        public int x;

        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"y", DataFormat = ProtoBuf.DataFormat.Default)]
        public int y;

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
