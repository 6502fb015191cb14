/*
 * Shader part of an ActiveItemConfigVo, holding a name string and a param string under tags 1 and
 * 2.
 */
namespace Game.Brivotra {
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"ShaderItemConfigVo")]
    public class ShaderItemConfigVo : ProtoBuf.IExtensible
    {
        public ShaderItemConfigVo() {}

        /// <summary>
        /// This has the same field layout as ImageEffectItemConfigVo, but the two are distinct
        /// types and cannot be assigned to each other.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"name", DataFormat = ProtoBuf.DataFormat.Default)]
        public string name;

        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"param", DataFormat = ProtoBuf.DataFormat.Default)]
        public string param;

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
