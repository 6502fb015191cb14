/*
 * Protobuf-net contract holding an ordered list of SegmentConfigVo entries under tag 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Game.Brivotra
{
    [Serializable]
    [ProtoContract(Name = @"SegmentLogicConfigVo")]
    public class SegmentLogicConfigVo : IExtensible
    {
        public SegmentLogicConfigVo() {
            // segmentList starts empty and decoded entries are appended, so it is non-null even
            // when the data has no segments.
            segmentList = new List<SegmentConfigVo>();
        }

        [ProtoMember(1, Name = @"segmentList", DataFormat = DataFormat.Default)]
        public List<SegmentConfigVo> segmentList;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
