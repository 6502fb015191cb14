/*
 * Protobuf-net container that maps string keys to SpriteCameraConfigVo entries under tag 1. The
 * dictionary starts empty, and its keys are compared by the default ordinal, case-sensitive string
 * comparer.
 */
namespace Game.Brivotra {
	using ProtoBuf;
	using System;
	using System.Collections.Generic;

	[ProtoContract(Name="SpriteCameraConfig")][global::System.Serializable]
	public class SpriteCameraConfig : IExtensible {
		[ProtoMember(1, IsRequired=true, Name="dic", DataFormat=DataFormat.Default)]
		public Dictionary<string, SpriteCameraConfigVo> dic = new Dictionary<string, SpriteCameraConfigVo>();
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
