/*
 * Defines the protobuf-net contract for role prefab settings. RolePrefabConfigDic maps a string
 * key to a RolePrefabConfigVo, which holds a list of prefab model strings, two weapon strings and
 * a suffer group string. The dictionary and the list start empty, and unknown tags are kept
 * through IExtensible so they survive re-serialization.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Game.Brivotra
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RolePrefabConfigDic")]
    public class RolePrefabConfigDic : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public global::System.Collections.Generic.Dictionary<string, RolePrefabConfigVo> rolePrefabDic = new global::System.Collections.Generic.Dictionary<string, RolePrefabConfigVo>();

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RolePrefabConfigVo")]
    public class RolePrefabConfigVo : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        /// <summary>
        /// Keeps its strings in written order, since each repeated entry is appended to the list,
        /// which starts empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public global::System.Collections.Generic.List<string> prefabModel = new global::System.Collections.Generic.List<string>();

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public string weaponR;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public string weaponL;

        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public string sufferGroup;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
