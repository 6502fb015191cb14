/*
 * Protobuf-net contract naming a slope line through slopeLineName.
 */
using System;
using ProtoBuf;

namespace Game.Brivotra
{
    [Serializable]
    [ProtoContract(Name = @"SlopeLogicConfigVo")]
    public class SlopeLogicConfigVo : IExtensible
    {
        public SlopeLogicConfigVo() {
        }

        /// <summary>
        /// Tag 1 lacks IsRequired and the field starts null, so nothing is written for it until a
        /// name is assigned.
        /// </summary>
        [ProtoMember(1, Name = @"slopeLineName", DataFormat = DataFormat.Default)]
        public string slopeLineName;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
