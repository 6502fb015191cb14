/*
 * Protobuf-net contract for one AI state entry: its own id, the id to move to, a list of break
 * strings, a default flag, and the condition and execution records that belong to it.
 * AIConditionVo and AIExecutionVo are nested here as repeated messages under tags 5 and 6.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Game.Brivotra
{
    [Serializable]
    [ProtoContract(Name = @"AIStateConfigVo")]
    public class AIStateConfigVo : IExtensible
    {
        /// <summary>
        /// Only breakList is created here. listConditionVo and listExecutionVo stay null until they
        /// are assigned or until deserialization reaches tags 5 or 6, so readers of a freshly built
        /// instance must handle null.
        /// </summary>
        public AIStateConfigVo() {
            breakList = new List<string>();
        }

        private string _currentId;
        [ProtoMember(1, IsRequired = true, Name = @"currentId", DataFormat = DataFormat.Default)]
        public string currentId
        {
            get { return _currentId; }
            set { _currentId = value; }
        }
        private string _nextId;
        [ProtoMember(2, IsRequired = true, Name = @"nextId", DataFormat = DataFormat.Default)]
        public string nextId
        {
            get { return _nextId; }
            set { _nextId = value; }
        }
        [ProtoMember(3, IsRequired = true, Name = @"breakList", DataFormat = DataFormat.Default)]
        public List<string> breakList;
        [ProtoMember(4, IsRequired = true, Name = @"isDefault", DataFormat = DataFormat.Default)]
        public bool isDefault;
        [ProtoMember(5, IsRequired = true, Name = @"listConditionVo", DataFormat = DataFormat.Default)]
        public List<AIConditionVo> listConditionVo;
        [ProtoMember(6, IsRequired = true, Name = @"listExecutionVo", DataFormat = DataFormat.Default)]
        public List<AIExecutionVo> listExecutionVo;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
