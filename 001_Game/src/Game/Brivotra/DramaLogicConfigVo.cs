/*
 * Protobuf-net contract with no declared fields. Any tags in incoming data land in the extension
 * object and are written back on reserialization.
 */
using System;
using ProtoBuf;

namespace Game.Brivotra
{
    [Serializable]
    [ProtoContract(Name = @"DramaLogicConfigVo")]
    public class DramaLogicConfigVo : IExtensible
    {
        public DramaLogicConfigVo() {
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
