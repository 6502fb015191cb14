/*
 * Holds an int id, a name string and a list of strings, arrStr, under tags 1 to 3.
 */
using System.Collections.Generic;

namespace Game.Brivotra {
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"TestConfigVo")]
    public class TestConfigVo : ProtoBuf.IExtensible
    {
        public TestConfigVo() {}

        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = ProtoBuf.DataFormat.Default)]
        public int id;

        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"name", DataFormat = ProtoBuf.DataFormat.Default)]
        public string name;

        /// <summary>
        /// arrStr is a List rather than an array and is created by the initializer, so it is empty,
        /// not null, on a new instance. Its strings are written in list order.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"arrStr", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<string> arrStr = new List<string>();

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
