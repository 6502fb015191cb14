/*
 * Protobuf-net contract of three float values named low, middle and hight. Every tag is required,
 * so all three are written even when 0.
 */
using System;
using ProtoBuf;

namespace Game.Brivotra
{
    [Serializable]
    [ProtoContract(Name = @"LayerVo")]
    public class LayerVo : IExtensible
    {
        public LayerVo() {
        }

        [ProtoMember(1, IsRequired = true, Name = @"low", DataFormat = DataFormat.Default)]
        public float low;
        [ProtoMember(2, IsRequired = true, Name = @"middle", DataFormat = DataFormat.Default)]
        public float middle;
        /// <summary>
        /// Protobuf-net matches this member by tag 3, so the C# name hight can change without
        /// affecting stored data as long as the tag stays.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"hight", DataFormat = DataFormat.Default)]
        public float hight;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
