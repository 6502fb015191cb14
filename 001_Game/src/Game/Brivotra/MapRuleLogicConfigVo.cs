/*
 * Protobuf-net contract mapping a string key to a list of strings in mapRuleDic.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Game.Brivotra
{
    [Serializable]
    [ProtoContract(Name = @"MapRuleLogicConfigVo")]
    public class MapRuleLogicConfigVo : IExtensible
    {
        public MapRuleLogicConfigVo() {
            // The dictionary starts empty, so a message with no tag 1 yields an empty map instead
            // of null.
            mapRuleDic = new Dictionary<string,List<string>>();
        }

        [ProtoMember(1, Name = @"mapRuleDic", DataFormat = DataFormat.Default)]
        public Dictionary<string,List<string>> mapRuleDic;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
