/*
 * One item in PreloadPoolConfigVo.itemList, holding a resId string and a type string under tags 1
 * and 2.
 */
namespace Game.Brivotra {
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"PreloadItemConfigVo")]
    public class PreloadItemConfigVo : ProtoBuf.IExtensible
    {
        public PreloadItemConfigVo() {}

        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"resId", DataFormat = ProtoBuf.DataFormat.Default)]
        public string resId;

        /// <summary>
        /// type is a plain string with no enum behind it in this contract, so any text is accepted
        /// when the data is read.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"type", DataFormat = ProtoBuf.DataFormat.Default)]
        public string type;

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
