/*
 * Protobuf-net record of four int fields, tagged 1 to 4, which LiveAcrossConfig stores as the
 * values of its three scene dictionaries. Each int defaults to 0 when its tag is absent from a
 * message.
 */
namespace Game.Brivotra {
	using ProtoBuf;
	using System;

	[ProtoContract(Name="LiveAcrossSceneConfig")][global::System.Serializable]
	public class LiveAcrossSceneConfig : IExtensible {
		[ProtoMember(1, IsRequired=true, Name="intUIId", DataFormat=DataFormat.Default)]
		public int intUIId;
		[ProtoMember(2, IsRequired=true, Name="intIcon", DataFormat=DataFormat.Default)]
		public int intIcon;
		[ProtoMember(3, IsRequired=true, Name="intUIId", DataFormat=DataFormat.Default)]
		public int intModel;
		[ProtoMember(4, IsRequired=true, Name="intUIId", DataFormat=DataFormat.Default)]
		public int intMusic;
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
