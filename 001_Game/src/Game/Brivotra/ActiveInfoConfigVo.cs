/*
 * Wraps one ordered list of ActiveItemConfigVo entries and is the value type of
 * ActiveConfigVo.activeConfigDic.
 */
using System.Collections.Generic;

namespace Game.Brivotra {
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"ActiveConfigInfoVo")]
    public class ActiveInfoConfigVo : ProtoBuf.IExtensible
    {
        public ActiveInfoConfigVo() { }
        /// <summary>
        /// The contract name is ActiveConfigInfoVo, not the class name. Binary data is keyed by tag
        /// 1, so C# names can change without affecting stored bytes.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"activeItemList", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<ActiveItemConfigVo> activeItemList = new List<ActiveItemConfigVo>();
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
