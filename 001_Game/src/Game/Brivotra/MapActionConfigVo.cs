/*
 * Protobuf-net contract tying a region name to an action string with an actionOnce flag;
 * MapConfigVo keeps these in mapActionDic.
 */
using System;
using ProtoBuf;

namespace Game.Brivotra
{
    [Serializable]
    [ProtoContract(Name = @"MapActionConfigVo")]
    public class MapActionConfigVo : IExtensible
    {
        public MapActionConfigVo() {
        }

        [ProtoMember(1, IsRequired = true, Name = @"regionName", DataFormat = DataFormat.Default)]
        public string regionName;
        /// <summary>
        /// A bool with IsRequired is always written, so false is encoded explicitly rather than
        /// left out.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"actionOnce", DataFormat = DataFormat.Default)]
        public bool actionOnce;
        [ProtoMember(3, IsRequired = true, Name = @"action", DataFormat = DataFormat.Default)]
        public string action;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
