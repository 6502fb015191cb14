/*
 * Wraps a string-keyed table of ModelInfoConfig records as one protobuf-net message, so all
 * entries load in a single read.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Game.Brivotra
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ModelConfigVo")]
	public class ModelConfigVo : global::ProtoBuf.IExtensible
	{
		public ModelConfigVo() {}
		
		/// <summary>
		/// Each pair is a nested entry, with the string key on field 1 and the record on field 2; a
		/// null key cannot be stored, because Dictionary rejects it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"dic", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.Dictionary<string, ModelInfoConfig> dic = new global::System.Collections.Generic.Dictionary<string, ModelInfoConfig>();
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
