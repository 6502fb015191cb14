/*
 * Protobuf-net record with three int fields, a string and three int lists under tags 1 to 7, kept
 * as entries of SkillButtonConfigDic.list. The lists start empty, so an entry whose message leaves
 * them out still has three non-null lists. world_icon stays null when its tag is missing.
 */
namespace Game.Brivotra {
	using ProtoBuf;
	using System;
	using System.Collections.Generic;

	[ProtoContract(Name="SkillButtonConfigVo")][global::System.Serializable]
	public class SkillButtonConfigVo : IExtensible {
		[ProtoMember(1, IsRequired=true, Name="intLocation", DataFormat=DataFormat.Default)]
		public int intLocation;
		[ProtoMember(2, IsRequired=true, Name="intOpenLv", DataFormat=DataFormat.Default)]
		public int intOpenLv;
		[ProtoMember(3, IsRequired=true, Name="intBtnType", DataFormat=DataFormat.Default)]
		public int intBtnType;
		[ProtoMember(4, IsRequired=true, Name="world_icon", DataFormat=DataFormat.Default)]
		public string world_icon;
		/// <summary>
		/// listScene, listSceneType and listSceneLimit are separate lists, and this type sets no
		/// rule linking their lengths. Code that reads them side by side must check each count.
		/// </summary>
		[ProtoMember(5, IsRequired=true, Name="listScene", DataFormat=DataFormat.Default)]
		public List<int> listScene = new List<int>();
		[ProtoMember(6, IsRequired=true, Name="listSceneType", DataFormat=DataFormat.Default)]
		public List<int> listSceneType = new List<int>();
		[ProtoMember(7, IsRequired=true, Name="listSceneLimit", DataFormat=DataFormat.Default)]
		public List<int> listSceneLimit = new List<int>();
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
