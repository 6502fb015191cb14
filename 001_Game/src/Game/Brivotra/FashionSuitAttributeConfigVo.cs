/*
 * A record of three required int members on protobuf-net tags 1 to 3. FashionSuitInfoConfigVo
 * holds these records in its attribute_list, where each one is written as a nested,
 * length-prefixed message.
 */
using System;
using ProtoBuf;

namespace Game.Brivotra
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FashionSuitAttributeConfigVo")]
	public class FashionSuitAttributeConfigVo : global::ProtoBuf.IExtensible
	{
		public FashionSuitAttributeConfigVo() {}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int num;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int type;
		/// <summary>
		/// Written as a plain varint, so a negative value takes ten bytes on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int value;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
