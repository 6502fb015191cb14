/*
 * Defines the protobuf-net contracts for the condition that starts a map segment.
 * SegmentConditionConfigVo holds a type string and seven optional payload fields, one for each
 * kind of start condition. Each payload is its own contract with an int id plus what that kind
 * needs, such as a delay, a segment id, a monster event or a drama id, and the trigger payload
 * nests a precondition contract. Data is read and written by tag number. Every class keeps fields
 * with undeclared tags in a lazily created extension object, so they survive a read-write round
 * trip.
 */
using System;
using ProtoBuf;
using LitJson;

namespace Game.Brivotra
{
	/// <summary>
	/// 地图分段开始条件配置
	/// </summary>
	[System.Serializable,ProtoContract(Name=@"SegmentConditionConfigVo")]
	public class SegmentConditionConfigVo : IExtensible
	{
		/// <summary>
		/// protobuf-net builds instances through this parameterless constructor and then fills
		/// fields from the data, so a payload with no initializer stays null when its tag is
		/// absent.
		/// </summary>
		public SegmentConditionConfigVo() {}
		
		/// <summary>
		/// The binary format carries only the tag numbers, not the Name strings. Renaming a member
		/// does not affect stored data, but renumbering a tag makes older data land in the wrong
		/// member or in the extension object.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.Default)]
		public string type;
		/// <summary>
		/// type and the payloads are serialized independently, and nothing here checks that type
		/// matches the payload that is set, so none, one or several payloads round-trip unchanged.
		/// Because these members are optional, null or zero values are skipped on write.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"trigger", DataFormat = DataFormat.Default)]
		public TriggerSegConditionConfigVo trigger;
		[ProtoMember(3, IsRequired = false, Name=@"segBegin", DataFormat = DataFormat.Default)]
		public SegBeginSegConditionConfigVo segBegin;
		/// <summary>
		/// The segment-end payload is held in a member named segTerm under tag 4, whereas
		/// SegmentTerminalConfigVo names its segment-end payload segEnd.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name=@"segTerm", DataFormat = DataFormat.Default)]
		public SegEndSegConditionConfigVo segTerm;
		[ProtoMember(5, IsRequired = false, Name=@"beginDelay", DataFormat = DataFormat.Default)]
		public BeginDelaySegConditionConfigVo beginDelay;
		[ProtoMember(6, IsRequired = false, Name=@"monEvent", DataFormat = DataFormat.Default)]
		public MonEventSegConditionConfigVo monEvent;
		[ProtoMember(7, IsRequired = false, Name=@"monDead", DataFormat = DataFormat.Default)]
		public SpriteDeadSegConditionConfigVo monDead;
		[ProtoMember(8, IsRequired = false, Name=@"dramaEnd", DataFormat = DataFormat.Default)]
		public DramaEndSegConditionConfigVo dramaEnd;
		/// <summary>
		/// Stores fields whose tags this class does not declare; it stays null until protobuf-net
		/// requests it with createIfMissing true.
		/// </summary>
		private IExtension extensionObject;
		/// <summary>
		/// Extensible.GetExtensionObject creates the store on demand when createIfMissing is true
		/// and otherwise returns the current value, which may be null.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// 触发开始条件
	/// </summary>
	[System.Serializable,ProtoContract(Name=@"TriggerSegConditionConfigVo")]
	public class TriggerSegConditionConfigVo : IExtensible
	{
		public TriggerSegConditionConfigVo() {}
		
		/// <summary>
		/// These members are required, so protobuf-net writes them even at default values: an id of
		/// 0 is emitted under tag 1 instead of being skipped as the wrapper's optional members
		/// would be.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.Default)]
		public int id;
		[ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = DataFormat.Default)]
		public string type;
		[ProtoMember(3, IsRequired = true, Name=@"line", DataFormat = DataFormat.Default)]
		public MapElementLineConfigVo line;
		[ProtoMember(4, IsRequired = true, Name=@"polygon", DataFormat = DataFormat.Default)]
		public MapElementPolygonConfigVo polygon;
		/// <summary>
		/// The initializer gives preCondition an instance before reading begins, so it is non-null
		/// even when tag 5 is absent; when the tag is present, protobuf-net merges the incoming
		/// message into that existing object.
		/// </summary>
		[ProtoMember(5, IsRequired = true, Name=@"preCondition", DataFormat = DataFormat.Default)]
		public TriggerSegPreConditionConfigVo preCondition = new TriggerSegPreConditionConfigVo();
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// 触发触发器前置条件
	/// </summary>
	[System.Serializable,ProtoContract(Name=@"TriggerSegPreConditionConfigVo")]
	public class TriggerSegPreConditionConfigVo : IExtensible
	{
		public TriggerSegPreConditionConfigVo() {}
		
