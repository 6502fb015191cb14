/*
 * Protobuf-net contract with an empty body. Incoming fields go only to the extension object, which
 * preserves them when the instance is written out again.
 */
using System;
using ProtoBuf;

namespace Game.Brivotra
{
    [Serializable]
    [ProtoContract(Name = @"LiftLogicConfigVo")]
    public class LiftLogicConfigVo : IExtensible
    {
        public LiftLogicConfigVo() {
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
