/*
 * Defines the top-level protobuf-net contract for one map segment, plus a separate map jump
 * contract. A segment joins an id with one start condition, a list of execution steps and a list
 * of terminal conditions built from the sibling contracts.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using LitJson;

namespace Game.Brivotra
{
	/// <summary>
	/// 地图分段配置
	/// </summary>
	[System.Serializable,ProtoContract(Name=@"SegmentConfigVo")]
	public class SegmentConfigVo : IExtensible
	{
		public SegmentConfigVo() {}
		
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.Default)]
		public int id;
		[ProtoMember(2, IsRequired = false, Name=@"condition", DataFormat = DataFormat.Default)]
		public SegmentConditionConfigVo condition = new SegmentConditionConfigVo();
		[ProtoMember(3, Name=@"executionList", DataFormat = DataFormat.Default)]
		public List<SegmentExecutionConfigVo> executionList = new List<SegmentExecutionConfigVo>();
	
		[ProtoMember(4, Name=@"terminalList", DataFormat = DataFormat.Default)]
		public List<SegmentTerminalConfigVo> terminalList = new List<SegmentTerminalConfigVo>();
	
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// 地图跳跃配置
	/// </summary>
	[System.Serializable,ProtoContract(Name=@"MapJumpConfigVo")]
	public class MapJumpConfigVo : IExtensible
	{
		public MapJumpConfigVo() {}
		
		[ProtoMember(1, IsRequired = true, Name=@"name", DataFormat = DataFormat.Default)]
		public string name;
		/// <summary>
		/// start and end are pre-created and required, so both are written even when left at their
		/// initial values.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name=@"start", DataFormat = DataFormat.Default)]
		public SerialPoint2D start = new SerialPoint2D();
		[ProtoMember(3, IsRequired = true, Name=@"end", DataFormat = DataFormat.Default)]
		public SerialPoint2D end = new SerialPoint2D();
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
