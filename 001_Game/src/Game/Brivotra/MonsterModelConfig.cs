/*
 * Defines protobuf-net contracts for per-kind strategy settings: monster, bullet and arm numbers,
 * view strings, arm skill lists, AI type plus arguments, infect radius and skills, a gravity air
 * model, NPC size and type, and an info block. None of these classes references another, except
 * InfoStrategyConfig, which holds a MonsterInfoStrategyConfig at tag 1. Each class has a public
 * parameterless constructor that protobuf-net uses to create instances, so collection initializers
 * give empty collections before any tag is read. Each class implements IExtensible, so unknown
 * tags are kept. Every member is IsRequired, so value-type members are written even when they hold
 * their default value.
 */
namespace Game.Brivotra
{
	using global::System;
	using global::System.Collections.Generic;
	using global::ProtoBuf;


	/// <summary>
	/// Has thirty-four members at tags 1 to 34, each used once, so a new member must take tag 35 or
	/// higher. Ints use the default varint form: a value of 300 takes two bytes after its key, and
	/// any negative value takes ten. Floats always take four bytes. Where a fixed amount and a
	/// percentage come as a pair, as with hurt_redu and hurt_redu_per or hp_recover and
	/// hp_recover_per, the fixed part is an int and the percentage a float.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ActiveStrategyMonsterConfig")]
	public class ActiveStrategyMonsterConfig : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// protobuf-net creates instances through this constructor, so maskListSpeed is an empty
		/// list and suffer_group is null before any data is read.
		/// </summary>
		public ActiveStrategyMonsterConfig() {}

		// 精灵的速度
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name="speed", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public float speed;

		// 垂直速度
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name="vertSpeed", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public float vertSpeed;

		// 精灵的转身速度
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name="turnSpeed", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public float turnSpeed;

		// 血上限
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name="hp_lim", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public int hp_lim;

		// mp上限
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name="mp_lim", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public int mp_lim;

		// 初始攻击
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name="att", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public int att;

		// 初始防御
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true, Name="def", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public int def;

