/*
 * Root protobuf-net contract holding two string-keyed maps, one of ActiveInfoConfigVo entries and
 * one of AnimatorInfoConfigVo entries. Each map is written as repeated key/value pairs under its
 * own tag.
 */
using System.Collections.Generic;

namespace Game.Brivotra {
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"ActiveConfigVo")]
    public class ActiveConfigVo : ProtoBuf.IExtensible
    {
        public ActiveConfigVo() { }
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"activeConfigDic", DataFormat = ProtoBuf.DataFormat.Default)]
        public Dictionary<string, ActiveInfoConfigVo> activeConfigDic = new Dictionary<string, ActiveInfoConfigVo>();
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"animatorConfigDic", DataFormat = ProtoBuf.DataFormat.Default)]
        public Dictionary<string, AnimatorInfoConfigVo> animatorConfigDic = new Dictionary<string, AnimatorInfoConfigVo>();
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Returns the lazily created store for fields the contract does not declare, so unknown
        /// tags read from data survive a later write.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
