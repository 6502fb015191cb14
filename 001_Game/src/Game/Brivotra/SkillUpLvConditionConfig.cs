/*
 * Protobuf-net record that pairs a string under tag 1 with an int list under tag 2, held in
 * SkillLvConfigVoItem.listUpLvCondition. The list starts empty, and the string stays null if tag 1
 * is absent.
 */
namespace Game.Brivotra {
	using ProtoBuf;
	using System;
	using System.Collections.Generic;

	[ProtoContract(Name="SkillUpLvConditionConfig")][global::System.Serializable]
	public class SkillUpLvConditionConfig : IExtensible {
		[ProtoMember(1, IsRequired=true, Name="strType", DataFormat=DataFormat.Default)]
		public string strType;
		[ProtoMember(2, IsRequired=true, Name="listData", DataFormat=DataFormat.Default)]
		public List<int> listData = new List<int>();
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
