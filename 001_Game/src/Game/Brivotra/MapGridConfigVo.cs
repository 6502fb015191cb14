/*
 * Protobuf-net contract for one grid record held in the lists of MapConfigVo.specialGridDic: a
 * name, a SerializeUInt2 index, and int type and block values.
 */
using System;
using ProtoBuf;

namespace Game.Brivotra
{
    [Serializable]
    [ProtoContract(Name = @"MapGridConfigVo")]
    public class MapGridConfigVo : IExtensible
    {
        public MapGridConfigVo() {
            index = new SerializeUInt2();
        }
        
        [ProtoMember(1, IsRequired = true, Name = @"name", DataFormat = DataFormat.Default)]
        public string name;
        [ProtoMember(3, IsRequired = true, Name = @"type", DataFormat = DataFormat.Default)]
        public int type;
        [ProtoMember(4, IsRequired = true, Name = @"block", DataFormat = DataFormat.Default)]
        public int block;
        private IExtension extensionObject;
        
        /// <summary>
        /// index is declared after the extension field but uses tag 2, so it is encoded between
        /// name and type. The constructor makes it non-null.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"index", DataFormat = DataFormat.Default)]
        public SerializeUInt2 index;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
