/*
 * Animation part of an ActiveItemConfigVo, holding a name string and a float speed under tags 1
 * and 2.
 */
namespace Game.Brivotra {
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"AnimItemConfigVo")]
    public class AnimItemConfigVo : ProtoBuf.IExtensible
    {
        public AnimItemConfigVo() {}

        /// <summary>
        /// Tag numbers, not the Name values, identify fields in the binary encoding, so reordering
        /// or renumbering them breaks existing serialized data.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"name", DataFormat = ProtoBuf.DataFormat.Default)]
        public string name;

        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"speed", DataFormat = ProtoBuf.DataFormat.Default)]
        public float speed;

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
