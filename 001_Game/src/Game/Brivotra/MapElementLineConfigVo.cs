/*
 * Protobuf-net contract for a line element with an id, name and type, two SerialPoint2D end
 * points, a resource id and an int state.
 */
using System;
using ProtoBuf;

namespace Game.Brivotra
{
    [Serializable]
    [ProtoContract(Name = @"MapElementLineConfigVo")]
    public class MapElementLineConfigVo : IExtensible
    {
        /// <summary>
        /// start and end are created here, so both points exist on a new instance and on data that
        /// omits tags 4 or 5.
        /// </summary>
        public MapElementLineConfigVo() 
        {
            start = new SerialPoint2D();
            end = new SerialPoint2D();
        }

        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.Default)]
        public int id;
        [ProtoMember(2, IsRequired = true, Name = @"name", DataFormat = DataFormat.Default)]
        public string name;
        [ProtoMember(3, IsRequired = true, Name = @"type", DataFormat = DataFormat.Default)]
        public string type;
        
        [ProtoMember(4, IsRequired = true, Name = @"start", DataFormat = DataFormat.Default)]
        public SerialPoint2D start;
        [ProtoMember(5, IsRequired = true, Name = @"end", DataFormat = DataFormat.Default)]
        public SerialPoint2D end;
        /// <summary>
        /// Protobuf-net encodes and decodes by tag number, so resId is found through tag 6 whatever
        /// its Name says.
        /// </summary>
        [ProtoMember(6, IsRequired = true, Name = @"end", DataFormat = DataFormat.Default)]
        public string resId;
        /// <summary>
        /// state is an int encoded as a varint and written even when 0.
        /// </summary>
        [ProtoMember(7, IsRequired = true, Name = @"state", DataFormat = DataFormat.Default)]
        public int state;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
