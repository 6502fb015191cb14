/*
 * One image entry with a string id, an integer goods_id, a type string and two resource strings,
 * res_id and res_Low.
 */
namespace Game.Brivotra {
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"CharacterImageInfoConfigVo")]
    public class CharacterImageInfoConfigVo : ProtoBuf.IExtensible
    {
        public CharacterImageInfoConfigVo() {}

        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = ProtoBuf.DataFormat.Default)]
        public string id;

        /// <summary>
        /// goods_id uses the default format, a varint, so a negative value takes ten bytes on the
        /// wire.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"goods_id", DataFormat = ProtoBuf.DataFormat.Default)]
        public int goods_id;

        /// <summary>
        /// This member's contract name is "string" while the field is called type. Tag 3 is what
        /// the binary encoding uses.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"string", DataFormat = ProtoBuf.DataFormat.Default)]
        public string type;

        [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"res_id", DataFormat = ProtoBuf.DataFormat.Default)]
        public string res_id;

        [ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"res_Low", DataFormat = ProtoBuf.DataFormat.Default)]
        public string res_Low;

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
