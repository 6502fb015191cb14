/*
 * A protobuf-net data contract for one record of seven int members (goods_id, hp, att, def,
 * expire_timespan, suit_id, order) on wire tags 1 to 7, each marked required, plus a buffer for
 * fields the contract does not declare. protobuf-net matches fields by tag number, so renaming a
 * field keeps existing data readable, while renumbering one breaks it.
 */
using System;
using ProtoBuf;

namespace Game.Brivotra
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FashionInfoConfigVo")]
	public class FashionInfoConfigVo : global::ProtoBuf.IExtensible
	{
		public FashionInfoConfigVo() {}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"goods_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int goods_id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"hp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int hp;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"att", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int att;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"def", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int def;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"expire_timespan", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int expire_timespan;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"suit_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int suit_id;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"order", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int order;
		/// <summary>
		/// Created lazily by GetExtensionObject when protobuf-net reads tags this class lacks, so
		/// those fields survive a read-then-write round trip.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