		/// <summary>
		/// Identifiers use mixed types: segmentId and monsterDeadUid are strings while
		/// monsterEventUid is an int, so an event uid of 12 is stored as the number 12 but a death
		/// uid as the text "12".
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"segmentId", DataFormat = DataFormat.Default)]
		public string segmentId;
		[ProtoMember(2, IsRequired = true, Name=@"delay", DataFormat = DataFormat.Default)]
		public float delay;
		[ProtoMember(3, IsRequired = true, Name=@"monsterEventUid", DataFormat = DataFormat.Default)]
		public int monsterEventUid;
		[ProtoMember(4, IsRequired = true, Name=@"monsterEvent", DataFormat = DataFormat.Default)]
		public string monsterEvent;
		[ProtoMember(5, IsRequired = true, Name=@"monsterDeadUid", DataFormat = DataFormat.Default)]
		public string monsterDeadUid;
		[ProtoMember(6, IsRequired = true, Name=@"type", DataFormat = DataFormat.Default)]
		public string type;
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// 结束分段结束条件
	/// </summary>
	[System.Serializable,ProtoContract(Name=@"SegEndSegConditionConfigVo")]
	public class SegEndSegConditionConfigVo : IExtensible
	{
		public SegEndSegConditionConfigVo() {}
		
		/// <summary>
		/// Same tags and member types as SegBeginSegConditionConfigVo, so equal values produce
		/// identical bytes. The binary data names no class, so only the wrapper tag (3 for
		/// segBegin, 4 for segTerm) tells the two kinds apart.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.Default)]
		public int id;
		[ProtoMember(2, IsRequired = true, Name=@"segmentId", DataFormat = DataFormat.Default)]
		public string segmentId;
		[ProtoMember(3, IsRequired = true, Name=@"delay", DataFormat = DataFormat.Default)]
		public float delay;
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// 开始分段开始条件
	/// </summary>
	[System.Serializable,ProtoContract(Name=@"SegBeginSegConditionConfigVo")]
	public class SegBeginSegConditionConfigVo : IExtensible
	{
		public SegBeginSegConditionConfigVo() {}
		
		[ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.Default)]
		public int id;
		[ProtoMember(2, IsRequired = true, Name=@"segmentId", DataFormat = DataFormat.Default)]
		public string segmentId;
		[ProtoMember(3, IsRequired = true, Name=@"delay", DataFormat = DataFormat.Default)]
		public float delay;
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// 等待延迟开始条件
	/// </summary>
	[System.Serializable,ProtoContract(Name=@"BeginDelaySegConditionConfigVo")]
	public class BeginDelaySegConditionConfigVo : IExtensible
	{
		public BeginDelaySegConditionConfigVo() {}
		
		/// <summary>
		/// For example, id 3 and delay 1.5f encode as tag 1 holding the varint 3 and tag 2 holding
		/// the float as a fixed 32-bit value; both are written because they are required.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.Default)]
		public int id;
		[ProtoMember(2, IsRequired = true, Name=@"delay", DataFormat = DataFormat.Default)]
		public float delay;
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// 监听怪物事件 开始条件
	/// </summary>
	[System.Serializable,ProtoContract(Name=@"MonEventSegConditionConfigVo")]
	public class MonEventSegConditionConfigVo : IExtensible
	{
		public MonEventSegConditionConfigVo() {}
		
		[ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.Default)]
		public int id;
		[ProtoMember(2, IsRequired = true, Name=@"uid", DataFormat = DataFormat.Default)]
		public int uid;
		[ProtoMember(3, IsRequired = true, Name=@"monsterEvent", DataFormat = DataFormat.Default)]
		public string monsterEvent;
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// 精灵死亡 开始条件
	/// </summary>
	[System.Serializable,ProtoContract(Name=@"SpriteDeadSegConditionConfigVo")]
	public class SpriteDeadSegConditionConfigVo : IExtensible
	{
		public SpriteDeadSegConditionConfigVo() {}
		
		/// <summary>
		/// Same member tags and types as SpriteDeadSegTerminalConfigVo, but required here, so an id
		/// of 0 is written under tag 1 where the terminal form would omit it.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.Default)]
		public int id;
		[ProtoMember(2, IsRequired = true, Name=@"spriteGroup", DataFormat = DataFormat.Default)]
		public string spriteGroup;
		[ProtoMember(3, IsRequired = true, Name=@"monDeadUid", DataFormat = DataFormat.Default)]
		public string monDeadUid;
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// 剧情结束条件
	/// </summary>
	[System.Serializable,ProtoContract(Name=@"DramaEndSegConditionConfigVo")]
	public class DramaEndSegConditionConfigVo : IExtensible
	{
		public DramaEndSegConditionConfigVo() {}
		
		[ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.Default)]
		public int id;
		[ProtoMember(2, IsRequired = true, Name=@"dramaId", DataFormat = DataFormat.Default)]
		public int dramaId;
		[ProtoMember(3, IsRequired = true, Name=@"delay", DataFormat = DataFormat.Default)]
		public float delay;
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
