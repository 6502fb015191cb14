/*
 * Protobuf-net container of seven int-keyed dictionaries. Three of them map keys to
 * LiveAcrossSceneConfig records, and four map keys to lists of strings. Each dictionary is created
 * empty by its initializer, so a message that leaves out a tag still gives an empty dictionary
 * rather than null. The tag numbers, not the field names, identify each member on the wire, so
 * renumbering one makes data written earlier unreadable for that member.
 */
namespace Game.Brivotra {
	using ProtoBuf;
	using System;
	using System.Collections.Generic;

	[ProtoContract(Name="LiveAcrossConfig")][global::System.Serializable]
	public class LiveAcrossConfig : IExtensible {
		/// <summary>
		/// The three scene dictionaries share one value type, so one LiveAcrossSceneConfig shape
		/// serves all three key kinds.
		/// </summary>
		[ProtoMember(1, IsRequired=true, Name="dicScene", DataFormat=DataFormat.Default)]
		public Dictionary<int, LiveAcrossSceneConfig> dicScene = new Dictionary<int, LiveAcrossSceneConfig>();
		[ProtoMember(2, IsRequired=true, Name="dicSceneType", DataFormat=DataFormat.Default)]
		public Dictionary<int, LiveAcrossSceneConfig> dicSceneType = new Dictionary<int, LiveAcrossSceneConfig>();
		[ProtoMember(3, IsRequired=true, Name="dicDungeonType", DataFormat=DataFormat.Default)]
		public Dictionary<int, LiveAcrossSceneConfig> dicDungeonType = new Dictionary<int, LiveAcrossSceneConfig>();
		/// <summary>
		/// In the four list dictionaries, a key that is absent and a key that maps to an empty list
		/// are separate states.
		/// </summary>
		[ProtoMember(4, IsRequired=true, Name="dicCombinUI", DataFormat=DataFormat.Default)]
		public Dictionary<int, List<string>> dicCombinUI = new Dictionary<int, List<string>>();
		[ProtoMember(5, IsRequired=true, Name="dicCombinIcon", DataFormat=DataFormat.Default)]
		public Dictionary<int, List<string>> dicCombinIcon = new Dictionary<int, List<string>>();
		[ProtoMember(6, IsRequired=true, Name="dicCombinModel", DataFormat=DataFormat.Default)]
		public Dictionary<int, List<string>> dicCombinModel = new Dictionary<int, List<string>>();
		[ProtoMember(7, IsRequired=true, Name="dicCombinMusic", DataFormat=DataFormat.Default)]
		public Dictionary<int, List<string>> dicCombinMusic = new Dictionary<int, List<string>>();
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
