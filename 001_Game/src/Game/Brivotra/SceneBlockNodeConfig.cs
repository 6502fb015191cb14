/*
 * Protobuf-net record for a block. It holds the block's int key, two lists of int keys, and two
 * lists that can hold SceneNaviNodeConfig and SceneBlockNodeConfig objects. A static helper packs
 * a scene id and a block id into one key. The two int lists start empty, while nodeLinks and
 * blockLinks start null until they are filled.
 */
namespace Game.Brivotra {
	using ProtoBuf;
	using System;
	using System.Collections.Generic;

	[ProtoContract(Name="SceneBlockNodeConfig")][global::System.Serializable]
	public class SceneBlockNodeConfig : IExtensible {
		[ProtoMember(1, IsRequired=true, Name="intBlockKey", DataFormat=DataFormat.Default)]
		public int intBlockKey;
		[ProtoMember(2, IsRequired=true, Name="listNaviKeys", DataFormat=DataFormat.Default)]
		public List<int> listNaviKeys = new List<int>();
		[ProtoMember(3, IsRequired=true, Name="listNextBlockKeys", DataFormat=DataFormat.Default)]
		public List<int> listNextBlockKeys = new List<int>();

		[ProtoMember(4, IsRequired=true, Name="nodeLinks", DataFormat=DataFormat.Default)]
		public List<SceneNaviNodeConfig> nodeLinks;
		[ProtoMember(5, IsRequired=true, Name="nodeLinks", DataFormat=DataFormat.Default)]
		public List<SceneBlockNodeConfig> blockLinks;
		private IExtension extensionObject;

		/// <summary>
		/// Scene 3 with block 12 gives 3 * 10000 + 12 = 30012. Keys stay distinct only while
		/// intBlock stays between 0 and 9999, and scene ids near 214748 and above overflow int.
		/// </summary>
		public static int CombinBlockKey(int intScene, int intBlock) {
			return ((intScene * 0x2710) + intBlock);
		}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
