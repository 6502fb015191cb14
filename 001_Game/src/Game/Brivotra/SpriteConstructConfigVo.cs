/*
 * A sprite construction record: an id, resource ids and tags, a level, two float sizes, a region
 * given as a type string plus a list of floats, and a nested StrategyConfig, all as protobuf-net
 * members. Reading a record also reads its StrategyConfig and the configs nested inside it.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Game.Brivotra
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SpriteConstructConfigVo")]
	public class SpriteConstructConfigVo : global::ProtoBuf.IExtensible
	{
		public SpriteConstructConfigVo() {}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"monster_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int monster_id;
		/// <summary>
		/// Tag 5 appears here in declaration order, but protobuf-net writes members in tag order,
		/// so this list follows monster_res_tag on the wire; each string is written as its own
		/// tag-5 entry.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"monster_res_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<string> monster_res_id = new global::System.Collections.Generic.List<string>();

		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"monster_tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string monster_tag;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"monster_res_tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string monster_res_tag;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"monster_lv", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int monster_lv;
		/// <summary>
		/// Floats use the fixed 32-bit wire type, so each takes four bytes after its key, whatever
		/// its value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"monster_roof", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public float monster_roof;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"monster_radius", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public float monster_radius;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"region_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string region_type;
		/// <summary>
		/// The list is not packed, so every element repeats its key: with key (10 &lt;&lt; 3) | 5 =
		/// 85, three floats take 3 × 5 = 15 bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"region_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<float> region_data = new global::System.Collections.Generic.List<float>();

		/// <summary>
		/// Null until set or read. A nested message is length-prefixed, so a reader can skip it
		/// whole.
		/// </summary>
		[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"logic_vo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public StrategyConfig logic_vo;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
