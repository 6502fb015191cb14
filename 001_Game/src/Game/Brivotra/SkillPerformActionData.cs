/*
 * Protobuf-net record held in SkillPhasePerformConfigVo.listAction. It has an int under tag 1, a
 * string list under tag 2 and a float list under tag 3. Both lists start empty and are
 * independent, so their counts need not match, and each keeps stored order.
 */
namespace Game.Brivotra {
	using ProtoBuf;
	using System;
	using System.Collections.Generic;

	[ProtoContract(Name="SkillPerformActionData")][global::System.Serializable]
	public class SkillPerformActionData : IExtensible {
		[ProtoMember(1, IsRequired=true, Name="strType", DataFormat=DataFormat.Default)]
		public int strType;
		[ProtoMember(2, IsRequired=true, Name="listData", DataFormat=DataFormat.Default)]
		public List<string> listData = new List<string>();
		[ProtoMember(3, IsRequired=true, Name="listFltData", DataFormat=DataFormat.Default)]
		public List<float> listFltData = new List<float>();
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
