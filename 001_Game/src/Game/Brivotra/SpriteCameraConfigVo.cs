/*
 * Protobuf-net record with two float lists: listPos under tag 1 and listRotation under tag 2. Both
 * start empty and this type fixes no length for either, so readers must check counts before
 * indexing.
 */
namespace Game.Brivotra {
	using ProtoBuf;
	using System;
	using System.Collections.Generic;

	[ProtoContract(Name="SpriteCameraConfigVo")][global::System.Serializable]
	public class SpriteCameraConfigVo : IExtensible {
		[ProtoMember(1, IsRequired=true, Name="listPos", DataFormat=DataFormat.Default)]
		public List<float> listPos = new List<float>();
		[ProtoMember(2, IsRequired=true, Name="listRotation", DataFormat=DataFormat.Default)]
		public List<float> listRotation = new List<float>();
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
