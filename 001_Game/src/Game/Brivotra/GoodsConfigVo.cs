/*
 * Wraps a table of GoodsInfoConfigVo records keyed by int in one protobuf-net message, so the
 * whole table is read or written in a single call.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Game.Brivotra
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GoodsConfigVo")]
	public class GoodsConfigVo : global::ProtoBuf.IExtensible
	{
		public GoodsConfigVo() {}
		
		/// <summary>
		/// Each pair is written as a nested entry, with the key on field 1 and the record on field
		/// 2; the dictionary starts empty, not null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"goodsDic", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.Dictionary<int, GoodsInfoConfigVo> goodsDic = new global::System.Collections.Generic.Dictionary<int, GoodsInfoConfigVo>();
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
