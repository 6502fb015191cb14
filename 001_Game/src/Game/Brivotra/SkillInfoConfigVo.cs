/*
 * Protobuf-net record of seven fields, tags 1 to 7, kept as the values of SkillDataConfig.dicInfo.
 * Each field defaults to 0, false or null when its tag is absent.
 */
namespace Game.Brivotra {
	using ProtoBuf;
	using System;

	[ProtoContract(Name="SkillInfoConfigVo")][global::System.Serializable]
	public class SkillInfoConfigVo : IExtensible {
		[ProtoMember(1, IsRequired=true, Name="intSkillId", DataFormat=DataFormat.Default)]
		public int intLocation;
		[ProtoMember(2, IsRequired=true, Name="strName", DataFormat=DataFormat.Default)]
		public string strName;
		[ProtoMember(3, IsRequired=true, Name="intIcon", DataFormat=DataFormat.Default)]
		public int intIcon;
		[ProtoMember(4, IsRequired=true, Name="intCd", DataFormat=DataFormat.Default)]
		public int intCd;
		/// <summary>
		/// bHangup is false unless the message sets it.
		/// </summary>
		[ProtoMember(5, IsRequired=true, Name="bHangup", DataFormat=DataFormat.Default)]
		public bool bHangup;
		[ProtoMember(6, IsRequired=true, Name="intOpenLv", DataFormat=DataFormat.Default)]
		public int intOpenLv;
		/// <summary>
		/// btSkillSort is a short, so it holds only values from -32768 to 32767.
		/// </summary>
		[ProtoMember(7, IsRequired=true, Name="btSkillSort", DataFormat=DataFormat.Default)]
		public short btSkillSort;
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
