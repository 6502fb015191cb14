/*
 * One scene entry with an activeid, an activeName, a resid string and an array of
 * SceneActiveElement entries.
 */
namespace Game.Brivotra {
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"SceneActiveInfoVo")]
    public class SceneActiveInfoVo : ProtoBuf.IExtensible
    {
        public SceneActiveInfoVo() { }

        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"activeid", DataFormat = ProtoBuf.DataFormat.Default)]
        public int activeid;

        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"activeName", DataFormat = ProtoBuf.DataFormat.Default)]
        public string activeName;

        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"resid", DataFormat = ProtoBuf.DataFormat.Default)]
        public string resid;

        /// <summary>
        /// Unlike the list members elsewhere, this array has no initializer, so it is null on a new
        /// instance. protobuf-net builds a new array when it reads elements.
        /// </summary>
        [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"elements", DataFormat = ProtoBuf.DataFormat.Default)]
        public SceneActiveElement[] elements;

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
