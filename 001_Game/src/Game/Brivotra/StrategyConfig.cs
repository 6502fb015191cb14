/*
 * Groups per-sprite strategy settings. StrategyConfig holds twelve members on tags 1 to 12: eight
 * nested config messages and four bools. ActiveStrategyConfig groups three more nested configs.
 * Each nested member is a length-prefixed sub-message that stays null unless it is set or read, so
 * code using these objects can meet null members.
 */
using System;
using ProtoBuf;

namespace Game.Brivotra
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StrategyConfig")]
	public class StrategyConfig : global::ProtoBuf.IExtensible
	{
		public StrategyConfig() {}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"logic_active", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public ActiveStrategyConfig logic_active;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"logic_view", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public ViewStrategyConfig logic_view;
		/// <summary>
		/// Tag 3, not the Name string, identifies this member in binary data, so it is read and
		/// written separately from logic_view on tag 2.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"logic_view", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public ArmStrategyConfig logic_arm;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"logic_gravity", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public GravityStrategyConfig logic_gravity;
		/// <summary>
		/// The bools on tags 5, 6, 10 and 11 are required, so each is written even when false,
		/// costing two bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"logic_channel", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool logic_channel;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"logic_buffer", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool logic_buffer;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"logic_ai", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public AIStrategyConfig logic_ai;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"logic_infect", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public InfectStrategyConfig logic_infect;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"logic_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public InfoStrategyConfig logic_info;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"logic_pickup", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool logic_pickup;
		[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"logic_findTarget", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool logic_findTarget;
		[global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"logic_npc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public NpcStrategyConfig logic_npc;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
	/// <summary>
	/// Nested inside StrategyConfig on tag 1; its three members, on tags 1 to 3, are themselves
	/// nested messages.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActiveStrategyConfig")]
	public class ActiveStrategyConfig : global::ProtoBuf.IExtensible
	{
		public ActiveStrategyConfig() {}
		
		/// <summary>
		/// Null after construction, because no initializer creates it; a read leaves it null when
		/// tag 1 is absent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"monster", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public ActiveStrategyMonsterConfig monster;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"bullet", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public ActiveStrategybulletConfig bullet;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"arm", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public ActiveStrategyArmConfig arm;
		/// <summary>
		/// As in StrategyConfig, this buffer keeps tags this class lacks, read from newer data, so
		/// they are written back.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
