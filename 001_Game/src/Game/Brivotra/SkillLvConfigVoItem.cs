/*
 * Protobuf-net record that pairs a list of SkillUpLvConditionConfig entries under tag 1 with one
 * int under tag 2. The list starts empty and keeps entries in stored order, and intMpOut is 0 when
 * its tag is absent.
 */
namespace Game.Brivotra {
	using ProtoBuf;
	using System;
	using System.Collections.Generic;

	[ProtoContract(Name="SkillLvConfigVoItem")][global::System.Serializable]
	public class SkillLvConfigVoItem : IExtensible {
		[ProtoMember(1, IsRequired=true, Name="listUpLvCondition", DataFormat=DataFormat.Default)]
		public List<SkillUpLvConditionConfig> listUpLvCondition = new List<SkillUpLvConditionConfig>();
		[ProtoMember(2, IsRequired=true, Name="intMpOut", DataFormat=DataFormat.Default)]
		public int intMpOut;
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
