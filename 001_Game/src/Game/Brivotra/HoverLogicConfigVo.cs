/*
 * Protobuf-net contract that declares no members. Whatever fields the data holds are kept in the
 * extension object and survive a read followed by a write.
 */
using System;
using ProtoBuf;

namespace Game.Brivotra
{
    [Serializable]
    [ProtoContract(Name = @"HoverLogicConfigVo")]
    public class HoverLogicConfigVo : IExtensible
    {
        public HoverLogicConfigVo() {
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
