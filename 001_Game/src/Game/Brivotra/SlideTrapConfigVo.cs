/*
 * Protobuf-net contract for the slide part of a trap node, referenced by TrapNodeConfigVo.slide,
 * with x, y and speed floats.
 */
using System;
using ProtoBuf;

namespace Game.Brivotra
{
    [Serializable]
    [ProtoContract(Name = @"SlideTrapConfigVo")]
    public class SlideTrapConfigVo : IExtensible
    {
        /// <summary>
        /// With no constructor, all three floats default to 0; IsRequired makes them written even
        /// at 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"x", DataFormat = DataFormat.Default)]
        public float x;
        [ProtoMember(2, IsRequired = true, Name = @"y", DataFormat = DataFormat.Default)]
        public float y;
        [ProtoMember(3, IsRequired = true, Name = @"speed", DataFormat = DataFormat.Default)]
        public float speed;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
