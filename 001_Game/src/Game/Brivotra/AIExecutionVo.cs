/*
 * Protobuf-net contract for one execution entry, read as an element of
 * AIStateConfigVo.listExecutionVo; besides type and two string lists it carries combinName.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Game.Brivotra
{
    [Serializable]
    [ProtoContract(Name = @"AIExecutionVo")]
    public class AIExecutionVo : IExtensible
    {
        /// <summary>
        /// combinName starts empty rather than null, and both lists start empty, so a field absent
        /// from the data keeps these defaults.
        /// </summary>
        public AIExecutionVo() {
            combinName = string.Empty;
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
        [ProtoMember(2, IsRequired = true, Name = @"combinName", DataFormat = DataFormat.Default)]
        public string combinName;
        [ProtoMember(3, IsRequired = true, Name = @"argsList", DataFormat = DataFormat.Default)]
        public List<string> argsList;
        [ProtoMember(4, IsRequired = true, Name = @"typeList", DataFormat = DataFormat.Default)]
        public List<string> typeList;
        private IExtension extensionObject;
        /// <summary>
        /// Holds tags this contract does not declare, so unknown fields read from data are kept and
        /// written back when the object is serialized again.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
