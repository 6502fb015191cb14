/*
 * A suit record: an id and a name, seven item ids, a list of attribute rows and a description, all
 * as protobuf-net members on tags 1 to 11. The attribute rows are FashionSuitAttributeConfigVo
 * messages nested inside this one, so reading a suit also reads every one of its rows.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Game.Brivotra
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FashionSuitInfoConfigVo")]
	public class FashionSuitInfoConfigVo : global::ProtoBuf.IExtensible
	{
		public FashionSuitInfoConfigVo() {}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"suit_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int suit_id;
		/// <summary>
		/// Written as length-prefixed UTF-8; tags 2 and 11 are the only string members here, and
		/// both stay null after construction until set or read.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"suit_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string suit_name;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"weapon_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int weapon_id;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"cloth_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int cloth_id;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"aura_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int aura_id;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"aperture_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int aperture_id;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"pet_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int pet_id;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"mount_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int mount_id;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"wing_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int wing_id;
		/// <summary>
		/// Created in the field initializer, so a new or freshly read suit has an empty list rather
		/// than null. protobuf-net appends each tag-10 entry as it reads, and an empty list writes
		/// no tag-10 entries at all.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"attribute_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<FashionSuitAttributeConfigVo> attribute_list = new global::System.Collections.Generic.List<FashionSuitAttributeConfigVo>();
	
		[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string desc;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
