/*
 * A model entry of two strings, type and path, followed by three bool flags, all protobuf-net
 * members on tags 1 to 5 and marked required. ModelConfigVo keeps these entries by string key.
 */
using System;
using ProtoBuf;

namespace Game.Brivotra
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ModelInfoConfig")]
	public class ModelInfoConfig : global::ProtoBuf.IExtensible
	{
		public ModelInfoConfig() {}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string type;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"path", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string path;
		/// <summary>
		/// A bool goes on the wire as a one-byte varint, 0 or 1. Because the flags are required,
		/// each costs two bytes even when false; for example, tag 3 false is 0x18 0x00.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"bContainAnim", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool bContainAnim;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"bCharacter", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool bCharacter;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"bEffectReset", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool bEffectReset;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
