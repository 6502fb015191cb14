/*
 * Top of the preload settings: an ordered list of PreloadPoolConfigVo entries, each naming a pool
 * and listing its PreloadItemConfigVo items.
 */
using System.Collections.Generic;

namespace Game.Brivotra {
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"PreloadConfigVo")]
    public class PreloadConfigVo : ProtoBuf.IExtensible
    {
        public PreloadConfigVo() { }
        /// <summary>
        /// The initializer creates the list, so an instance with no pools has an empty list.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"poolList", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<PreloadPoolConfigVo> poolList = new List<PreloadPoolConfigVo>();
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
