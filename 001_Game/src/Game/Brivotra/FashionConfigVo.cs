/*
 * Groups three int-keyed maps, fashionDic, upgradeDic and suitDic. Each sits under its own tag and
 * each is created by its field initializer.
 */
using System.Collections.Generic;

namespace Game.Brivotra {
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"FashionConfigVo")]
    public class FashionConfigVo : ProtoBuf.IExtensible
    {
        public FashionConfigVo() { }
        /// <summary>
        /// Each map is a repeated field of key/value pair messages, with the int key written as a
        /// varint and the value as a nested message.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"fashionDic", DataFormat = ProtoBuf.DataFormat.Default)]
        public Dictionary<int, FashionInfoConfigVo> fashionDic = new Dictionary<int, FashionInfoConfigVo>();
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"upgradeDic", DataFormat = ProtoBuf.DataFormat.Default)]
        public Dictionary<int, FashionUpgradeInfoConfigVo> upgradeDic = new Dictionary<int, FashionUpgradeInfoConfigVo>();
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"suitDic", DataFormat = ProtoBuf.DataFormat.Default)]
        public Dictionary<int, FashionSuitInfoConfigVo> suitDic = new Dictionary<int, FashionSuitInfoConfigVo>();
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
