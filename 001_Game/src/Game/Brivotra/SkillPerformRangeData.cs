/*
 * Protobuf-net record listed in SkillPhasePerformConfigVo.listRange. It combines two strings, two
 * float lists and five scalars under tags 1 to 9. The float lists start empty and this type fixes
 * no length for them, so readers must check counts before indexing.
 */
namespace Game.Brivotra {
	using ProtoBuf;
	using System;
	using System.Collections.Generic;

	[ProtoContract(Name="SkillPerformRangeData")][global::System.Serializable]
	public class SkillPerformRangeData : IExtensible {
		[ProtoMember(1, IsRequired=true, Name="strType", DataFormat=DataFormat.Default)]
		public string strType;
		[ProtoMember(2, IsRequired=true, Name="strRangeType", DataFormat=DataFormat.Default)]
		public string strRangeType;
		[ProtoMember(3, IsRequired=true, Name="listRegionData", DataFormat=DataFormat.Default)]
		public List<float> listRegionData = new List<float>();
		[ProtoMember(4, IsRequired=true, Name="listRangeData", DataFormat=DataFormat.Default)]
		public List<float> listRangeData = new List<float>();
		/// <summary>
		/// The shake values default to 0 when their tags are absent.
		/// </summary>
		[ProtoMember(5, IsRequired=true, Name="fltShakeDuration", DataFormat=DataFormat.Default)]
		public float fltShakeDuration;
		[ProtoMember(6, IsRequired=true, Name="fltShakeRang", DataFormat=DataFormat.Default)]
		public float fltShakeRange;
		/// <summary>
		/// Starts true, unlike the other bool fields in these records, so an instance built in code
		/// or read without tag 7 has it set.
		/// </summary>
		[ProtoMember(7, IsRequired=true, Name="bServerRange", DataFormat=DataFormat.Default)]
		public bool bServerRange = true;
		[ProtoMember(8, IsRequired=true, Name="fltSufHorFroce", DataFormat=DataFormat.Default)]
		public float fltSufHorFroce;
		[ProtoMember(9, IsRequired=true, Name="fltSufVerFroce", DataFormat=DataFormat.Default)]
		public float fltSufVerFroce;
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
