using System;
using ProtoBuf;
using System.Collections.Generic;

namespace Game.Brivotra
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"ClientSocketConfig")]
    public class ClientSocketConfig : IExtensible
    {
		private IExtension extensionObject;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"listInnerPc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<ClientSocketConfigVo> listInnerPc = new System.Collections.Generic.List<ClientSocketConfigVo>();

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"listDebugPhone", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<ClientSocketConfigVo> listDebugPhone = new System.Collections.Generic.List<ClientSocketConfigVo>();

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"listStablePhone", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<ClientSocketConfigVo> listStablePhone = new System.Collections.Generic.List<ClientSocketConfigVo>();

        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"listReleasePhone", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<ClientSocketConfigVo> listReleasePhone = new System.Collections.Generic.List<ClientSocketConfigVo>();

        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"listCopyRightPhone", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<ClientSocketConfigVo> listCopyRightPhone = new System.Collections.Generic.List<ClientSocketConfigVo>();

        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name=@"strInnerPc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strInnerPc;

        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true, Name=@"strDebugPhone", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strDebugPhone;

        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = true, Name=@"strStablePhone", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strStablePhone;

        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = true, Name=@"strReleasePhone", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strReleasePhone;

        [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = true, Name=@"strCopyRightPhone", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strCopyRightPhone;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"ClientSocketConfigVo")]
    public class ClientSocketConfigVo : IExtensible
    {
		private IExtension extensionObject;


        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"strName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strName;

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"strIp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strIp;

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"strIpGame", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strIpGame;

        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"intPort", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public int intPort;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
