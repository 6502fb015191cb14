/*
 * Effect part of an ActiveItemConfigVo, holding an int-keyed map of strings, a float speed, a bone
 * string and a float duration.
 */
using System.Collections.Generic;

namespace Game.Brivotra {
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"EffectItemConfigVo")]
    public class EffectItemConfigVo : ProtoBuf.IExtensible
    {
        public EffectItemConfigVo() {}
        /// <summary>
        /// This map carries the contract name "name" under tag 1. Only the tag decides where it
        /// sits in the binary data.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"name", DataFormat = ProtoBuf.DataFormat.Default)]
        public Dictionary<int, string> qualityDic = new Dictionary<int, string>();

        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"speed", DataFormat = ProtoBuf.DataFormat.Default)]
        public float speed;

        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"bone", DataFormat = ProtoBuf.DataFormat.Default)]
        public string bone;

        /// <summary>
        /// Like speed, this is written as a fixed 32-bit float, and it is written even when zero
        /// because IsRequired is set.
        /// </summary>
        [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"duration", DataFormat = ProtoBuf.DataFormat.Default)]
        public float duration;

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
