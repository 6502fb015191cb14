using System;
using ProtoBuf;
using System.Collections.Generic;

namespace Game.Brivotra
{

    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"ChatKeyWordConfigVo")]
    public  class ChatKeyWordConfigVo : IExtensible
    {
		private IExtension extensionObject;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"dic", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Dictionary<int, ChatKeyWordInfoConfigVo> dic = new Dictionary<int, ChatKeyWordInfoConfigVo>();

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"ChatKeyWordInfoConfigVo")]
    public class ChatKeyWordInfoConfigVo : IExtensible
    {
		private IExtension extensionObject;


        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public int id;

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"word", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string word;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
