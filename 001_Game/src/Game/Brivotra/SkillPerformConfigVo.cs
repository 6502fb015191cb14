/*
 * Protobuf-net record held as the values of SkillDataConfig.dicSkill. It has a list of
 * SkillPhasePerformConfigVo phases plus scalar fields. Tag numbers, not declaration order, define
 * each field on the wire, so listPhaseSkill is tag 4 even though it is declared first.
 */
namespace Game.Brivotra {
	using ProtoBuf;
	using System;
	using System.Collections.Generic;

	[ProtoContract(Name="SkillPerformConfigVo")][global::System.Serializable]
	public class SkillPerformConfigVo : IExtensible {
		[ProtoMember(4, IsRequired=true, Name="listPhaseSkill", DataFormat=DataFormat.Default)]
		public List<SkillPhasePerformConfigVo> listPhaseSkill = new List<SkillPhasePerformConfigVo>();
		[ProtoMember(1, IsRequired=true, Name="fltCD", DataFormat=DataFormat.Default)]
		public float fltCD;
		/// <summary>
		/// Both type fields are bytes, so they hold only values from 0 to 255.
		/// </summary>
		[ProtoMember(2, IsRequired=true, Name="btSkillType", DataFormat=DataFormat.Default)]
		public byte btSkillType;
		[ProtoMember(3, IsRequired=true, Name="btSkillActionType", DataFormat=DataFormat.Default)]
		public byte btSkillActionType;
		/// <summary>
		/// Starts at 1 rather than 0, so a fresh instance, or one read from a message without tag
		/// 6, reports a count of 1. Its byte type limits it to 255.
		/// </summary>
		[ProtoMember(6, IsRequired=true, Name="btCacheCount", DataFormat=DataFormat.Default)]
		public byte btCacheCount = 1;
		[ProtoMember(5, IsRequired=true, Name="strIcon", DataFormat=DataFormat.Default)]
		public string strIcon;
		[ProtoMember(7, IsRequired=true, Name="fltHurtDelay", DataFormat=DataFormat.Default)]
		public float fltHurtDelay;
		[ProtoMember(8, IsRequired=true, Name="intCareer", DataFormat=DataFormat.Default)]
		public int intCareer;
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
