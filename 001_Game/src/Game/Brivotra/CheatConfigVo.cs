/*
 * One entry of CheatConfigDic, made of three strings (strTitle, strDes and strCheat) and a bLocal
 * flag, tagged 1 to 4.
 */
namespace Game.Brivotra {
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"CheatConfigVo")]
    public class CheatConfigVo : ProtoBuf.IExtensible
    {
        public CheatConfigVo() {}

        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"strTitle", DataFormat = ProtoBuf.DataFormat.Default)]
        public string strTitle;

        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"strDes", DataFormat = ProtoBuf.DataFormat.Default)]
        public string strDes;

        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"strCheat", DataFormat = ProtoBuf.DataFormat.Default)]
        public string strCheat;

        /// <summary>
        /// Because IsRequired is set, protobuf-net writes this bool even when it is false instead
        /// of omitting the default value.
        /// </summary>
        [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"bLocal", DataFormat = ProtoBuf.DataFormat.Default)]
        public bool bLocal;

        /// <summary>
        /// Extensible.GetExtensionObject below creates this lazily when createIfMissing is true;
        /// otherwise it stays null.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
