/*
 * Protobuf-net contract for the buff part of a trap node, nested in TrapNodeConfigVo.buff.
 */
using System;
using ProtoBuf;

namespace Game.Brivotra
{
    [Serializable]
    [ProtoContract(Name = @"BuffTrapConfigVo")]
    public class BuffTrapConfigVo : IExtensible
    {
        /// <summary>
        /// The C# field is seed but the contract name is id; protobuf-net matches on tag 1, so
        /// renaming either side leaves the encoded data unchanged.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.Default)]
        public string seed;
        [ProtoMember(2, IsRequired = true, Name = @"interval", DataFormat = DataFormat.Default)]
        public float interval;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
