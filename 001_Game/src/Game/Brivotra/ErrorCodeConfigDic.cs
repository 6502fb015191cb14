/*
 * Maps string keys to string messages in one dictionary under tag 1.
 */
using System.Collections.Generic;

namespace Game.Brivotra {
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"ErrorCodeConfigDic")]
    public class ErrorCodeConfigDic : ProtoBuf.IExtensible
    {
        /// <summary>
        /// The extension store is declared before the constructor. Its position has no effect on
        /// serialization, which follows the tags.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        public ErrorCodeConfigDic() { }
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"dic", DataFormat = ProtoBuf.DataFormat.Default)]
        public Dictionary<string, string> dic = new Dictionary<string, string>();
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
