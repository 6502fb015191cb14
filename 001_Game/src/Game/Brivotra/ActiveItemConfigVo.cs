/*
 * One entry in ActiveInfoConfigVo.activeItemList, made of a string type and a float time plus one
 * sub-config each for animation, effect, shader and image effect, tagged 1 to 6.
 */
namespace Game.Brivotra {
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"ActiveItemConfigVo")]
    public class ActiveItemConfigVo : ProtoBuf.IExtensible
    {
        public ActiveItemConfigVo() { }
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = ProtoBuf.DataFormat.Default)]
        public string type;
        /// <summary>
        /// The default data format writes this float as a fixed 32-bit value.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"time", DataFormat = ProtoBuf.DataFormat.Default)]
        public float time;
        /// <summary>
        /// The four sub-config fields have no initializer, so they are null on a freshly
        /// constructed instance until they are assigned or read from data.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"animVo", DataFormat = ProtoBuf.DataFormat.Default)]
        public AnimItemConfigVo animVo;
        [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"effectVo", DataFormat = ProtoBuf.DataFormat.Default)]
        public EffectItemConfigVo effectVo;
        [ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"shaderVo", DataFormat = ProtoBuf.DataFormat.Default)]
        public ShaderItemConfigVo shaderVo;
        [ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"imageEffectVo", DataFormat = ProtoBuf.DataFormat.Default)]
        public ImageEffectItemConfigVo imageEffectVo;
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
