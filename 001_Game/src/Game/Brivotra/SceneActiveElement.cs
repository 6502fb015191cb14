/*
 * One element of SceneActiveInfoVo.elements. It holds a name, two int codes (type and playType),
 * an active string, a float eachTime and an int playCount.
 */
namespace Game.Brivotra {
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"SceneActiveElement")]
    public class SceneActiveElement : ProtoBuf.IExtensible
    {
        public SceneActiveElement() { }
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"name", DataFormat = ProtoBuf.DataFormat.Default)]
        public string name;

        /// <summary>
        /// type and playType are plain ints in this contract, written as varints, and the contract
        /// itself puts no range on them.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"type", DataFormat = ProtoBuf.DataFormat.Default)]
        public int type;

        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"playType", DataFormat = ProtoBuf.DataFormat.Default)]
        public int playType;

        [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"active", DataFormat = ProtoBuf.DataFormat.Default)]
        public string active;

        /// <summary>
        /// eachTime is a fixed 32-bit float, while playCount below is a varint int.
        /// </summary>
        [ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"eachTime", DataFormat = ProtoBuf.DataFormat.Default)]
        public float eachTime;

        [ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"playCount", DataFormat = ProtoBuf.DataFormat.Default)]
        public int playCount;
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
