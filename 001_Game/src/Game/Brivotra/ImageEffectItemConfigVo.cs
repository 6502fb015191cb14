/*
 * Image-effect part of an ActiveItemConfigVo, holding a name string and a param string. Its shape
 * matches ShaderItemConfigVo, but it is a separate contract.
 */
namespace Game.Brivotra {
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"ImageEffectItemConfigVo")]
    public class ImageEffectItemConfigVo : ProtoBuf.IExtensible
    {
        public ImageEffectItemConfigVo() {}

        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"name", DataFormat = ProtoBuf.DataFormat.Default)]
        public string name;

        /// <summary>
        /// Both strings have no initializer and are null on a new instance.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"param", DataFormat = ProtoBuf.DataFormat.Default)]
        public string param;

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
