/*
 * Protobuf-net wrapper that holds a list of SkillButtonConfigVo records under tag 1. The list
 * starts empty and keeps entries in the order they were read or added.
 */
namespace Game.Brivotra {
	using ProtoBuf;
	using System;
	using System.Collections.Generic;

	[ProtoContract(Name="SkillButtonConfigDic")][global::System.Serializable]
	public class SkillButtonConfigDic : IExtensible {
		[ProtoMember(1, IsRequired=true, Name="list", DataFormat=DataFormat.Default)]
		public List<SkillButtonConfigVo> list = new List<SkillButtonConfigVo>();
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
