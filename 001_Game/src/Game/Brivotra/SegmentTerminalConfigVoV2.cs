/*
 * Defines the protobuf-net contracts for the conditions that end a map segment.
 * SegmentTerminalConfigVo holds a type string plus five optional payload fields: a sprite death,
 * an elapsed time, a segment beginning, a segment ending and a trigger. The death and time
 * payloads mark their members optional, while the segment and trigger payloads mark theirs
 * required, which decides whether default values appear in the output.
 */
using System;
using ProtoBuf;
using LitJson;

namespace Game.Brivotra
{
	/// <summary>
	/// 地图分段结束条件配置
	/// </summary>
	[System.Serializable,ProtoContract(Name=@"SegmentTerminalConfigVo")]
	public class SegmentTerminalConfigVo : IExtensible
	{
		public SegmentTerminalConfigVo() {}
		
		/// <summary>
		/// Wrapper members are optional, so only type and the non-null payloads are written; unset
		/// payloads read back as null.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.Default)]
		public string type;
		[ProtoMember(2, IsRequired = false, Name=@"monDead", DataFormat = DataFormat.Default)]
		public SpriteDeadSegTerminalConfigVo monDead;
		[ProtoMember(3, IsRequired = false, Name=@"time", DataFormat = DataFormat.Default)]
		public TimeSegTerminalConfigVo time;
		[ProtoMember(4, IsRequired = false, Name=@"segBegin", DataFormat = DataFormat.Default)]
		public SegBeginSegTerminalConfigVo segBegin;
		[ProtoMember(5, IsRequired = false, Name=@"segEnd", DataFormat = DataFormat.Default)]
		public SegEndSegTerminalConfigVo segEnd;
		[ProtoMember(6, IsRequired = false, Name=@"trigger", DataFormat = DataFormat.Default)]
		public TriggerSegTerminalConfigVo trigger;
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// 抵达指定怪物死亡终止
	/// </summary>
	[System.Serializable,ProtoContract(Name=@"SpriteDeadSegTerminalConfigVo")]
	public class SpriteDeadSegTerminalConfigVo : IExtensible
	{
		public SpriteDeadSegTerminalConfigVo() {}
		
		/// <summary>
		/// Unlike SpriteDeadSegConditionConfigVo, these members are optional, so an id of 0 is
		/// omitted here but written there.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.Default)]
		public int id;
		[ProtoMember(2, IsRequired = false, Name=@"spriteGroup", DataFormat = DataFormat.Default)]
		public string spriteGroup;
		[ProtoMember(3, IsRequired = false, Name=@"monDeadUid", DataFormat = DataFormat.Default)]
		public string monDeadUid;
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// 抵达指定时间终止
	/// </summary>
	[System.Serializable,ProtoContract(Name=@"TimeSegTerminalConfigVo")]
	public class TimeSegTerminalConfigVo : IExtensible
	{
		public TimeSegTerminalConfigVo() {}
		
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.Default)]
		public int id;
		/// <summary>
		/// time is a float; 0f is dropped on write and reads back as 0f, so a zero time and a
		/// missing one look the same.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"time", DataFormat = DataFormat.Default)]
		public float time;
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// 开始分段终止
	/// </summary>
	[System.Serializable,ProtoContract(Name=@"SegBeginSegTerminalConfigVo")]
	public class SegBeginSegTerminalConfigVo : IExtensible
	{
		public SegBeginSegTerminalConfigVo() {}
		
		/// <summary>
		/// Required members with the same tags and types as SegBeginSegConditionConfigVo, so for
		/// example id 2 and delay 0.5f give the same bytes in either contract.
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
	/// 结束分段终止
	/// </summary>
	[System.Serializable,ProtoContract(Name=@"SegEndSegTerminalConfigVo")]
	public class SegEndSegTerminalConfigVo : IExtensible
	{
		public SegEndSegTerminalConfigVo() {}
		
		/// <summary>
		/// Identical layout to SegBeginSegTerminalConfigVo. The binary data carries no contract
		/// name, so the wrapper tag (4 for segBegin, 5 for segEnd) is what tells the two apart.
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
	/// 触发结束条件
	/// </summary>
	[System.Serializable,ProtoContract(Name=@"TriggerSegTerminalConfigVo")]
	public class TriggerSegTerminalConfigVo : IExtensible
	{
		public TriggerSegTerminalConfigVo() {}
		
		/// <summary>
		/// Same members as TriggerSegConditionConfigVo without preCondition. Tag 5 is not declared
		/// here, so a tag-5 field in the data, such as a preCondition written by the condition
		/// form, lands in the extension object when read as this type.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.Default)]
		public int id;
		[ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = DataFormat.Default)]
		public string type;
		[ProtoMember(3, IsRequired = true, Name=@"line", DataFormat = DataFormat.Default)]
		public MapElementLineConfigVo line;
		[ProtoMember(4, IsRequired = true, Name=@"polygon", DataFormat = DataFormat.Default)]
		public MapElementPolygonConfigVo polygon;
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
