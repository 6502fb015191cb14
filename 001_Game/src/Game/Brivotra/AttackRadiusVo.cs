/*
 * Protobuf-net contract holding two float radii, longRadius and shortRadius, each always written
 * because IsRequired is set.
 */
using System;
using ProtoBuf;

namespace Game.Brivotra
{
    [Serializable]
    [ProtoContract(Name = @"AttackRadiusVo")]
    public class AttackRadiusVo : IExtensible
    {
        /// <summary>
        /// There is nothing to initialize, because both fields are value types that read as 0 when
        /// the data omits them.
        /// </summary>
        public AttackRadiusVo() {
        }

        [ProtoMember(1, IsRequired = true, Name = @"longRadius", DataFormat = DataFormat.Default)]
        public float longRadius;
        [ProtoMember(2, IsRequired = true, Name = @"shortRadius", DataFormat = DataFormat.Default)]
        public float shortRadius;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
