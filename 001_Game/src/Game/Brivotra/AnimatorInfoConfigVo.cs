/*
 * Value type of ActiveConfigVo.animatorConfigDic, pairing a resId string with an animator string.
 */
namespace Game.Brivotra {
    /// <summary>
    /// The contract is named ActiveAnimatorConfigVo rather than after the class. That name appears
    /// in generated schemas, while the binary form uses only the tags.
    /// </summary>
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"ActiveAnimatorConfigVo")]
    public class AnimatorInfoConfigVo : ProtoBuf.IExtensible
    {
        public AnimatorInfoConfigVo() {}

        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"resId", DataFormat = ProtoBuf.DataFormat.Default)]
        public string resId;

        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"animator", DataFormat = ProtoBuf.DataFormat.Default)]
        public string animator;

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
