/*
 * Protobuf-net contract without declared members. Fields found in incoming data are stored in the
 * extension object and emitted again on the next write.
 */
using System;
using ProtoBuf;

namespace Game.Brivotra
{
    [Serializable]
    [ProtoContract(Name = @"TrapLogicConfigVo")]
    public class TrapLogicConfigVo : IExtensible
    {
        public TrapLogicConfigVo() {
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
