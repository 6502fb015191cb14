/*
 * Pairs an integer key with a content string under tags 1 and 2.
 */
namespace Game.Brivotra {
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"ErrorCodeConfigVo")]
    public class ErrorCodeConfigVo : ProtoBuf.IExtensible
    {
        public ErrorCodeConfigVo() {}

        /// <summary>
        /// The key is an int here, whereas ErrorCodeConfigDic keys its map by string, so moving
        /// entries between them needs a conversion.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"key", DataFormat = ProtoBuf.DataFormat.Default)]
        public int key;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"content", DataFormat = ProtoBuf.DataFormat.Default)]
        public string content;
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
