/*
 * A named pool holding a name string and an ordered list of PreloadItemConfigVo entries.
 * PreloadConfigVo.poolList holds these pools.
 */
using System.Collections.Generic;

namespace Game.Brivotra {
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"PreloadPoolConfigVo")]
    public class PreloadPoolConfigVo : ProtoBuf.IExtensible
    {
        public PreloadPoolConfigVo() { }
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"name", DataFormat = ProtoBuf.DataFormat.Default)]
        public string name;
        /// <summary>
        /// Items are written as a repeated nested message in list order and read back in that order
        /// into the initialized list.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"itemList", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<PreloadItemConfigVo> itemList = new List<PreloadItemConfigVo>();
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
