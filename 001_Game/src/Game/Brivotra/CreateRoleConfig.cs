/*
 * Holds a list of CreateRoleConfigVo entries and an int-to-string map dicWarning, under tags 1 and
 * 2.
 */
using System.Collections.Generic;

namespace Game.Brivotra {
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"CreateRoleConfig")]
    public class CreateRoleConfig : ProtoBuf.IExtensible
    {
        public CreateRoleConfig() { }
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"listCareer", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<CreateRoleConfigVo> listCareer = new List<CreateRoleConfigVo>();
        /// <summary>
        /// protobuf-net writes each dictionary entry as a small key/value message inside the
        /// repeated field, with the int key as a varint.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"dicWarning", DataFormat = ProtoBuf.DataFormat.Default)]
        public Dictionary<int, string> dicWarning = new Dictionary<int, string>();
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
