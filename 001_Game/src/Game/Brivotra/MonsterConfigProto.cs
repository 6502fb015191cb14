#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Game.Brivotra
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MonsterConfigDic")]
    public class MonsterConfigDic : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds any fields read with tags this class does not declare, so they survive a read and
        /// rewrite. Extensible.GetExtensionObject creates it only when createIfMissing is true, so
        /// it stays null when the data has no unknown fields.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;

        /// <summary>
        /// Written as repeated key/value entries under tag 1. Because of the initializer, a root
        /// read from data with no entries gives an empty dictionary rather than null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public global::System.Collections.Generic.Dictionary<int, MonsterConfigVo> monsterConfigDic = new global::System.Collections.Generic.Dictionary<int, MonsterConfigVo>();

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ActionAIConfigDic")]
    public class ActionAIConfigDic : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        /// <summary>
        /// Keyed by string, unlike MonsterConfigDic, which uses int keys.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public global::System.Collections.Generic.Dictionary<string, ActionAIConfigVo> AIConfigDic = new global::System.Collections.Generic.Dictionary<string, ActionAIConfigVo>();

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// The binary form depends only on tag numbers, not on declaration order. Tags 1 to 15 and 19
    /// are properties and the rest are public fields. Each tag from 1 to 30 is used exactly once,
    /// so a new member needs tag 31 or higher, and renumbering an existing member breaks data
    /// already written.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MonsterConfigVo")]
    public class MonsterConfigVo : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        [global::ProtoBuf.ProtoMember(24, IsRequired = true)]
        public global::System.Collections.Generic.List<int> monster_skilllist = new global::System.Collections.Generic.List<int>();

        /// <summary>
        /// A field key is the tag times eight plus the wire type. For this string at tag 16 that
        /// gives 16*8+2 = 130, which is above 127, so every tag from 16 up costs a two-byte key.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = true)]
        public string obs_type;

        [global::ProtoBuf.ProtoMember(17, IsRequired = true)]
        public float move_speed;

        /// <summary>
        /// Declared as a short, although ActiveStrategyMonsterConfig.stable is an int, so values
        /// stored here must stay within -32768 to 32767.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18, IsRequired = true)]
        public short stable;

        [global::ProtoBuf.ProtoMember(20, IsRequired = true)]
        public float turn_speed;

        [global::ProtoBuf.ProtoMember(21, IsRequired = true)]
        public float radius;

        [global::ProtoBuf.ProtoMember(22, IsRequired = true)]
        public float sight;

        [global::ProtoBuf.ProtoMember(23, IsRequired = true)]
        public string ai = "";

        [global::ProtoBuf.ProtoMember(25, IsRequired = true)]
        public float model_roof;

        [global::ProtoBuf.ProtoMember(26, IsRequired = true)]
        public float vertspeed;

        /// <summary>
        /// attackRadiusVo and layerVo are created up front, so they are non-null even when tags 27
        /// and 28 are absent. infect_skillVo, at tag 30, has no initializer and stays null unless
        /// tag 30 is read. Its schema Name differs from its field name, but that affects only
        /// generated schema text, not the binary form.
        /// </summary>
        [global::ProtoBuf.ProtoMember(27, IsRequired = true)]
        public AttackRadiusVo attackRadiusVo = new AttackRadiusVo();

        [global::ProtoBuf.ProtoMember(28, IsRequired = true)]
        public LayerVo layerVo = new LayerVo();

        [global::ProtoBuf.ProtoMember(29, IsRequired = true)]
        public int airModel;

        /// <summary>
        ///  传染技能
        /// </summary>
        [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name = @"infect_skillList")]
        public InfectSkillVo infect_skillVo;

        /// <summary>
        /// protobuf-net reads and writes tags 1 to 15 through these get/set properties, so any
        /// check added to a setter would also run during deserialization.
        /// </summary>
        private int _monseter_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int monseter_id
        {
            get => _monseter_id;
            set => _monseter_id = value;
        }

        private string _monster_name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public string monster_name
        {
            get => _monster_name;
            set => _monster_name = value;
        }

        private int _monster_type;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int monster_type
        {
            get => _monster_type;
            set => _monster_type = value;
        }

        private int _res_id;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int res_id
        {
            get => _res_id;
            set => _res_id = value;
        }

        private int _monster_lv;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int monster_lv
        {
            get => _monster_lv;
            set => _monster_lv = value;
        }

        private int _monster_maxHp;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public int monster_maxHp
        {
            get => _monster_maxHp;
            set => _monster_maxHp = value;
        }

        private int _monster_maxMp;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public int monster_maxMp
        {
            get => _monster_maxMp;
            set => _monster_maxMp = value;
        }

        private int _monster_att;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
        public int monster_att
        {
            get => _monster_att;
            set => _monster_att = value;
        }

        private int _monster_def;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true)]
        public int monster_def
        {
            get => _monster_def;
            set => _monster_def = value;
        }

        private int _monster_hit;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true)]
        public int monster_hit
        {
            get => _monster_hit;
            set => _monster_hit = value;
        }

        private int _monster_dodge;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true)]
        public int monster_dodge
        {
            get => _monster_dodge;
            set => _monster_dodge = value;
        }

        private int _monster_crit;
        [global::ProtoBuf.ProtoMember(12, IsRequired = true)]
        public int monster_crit
        {
            get => _monster_crit;
            set => _monster_crit = value;
        }

        private int _monster_ten;
        [global::ProtoBuf.ProtoMember(13, IsRequired = true)]
        public int monster_ten
        {
            get => _monster_ten;
            set => _monster_ten = value;
        }

        private int _monster_exp;
        [global::ProtoBuf.ProtoMember(14, IsRequired = true)]
        public int monster_exp
        {
            get => _monster_exp;
            set => _monster_exp = value;
        }

        private int _monster_weight;
        [global::ProtoBuf.ProtoMember(15, IsRequired = true)]
        public int monster_weight
        {
            get => _monster_weight;
            set => _monster_weight = value;
        }

        private int _monster_subtype;
        [global::ProtoBuf.ProtoMember(19, IsRequired = true)]
        public int monster_subtype
        {
            get => _monster_subtype;
            set => _monster_subtype = value;
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Used by MonsterConfigVo at tag 30. Its layout, a float at tag 1 and repeated ints at tag 2,
    /// matches InfectStrategyConfig.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"InfectSkillVo")]
    public class InfectSkillVo : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public float radius;

        /// <summary>
        /// The schema Name differs from skill_List, but only tag 2 reaches the encoded bytes, so
        /// renaming either one leaves stored data readable.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"middle")]
        public global::System.Collections.Generic.List<int> skill_List = new global::System.Collections.Generic.List<int>();

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ActionAIConfigVo")]
    public class ActionAIConfigVo : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        /// <summary>
        /// Entries keep the order in which they were written, because each repeated element is
        /// appended to the list, which starts empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public global::System.Collections.Generic.List<AIStateConfigVo> AIStateList = new global::System.Collections.Generic.List<AIStateConfigVo>();

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
