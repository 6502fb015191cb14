/*
 * One entry of CreateRoleConfig.listCareer. It holds an intCareer number, name, description and
 * logo strings, an intSex number, a strModel string and a SerialPoint3D pos, tagged 1 to 7.
 */
namespace Game.Brivotra {
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"CreateRoleConfigVo")]
    public class CreateRoleConfigVo : ProtoBuf.IExtensible
    {
        public CreateRoleConfigVo() {}
        /// <summary>
        /// The int members use the default varint format, so values 0 to 127 take one byte and
        /// negatives take ten.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"intCareer", DataFormat = ProtoBuf.DataFormat.Default)]
        public int intCareer;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"strCareerName", DataFormat = ProtoBuf.DataFormat.Default)]
        public string strCareerName;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"strDes", DataFormat = ProtoBuf.DataFormat.Default)]
        public string strDes;
        [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"strCareerLogo", DataFormat = ProtoBuf.DataFormat.Default)]
        public string strCareerLogo;
        [ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"intSex", DataFormat = ProtoBuf.DataFormat.Default)]
        public int intSex;
        [ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"strModel", DataFormat = ProtoBuf.DataFormat.Default)]
        public string strModel;
        /// <summary>
        /// pos is a nested SerialPoint3D message. It has no initializer and is null on a new
        /// instance until set or read.
        /// </summary>
        [ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"pos", DataFormat = ProtoBuf.DataFormat.Default)]
        public SerialPoint3D pos;

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
