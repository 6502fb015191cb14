/*
 * Serializable two-float point with x and y under tags 1 and 2.
 */
namespace Game.Brivotra {
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"SerialPoint2D")]
    public class SerialPoint2D : ProtoBuf.IExtensible
    {
        public SerialPoint2D() { }

        /// <summary>
        /// Both floats use the fixed 32-bit encoding and, because IsRequired is set, are written
        /// even when zero.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"x", DataFormat = ProtoBuf.DataFormat.Default)]
        public float x;

        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"y", DataFormat = ProtoBuf.DataFormat.Default)]
        public float y;

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
