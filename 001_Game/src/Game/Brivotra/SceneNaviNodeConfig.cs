/*
 * Protobuf-net record for a navigation node. It has six int fields under tags 1 to 6, plus a list
 * of linked node objects and a list of int links under tags 9 and 10. Five further fields have no
 * ProtoMember attribute, so the serializer neither writes nor reads them, and each deserialized
 * instance starts with their initial values. CombinNaviKey packs a scene id and a per-scene id
 * into one int key.
 */
namespace Game.Brivotra {
	using ProtoBuf;
	using System;
	using System.Collections.Generic;

	[ProtoContract(Name="SceneNaviNodeConfig")][global::System.Serializable]
	public class SceneNaviNodeConfig : IExtensible {
		[ProtoMember(1, IsRequired=true, Name="intNaviKey", DataFormat=DataFormat.Default)]
		public int intNaviKey;
		[ProtoMember(2, IsRequired=true, Name="intNextNaviKey", DataFormat=DataFormat.Default)]
		public int intNextNaviKey;
		[ProtoMember(3, IsRequired=true, Name="intBlockKey", DataFormat=DataFormat.Default)]
		public int intBlockKey;
		[ProtoMember(4, IsRequired=true, Name="intNextBlockKey", DataFormat=DataFormat.Default)]
		public int intNextBlockKey;
		[ProtoMember(5, IsRequired=true, Name="intSceneId", DataFormat=DataFormat.Default)]
		public int intSceneId;
		[ProtoMember(6, IsRequired=true, Name="intBlock", DataFormat=DataFormat.Default)]
		public int intBlock;
		/// <summary>
		/// Starts at int.MaxValue, which no other int exceeds. Adding to it before it is lowered
		/// overflows int.
		/// </summary>
		public int pathLength = 0x7FFFFFFF;
		public bool isFind;
		public bool isRoot;
		public bool isClose;
		/// <summary>
		/// This reference to another node is not serialized, so parentNode chains exist only in
		/// memory.
		/// </summary>
		public SceneNaviNodeConfig parentNode;
		[ProtoMember(9, IsRequired=true, Name="nodeLinks", DataFormat=DataFormat.Default)]
		public List<SceneNaviNodeConfig> nodeLinks = new List<SceneNaviNodeConfig>();
		[ProtoMember(10, IsRequired=true, Name="listLinks", DataFormat=DataFormat.Default)]
		public List<int> listLinks = new List<int>();
		private IExtension extensionObject;

		/// <summary>
		/// Packs keys the same way as SceneBlockNodeConfig.CombinBlockKey: scene 3 with uid 45
		/// gives 30045. A uid outside 0 to 9999 can collide with another scene's keys.
		/// </summary>
		public static int CombinNaviKey(int intScene, int intUid) {
			return ((intScene * 0x2710) + intUid);
		}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
