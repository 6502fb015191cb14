/*
 * Protobuf-net contract holding trap configs in sceneTrapDic, keyed by int. Each TrapConfigVo in
 * turn maps int keys to TrapNodeConfigVo.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Game.Brivotra
{
    [Serializable]
    [ProtoContract(Name = @"SceneTrapConfigVo")]
    public class SceneTrapConfigVo : IExtensible
    {
        public SceneTrapConfigVo() {
            // Created empty so that data lacking tag 1 still gives a usable dictionary.
            sceneTrapDic = new Dictionary<int,TrapConfigVo>();
        }

        [ProtoMember(1, IsRequired = true, Name = @"sceneTrapDic", DataFormat = DataFormat.Default)]
        public Dictionary<int,TrapConfigVo> sceneTrapDic;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
