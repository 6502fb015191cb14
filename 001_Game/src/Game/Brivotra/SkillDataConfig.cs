/*
 * Protobuf-net container with two int-keyed dictionaries: tag 1 maps keys to SkillPerformConfigVo
 * records and tag 2 maps keys to SkillInfoConfigVo records. Nothing here links the two key sets,
 * so a key can be present in one dictionary and missing from the other.
 */
namespace Game.Brivotra {
	using ProtoBuf;
	using System;
	using System.Collections.Generic;

	[ProtoContract(Name="SkillDataConfig")][global::System.Serializable]
	public class SkillDataConfig : IExtensible {
		[ProtoMember(1, IsRequired=true, Name="dicSkill", DataFormat=DataFormat.Default)]
		public Dictionary<int, SkillPerformConfigVo> dicSkill = new Dictionary<int, SkillPerformConfigVo>();
		[ProtoMember(2, IsRequired=true, Name="dicInfo", DataFormat=DataFormat.Default)]
		public Dictionary<int, SkillInfoConfigVo> dicInfo = new Dictionary<int, SkillInfoConfigVo>();
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
