/*
 * Protobuf-net contract for one trap, stored as a value of SceneTrapConfigVo.sceneTrapDic. Its
 * nodes sit in trapNodeDic, keyed by int.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Game.Brivotra
{
    [Serializable]
    [ProtoContract(Name = @"TrapConfigVo")]
    public class TrapConfigVo : IExtensible
    {
        public TrapConfigVo() {
            // Created empty, so a trap read without tag 1 has no nodes instead of a null map.
            trapNodeDic = new Dictionary<int,TrapNodeConfigVo>();
        }

        [ProtoMember(1, IsRequired = true, Name = @"trapNodeDic", DataFormat = DataFormat.Default)]
        public Dictionary<int,TrapNodeConfigVo> trapNodeDic;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
