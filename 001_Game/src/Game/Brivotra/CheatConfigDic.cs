/*
 * Carries the list of CheatConfigVo entries under tag 1, and list order is kept through
 * serialization.
 */
using System.Collections.Generic;

namespace Game.Brivotra {
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"CheatConfigDic")]
    public class CheatConfigDic : ProtoBuf.IExtensible
    {
        public CheatConfigDic() { }
        /// <summary>
        /// The initializer creates the list, so it is not null on a newly constructed instance.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"listCheatVo", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<CheatConfigVo> listCheatVo = new List<CheatConfigVo>();
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
