/*
 * Maps integer ids to SceneActiveInfoVo entries in one dictionary under tag 1.
 */
using System.Collections.Generic;

namespace Game.Brivotra {
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"SceneActiveConfigVo")]
    public class SceneActiveConfigVo : ProtoBuf.IExtensible
    {
        public SceneActiveConfigVo() {}

        /// <summary>
        /// The member's contract name is SceneActiveInfoVo, the same as its value type, while the
        /// field is activeDic. The binary data uses only tag 1.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"SceneActiveInfoVo", DataFormat = ProtoBuf.DataFormat.Default)]
        public Dictionary<int, SceneActiveInfoVo> activeDic = new Dictionary<int, SceneActiveInfoVo>();
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