		// 命中
		[global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = true, Name="hit", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public int hit;

		// 闪避
		[global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = true, Name="dodge", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public int dodge;

		// 暴击
		[global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = true, Name="crit", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public int crit;

		// 韧性
		[global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = true, Name="ten", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public int ten;

		// 权重
		[global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = true, Name="weight", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public int weight;

		// 稳定值
		[global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = true, Name="stable", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public int stable;

		// 视野范围
		[global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = true, Name="sight_dis", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public float sight_dis;

		// 远距离节点
		[global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = true, Name="longRadius", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public float longRadius;

		// 近距离节点
		[global::ProtoBuf.ProtoMemberAttribute(16, IsRequired = true, Name="shortRadius", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public float shortRadius;

		// 空气模型
		[global::ProtoBuf.ProtoMemberAttribute(17, IsRequired = true, Name="airModel", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public int airModel;

		// 多少距离叠一次
		[global::ProtoBuf.ProtoMemberAttribute(18, IsRequired = true, Name="sight_gap", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public float sight_gap;

		// 抵挡固定值伤害
		[global::ProtoBuf.ProtoMemberAttribute(19, IsRequired = true, Name="defense_redu", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public int defense_redu;

		// 抵挡伤害百分比
		[global::ProtoBuf.ProtoMemberAttribute(20, IsRequired = true, Name="defense_redu_per", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public float defense_redu_per;

		// 伤害抵挡固定值
		[global::ProtoBuf.ProtoMemberAttribute(21, IsRequired = true, Name="hurt_redu", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public int hurt_redu;

		// 伤害抵挡百分比 0-1
		[global::ProtoBuf.ProtoMemberAttribute(22, IsRequired = true, Name="hurt_redu_per", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public float hurt_redu_per;

		// 暴击伤害固定值增加
		[global::ProtoBuf.ProtoMemberAttribute(23, IsRequired = true, Name="crit_hurt_incre", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public int crit_hurt_incre;

		// 暴击伤害固定值减少
		[global::ProtoBuf.ProtoMemberAttribute(24, IsRequired = true, Name="crit_hurt_redu", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public int crit_hurt_redu;

		// 吸取生命值
		[global::ProtoBuf.ProtoMemberAttribute(25, IsRequired = true, Name="hp_absorb", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public int hp_absorb;

		// 吸取生命值百分比
		[global::ProtoBuf.ProtoMemberAttribute(26, IsRequired = true, Name="hp_absorb_per", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public float hp_absorb_per;

		// 吸取能量值
		[global::ProtoBuf.ProtoMemberAttribute(27, IsRequired = true, Name="mp_absorb", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public int mp_absorb;

		// 吸收怒气值
		[global::ProtoBuf.ProtoMemberAttribute(28, IsRequired = true, Name="np_absorb", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public int np_absorb;

		// 反射伤害百分比
		[global::ProtoBuf.ProtoMemberAttribute(29, IsRequired = true, Name="reflect_hurt", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public float reflect_hurt;

		// 回血固定值
		[global::ProtoBuf.ProtoMemberAttribute(30, IsRequired = true, Name="hp_recover", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public int hp_recover;

		// 回血百分比
		[global::ProtoBuf.ProtoMemberAttribute(31, IsRequired = true, Name="hp_recover_per", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public float hp_recover_per;

		// 怒气
		[global::ProtoBuf.ProtoMemberAttribute(32, IsRequired = true, Name="np", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public int np;

		// mask的移动速度
		[global::ProtoBuf.ProtoMemberAttribute(33, IsRequired = true, Name="maskListSpeed")]
	  	public List<float> maskListSpeed = new List<float>();

		/// <summary>
		/// As a string with no initializer, suffer_group stays null when tag 34 is absent. By
		/// contrast, maskListSpeed at tag 33 starts empty and gets one float appended for each
		/// encoded element.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(34, IsRequired = true, Name="suffer_group", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public string suffer_group;

		/// <summary>
		/// Buffer for fields whose tags this class does not declare. It is created only when
		/// GetExtensionObject is called with createIfMissing true, and it lets those fields pass
		/// through unchanged when the object is serialized again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Three floats at tags 1 to 3 repeat the names, types and tags used in
	/// ActiveStrategyMonsterConfig. The two are still separate contracts, so changing one does not
	/// carry over to the other.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ActiveStrategybulletConfig")]
	public class ActiveStrategybulletConfig : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Because IsRequired is set, skill_id is written even when zero, which costs a one-byte
		/// key and a one-byte value.
		/// </summary>
		public ActiveStrategybulletConfig() {}

		// 精灵的速度
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name="speed", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public float speed;

		// 垂直速度
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name="vertSpeed", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public float vertSpeed;

		// 精灵的转身速度
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name="turnSpeed", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public float turnSpeed;

		// 关联技能id
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name="skill_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public int skill_id;

		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// A single int weight at tag 1. Even at its default, an instance encodes to two bytes: key 8
	/// (tag 1 times eight plus wire type 0) followed by value 0.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ActiveStrategyArmConfig")]
	public class ActiveStrategyArmConfig : global::ProtoBuf.IExtensible
	{
		public ActiveStrategyArmConfig() {}

		// 权重
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name="weight", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public int weight;

		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Five strings with no initializers, so each is null until its tag is read. weaponR and
	/// weaponL share their names with RolePrefabConfigVo, but here they sit at tags 4 and 5 against
	/// 2 and 3 there, so the encoded forms of the two classes do not line up.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ViewStrategyConfig")]
	public class ViewStrategyConfig : global::ProtoBuf.IExtensible
	{
		public ViewStrategyConfig() {}

		// 头像类型
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name="head_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public string head_type;

		// 受击类型
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name="hurt_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public string hurt_type;

		// 头影类型
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name="shadow_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public string shadow_type;

		// 右手挂接目标
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name="weaponR", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public string weaponR;

		// 左手挂接目标
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name="weaponL", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public string weaponL;

		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Maps a string key to a list of ints under tag 1. The field name skill_dic and the schema
	/// Name skill_list differ, which matters only for generated schema text, since the binary form
	/// carries just the tag.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ArmStrategyConfig")]
	public class ArmStrategyConfig : global::ProtoBuf.IExtensible
	{
		public ArmStrategyConfig() {}

		// 技能列表
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name="skill_list")]
	  	public Dictionary<string, List<int>> skill_dic = new Dictionary<string, List<int>>();

		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Both keys and values of argDic are strings, so any number among the arguments must be parsed
	/// by whatever reads it, and nothing here rejects a malformed value.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="AIStrategyConfig")]
	public class AIStrategyConfig : global::ProtoBuf.IExtensible
	{
		public AIStrategyConfig() {}

		// ai类型
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name="ai", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public string ai;

		// 参数字典
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name="argDic")]
	  	public Dictionary<string, string> argDic = new Dictionary<string, string>();

		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Has the same tags and types as InfectSkillVo, a float at tag 1 and repeated ints at tag 2,
	/// so bytes written from one read back as the other despite the different member names.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="InfectStrategyConfig")]
	public class InfectStrategyConfig : global::ProtoBuf.IExtensible
	{
		public InfectStrategyConfig() {}

		// 传染半径
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name="radius", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public float radius;

		// 技能列表
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name="skill_list")]
	  	public List<int> skill_list = new List<int>();

		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// airmodel is a plain int, and nothing here limits it to the values listed in its comment; any
	/// other int is stored and serialized unchanged.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GravityStrategyConfig")]
	public class GravityStrategyConfig : global::ProtoBuf.IExtensible
	{
		public GravityStrategyConfig() {}

		// 重力空气模型 0.开始在空气上 1：开始在地面上 2：生成模拟弹道
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name="airmodel", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public int airmodel;

		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// width and height have no range checks here, so zero or negative sizes pass through. type
	/// stays null until tag 3 is read.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="NpcStrategyConfig")]
	public class NpcStrategyConfig : global::ProtoBuf.IExtensible
	{
		public NpcStrategyConfig() {}

		// 宽度
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name="width", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public int width;

		// 高度
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name="height", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public int height;

		// npc类型
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name="type", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public string type;

		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// monster_vo has no initializer, so it is null until tag 1 is read. bullet_vo and drop_vo are
	/// bools, each encoded as a one-byte key plus a varint 0 or 1, and they are written even when
	/// false because IsRequired is set.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="InfoStrategyConfig")]
	public class InfoStrategyConfig : global::ProtoBuf.IExtensible
	{
		public InfoStrategyConfig() {}

		// 状态及配置
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name="monster_vo", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public MonsterInfoStrategyConfig monster_vo;

		// 伤害
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name="bullet_vo", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public bool bullet_vo;

		// 死亡掉落
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name="drop_vo", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public bool drop_vo;

		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// monseter_id, monster_name and monster_lv share their names with MonsterConfigVo members.
	/// Here they sit at tags 1, 3 and 4, against 1, 2 and 5 there, so the two classes are not
	/// interchangeable in encoded form even where the names agree.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MonsterInfoStrategyConfig")]
	public class MonsterInfoStrategyConfig : global::ProtoBuf.IExtensible
	{
		public MonsterInfoStrategyConfig() {}

		// 精灵id
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name="monseter_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public int monseter_id;

		// 类型名称
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name="type_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public int type_id;

		// 精灵名称
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name="monster_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public string monster_name;

		// 精灵等级
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name="monster_lv", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  	public int monster_lv;

		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
