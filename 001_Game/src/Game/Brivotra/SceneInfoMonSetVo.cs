/*
 * Protobuf-net record that pairs a list of ints in intPos with a scene id and a block id. The list
 * starts empty and both ints default to 0 when their tags are absent, so a message with no tags
 * still yields a usable object.
 */
namespace Game.Brivotra {
	using ProtoBuf;
	using System;
	using System.Collections.Generic;

	[ProtoContract(Name="SceneInfoMonSetVo")][global::System.Serializable]
	public class SceneInfoMonSetVo : IExtensible {
		[ProtoMember(1, IsRequired=true, Name="intNextSceneId", DataFormat=DataFormat.Default)]
		public List<int> intPos = new List<int>();
		[ProtoMember(2, IsRequired=true, Name="intSceneId", DataFormat=DataFormat.Default)]
		public int intSceneId;
		[ProtoMember(3, IsRequired=true, Name="intBlock", DataFormat=DataFormat.Default)]
		public int intBlock;
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
