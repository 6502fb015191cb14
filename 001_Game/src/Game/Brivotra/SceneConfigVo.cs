/*
 * Protobuf-net contract that wraps one MapConfigVo as mapVo. The constructor creates it, so a new
 * scene starts with an empty map config and its empty dictionaries.
 */
using System;
using ProtoBuf;

namespace Game.Brivotra
{
    [Serializable]
    [ProtoContract(Name = @"SceneConfigVo")]
    public class SceneConfigVo : IExtensible
    {
        public SceneConfigVo() {
            mapVo = new MapConfigVo();
        }

        [ProtoMember(1, Name = @"mapVo", DataFormat = DataFormat.Default)]
        public MapConfigVo mapVo;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
