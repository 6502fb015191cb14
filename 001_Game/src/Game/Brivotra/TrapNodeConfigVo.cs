/*
 * Protobuf-net contract for a trap node with an int id, a name and an int type, plus a
 * BuffTrapConfigVo and a SlideTrapConfigVo sub-record. TrapConfigVo keys these in trapNodeDic.
 */
using System;
using ProtoBuf;

namespace Game.Brivotra
{
    [Serializable]
    [ProtoContract(Name = @"TrapNodeConfigVo")]
    public class TrapNodeConfigVo : IExtensible
    {
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.Default)]
        public int id;
        [ProtoMember(2, IsRequired = true, Name = @"name", DataFormat = DataFormat.Default)]
        public string name;
        [ProtoMember(3, IsRequired = true, Name = @"type", DataFormat = DataFormat.Default)]
        public int type;
        /// <summary>
        /// No constructor creates buff or slide, so they stay null unless they are assigned or read
        /// from tags 4 and 5.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = @"buff", DataFormat = DataFormat.Default)]
        public BuffTrapConfigVo buff;
        [ProtoMember(5, IsRequired = true, Name = @"slide", DataFormat = DataFormat.Default)]
        public SlideTrapConfigVo slide;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
