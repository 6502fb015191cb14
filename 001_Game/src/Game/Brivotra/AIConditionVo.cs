/*
 * Protobuf-net contract holding one condition's type string and two string lists. AIStateConfigVo
 * carries a list of these in listConditionVo.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Game.Brivotra
{
    [Serializable]
    [ProtoContract(Name = @"AIConditionVo")]
    public class AIConditionVo : IExtensible
    {
        /// <summary>
        /// Both lists are created here because protobuf-net runs the constructor and adds decoded
        /// items to the existing list. A message without tags 2 or 3 therefore yields empty lists
        /// rather than null.
        /// </summary>
        public AIConditionVo() {
            argsList = new List<string>();
            typeList = new List<string>();
        }

        private string _type;
        [ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = DataFormat.Default)]
        public string type
        {
            get { return _type; }
            set { _type = value; }
        }
        [ProtoMember(2, IsRequired = true, Name = @"argsList", DataFormat = DataFormat.Default)]
        public List<string> argsList;
        [ProtoMember(3, IsRequired = true, Name = @"typeList", DataFormat = DataFormat.Default)]
        public List<string> typeList;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
