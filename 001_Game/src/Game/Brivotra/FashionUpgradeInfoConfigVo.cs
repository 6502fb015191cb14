/*
 * An upgrade record of grade, factor, hp, att and def, as required int members on protobuf-net
 * tags 1 to 5. Because the members are required, protobuf-net writes each one even when it is
 * zero, so an all-zero row still takes ten bytes: five one-byte keys plus five one-byte zero
 * values.
 */
using System;
using ProtoBuf;

namespace Game.Brivotra
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FashionUpgradeInfoConfigVo")]
	public class FashionUpgradeInfoConfigVo : global::ProtoBuf.IExtensible
	{
		public FashionUpgradeInfoConfigVo() {}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int grade;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"factor", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int factor;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"hp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int hp;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"att", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int att;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"def", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int def;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
