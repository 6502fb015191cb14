/*
 * Holds a string-keyed map of CharacterImageInfoConfigVo entries under tag 1.
 */
using System.Collections.Generic;

namespace Game.Brivotra {
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"CharacterImageConfigVo")]
    public class CharacterImageConfigVo : ProtoBuf.IExtensible
    {
        public CharacterImageConfigVo() { }
        /// <summary>
        /// The field initializer creates the map, so an instance with no entries exposes an empty
        /// dictionary rather than null.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"imageDic", DataFormat = ProtoBuf.DataFormat.Default)]
        public Dictionary<string, CharacterImageInfoConfigVo> imageDic = new Dictionary<string, CharacterImageInfoConfigVo>();
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
