/*
 * Protobuf-net record for one entry of SkillPerformConfigVo.listPhaseSkill. It nests a list of
 * SkillPerformActionData and a list of SkillPerformRangeData alongside an int id, six floats and a
 * sound string. Both nested lists start empty and keep stored order.
 */
namespace Game.Brivotra {
	using ProtoBuf;
	using System;
	using System.Collections.Generic;

	[ProtoContract(Name="SkillPhasePerformConfigVo")][global::System.Serializable]
	public class SkillPhasePerformConfigVo : IExtensible {
		[ProtoMember(1, IsRequired=true, Name="intSkillId", DataFormat=DataFormat.Default)]
		public int intSkillId;
		[ProtoMember(2, IsRequired=true, Name="fltKeepTime", DataFormat=DataFormat.Default)]
		public float fltKeepTime;
		[ProtoMember(3, IsRequired=true, Name="fltDistance", DataFormat=DataFormat.Default)]
		public float fltDistance;
		/// <summary>
		/// listAction and listRange are independent, and this type does not link their counts or
		/// positions.
		/// </summary>
		[ProtoMember(4, IsRequired=true, Name="listAction", DataFormat=DataFormat.Default)]
		public List<SkillPerformActionData> listAction = new List<SkillPerformActionData>();
		[ProtoMember(5, IsRequired=true, Name="listRange", DataFormat=DataFormat.Default)]
		public List<SkillPerformRangeData> listRange = new List<SkillPerformRangeData>();
		/// <summary>
		/// Each float field reads as 0 when its tag is missing from a message.
		/// </summary>
		[ProtoMember(6, IsRequired=true, Name="fltAdvanceTime", DataFormat=DataFormat.Default)]
		public float fltAdvanceTime;
		[ProtoMember(7, IsRequired=true, Name="fltAttackRange =", DataFormat=DataFormat.Default)]
		public float fltAttackRange;
		[ProtoMember(8, IsRequired=true, Name="fltChaseRange", DataFormat=DataFormat.Default)]
		public float fltChaseRange;
		/// <summary>
		/// strSound stays null when tag 9 is absent, so readers may find null as well as an empty
		/// string.
		/// </summary>
		[ProtoMember(9, IsRequired=true, Name="strSound", DataFormat=DataFormat.Default)]
		public string strSound;
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
