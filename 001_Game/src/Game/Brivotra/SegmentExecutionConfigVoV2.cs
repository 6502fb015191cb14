/*
 * Defines the protobuf-net contracts for the actions a map segment performs.
 * SegmentExecutionConfigVo carries a type string and fourteen optional payload fields, one for
 * each kind of action. The payload classes for monster waves and their monsters, barriers, camera
 * moves and map actions follow it. Every member in this file is optional, so zero and null values
 * are left out on write and read back as defaults. Each class keeps unknown tags in its extension
 * object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using LitJson;

namespace Game.Brivotra
{
	/// <summary>
	/// 地图分段执行逻辑
	/// </summary>
	[System.Serializable,ProtoContract(Name=@"SegmentExecutionConfigVo")]
	public class SegmentExecutionConfigVo : IExtensible
	{
		public SegmentExecutionConfigVo() {}
		
		/// <summary>
		/// type and the payloads are serialized independently: an action with type set and only
		/// monWave non-null writes tag 1 and tag 2 and nothing else.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.Default)]
		public string type;
		[ProtoMember(2, IsRequired = false, Name=@"monWave", DataFormat = DataFormat.Default)]
		public MonWaveSegExecutionConfigVo monWave;
		[ProtoMember(3, IsRequired = false, Name=@"barrier", DataFormat = DataFormat.Default)]
		public BarrierSegExecutionConfigVo barrier;
		[ProtoMember(4, IsRequired = false, Name=@"camera", DataFormat = DataFormat.Default)]
		public CameraMoveSegExecutionConfigVo camera;
		[ProtoMember(5, IsRequired = false, Name=@"mapAction", DataFormat = DataFormat.Default)]
		public MapActionSegExecutionConfigVo mapAction;
		[ProtoMember(6, IsRequired = false, Name=@"mapRoute", DataFormat = DataFormat.Default)]
		public MapRouteSegExecutionConfigVo mapRoute;
		/// <summary>
		/// Tags 7 to 15 follow the same pattern. A new action kind needs a member with an unused
		/// tag, because reusing a number would make older data decode into the wrong payload type.
		/// </summary>
		[ProtoMember(7, IsRequired = false, Name=@"skeletonCamera", DataFormat = DataFormat.Default)]
		public SkeletonCameraSegExecutionConfigVo skeletonCamera;
		[ProtoMember(8, IsRequired = false, Name=@"showBossHp", DataFormat = DataFormat.Default)]
		public ShowBossHpSegExecutionConfigVo showBossHp;
		[ProtoMember(9, IsRequired = false, Name=@"cameraPos", DataFormat = DataFormat.Default)]
		public CameraPosSegExecutionConfigVo cameraPos;
		[ProtoMember(10, IsRequired = false, Name=@"drama", DataFormat = DataFormat.Default)]
		public DramaSegExecutionConfigVo drama;
		[ProtoMember(11, IsRequired = false, Name=@"spriteSkill", DataFormat = DataFormat.Default)]
		public SpriteSkillExecutionConfigVo spriteSkill;
		[ProtoMember(12, IsRequired = false, Name=@"directionTips", DataFormat = DataFormat.Default)]
		public DirectionTipsExecutionConfigVo directionTips;
		[ProtoMember(13, IsRequired = false, Name=@"newbieEvent", DataFormat = DataFormat.Default)]
		public NewbieEventExecutionConfigVo newbieEvent;
		[ProtoMember(14, IsRequired = false, Name=@"slowMotion", DataFormat = DataFormat.Default)]
		public SlowMotionSegConfigVo slowMotion;
		[ProtoMember(15, IsRequired = false, Name=@"activeTrigger", DataFormat = DataFormat.Default)]
		public ActiveTriggerSegConfigVo activeTrigger;
		/// <summary>
		/// Holds fields with tags not declared above, created on demand by GetExtensionObject when
		/// createIfMissing is true.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// 怪物波刷怪
	/// </summary>
	[System.Serializable,ProtoContract(Name=@"MonWaveSegExecutionConfigVo")]
	public class MonWaveSegExecutionConfigVo : IExtensible
	{
		public MonWaveSegExecutionConfigVo() {}
		
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.Default)]
		public int id;
		/// <summary>
		/// Repeated field: one tag-2 record is written per monster, and on read each record is
		/// appended to the pre-created list, so an absent list reads back empty, not null.
		/// </summary>
		[ProtoMember(2, Name=@"monsterList", DataFormat = DataFormat.Default)]
		public List<MonsterSegExecutionConfigVo> monsterList = new List<MonsterSegExecutionConfigVo>();
	
		/// <summary>
		/// An interval of 0f or a refreshType of 0 is omitted on write and cannot be told apart
		/// from a missing value on read.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name=@"interval", DataFormat = DataFormat.Default)]
		public float interval;
		[ProtoMember(4, IsRequired = false, Name=@"refreshType", DataFormat = DataFormat.Default)]
		public int refreshType;
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// 怪物
	/// </summary>
	[System.Serializable,ProtoContract(Name=@"MonsterSegExecutionConfigVo")]
	public class MonsterSegExecutionConfigVo : IExtensible
	{
		public MonsterSegExecutionConfigVo() {}
		
		/// <summary>
		/// uid and id are separate ints; a value of 0 in either is dropped from the output as a
		/// default.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = DataFormat.Default)]
		public int uid;
		[ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = DataFormat.Default)]
		public int id;
		[ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
		public string name;
		/// <summary>
		/// pos and forward are pre-created, so they are non-null after reading even without tag 4
		/// or 6, and incoming values merge into those instances.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name=@"pos", DataFormat = DataFormat.Default)]
		public SerialPoint3D pos = new SerialPoint3D();
		[ProtoMember(5, IsRequired = false, Name=@"campGroup", DataFormat = DataFormat.Default)]
		public string campGroup;
		[ProtoMember(6, IsRequired = false, Name=@"forward", DataFormat = DataFormat.Default)]
		public SerialPoint3D forward = new SerialPoint3D();
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// 结界
	/// </summary>
	[System.Serializable,ProtoContract(Name=@"BarrierSegExecutionConfigVo")]
	public class BarrierSegExecutionConfigVo : IExtensible
	{
		public BarrierSegExecutionConfigVo() {}
		
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.Default)]
		public int id;
		/// <summary>
		/// line and polygon are both optional and start null; nothing here chooses between them.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"line", DataFormat = DataFormat.Default)]
		public MapElementLineConfigVo line;
		[ProtoMember(3, IsRequired = false, Name=@"polygon", DataFormat = DataFormat.Default)]
		public MapElementPolygonConfigVo polygon;
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// 相机移动
	/// </summary>
	[System.Serializable,ProtoContract(Name=@"CameraMoveSegExecutionConfigVo")]
	public class CameraMoveSegExecutionConfigVo : IExtensible
	{
		public CameraMoveSegExecutionConfigVo() {}
		
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.Default)]
		public int id;
		/// <summary>
		/// Declaration order differs from tag order: destPos is tag 4 but is declared before
		/// goSpeed (2) and backSpeed (3). protobuf-net matches members by tag, so declarations can
		/// be reordered freely, but the numbers must stay fixed.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name=@"destPos", DataFormat = DataFormat.Default)]
		public SerialPoint3D destPos = new SerialPoint3D();
		[ProtoMember(2, IsRequired = false, Name=@"goSpeed", DataFormat = DataFormat.Default)]
		public float goSpeed;
		[ProtoMember(3, IsRequired = false, Name=@"backSpeed", DataFormat = DataFormat.Default)]
		public float backSpeed;
		[ProtoMember(5, IsRequired = false, Name=@"destForward", DataFormat = DataFormat.Default)]
		public SerialPoint3D destForward = new SerialPoint3D();
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// 地图动画
	/// </summary>
	[System.Serializable,ProtoContract(Name=@"MapActionSegExecutionConfigVo")]
	public class MapActionSegExecutionConfigVo : IExtensible
	{
		public MapActionSegExecutionConfigVo() {}
		
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.Default)]
		public int id;
		[ProtoMember(2, IsRequired = false, Name=@"actionName", DataFormat = DataFormat.Default)]
		public string actionName;
		/// <summary>
		/// delay, duration and range are floats, and direction and times are ints; any of them left
		/// at 0 is dropped on write and reads back as 0.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name=@"delay", DataFormat = DataFormat.Default)]
		public float delay;
		[ProtoMember(4, IsRequired = false, Name=@"duration", DataFormat = DataFormat.Default)]
		public float duration;
		[ProtoMember(5, IsRequired = false, Name=@"range", DataFormat = DataFormat.Default)]
		public float range;
		[ProtoMember(6, IsRequired = false, Name=@"direction", DataFormat = DataFormat.Default)]
		public int direction;
		[ProtoMember(7, IsRequired = false, Name=@"times", DataFormat = DataFormat.Default)]
		public int times;
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
