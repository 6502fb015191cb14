/*
 * Wraps a table of SpriteConstructConfigVo records keyed by int in one protobuf-net message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Game.Brivotra
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SpriteConstructConfigDic")]
	public class SpriteConstructConfigDic : global::ProtoBuf.IExtensible
	{
		public SpriteConstructConfigDic() {}
		
		/// <summary>
		/// Key and record travel as fields 1 and 2 of each nested entry. The table starts empty, so
		/// a read with no entries leaves an empty dictionary, not null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"monsterConfigDic", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.Dictionary<int, SpriteConstructConfigVo> monsterConfigDic = new global::System.Collections.Generic.Dictionary<int, SpriteConstructConfigVo>();
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
