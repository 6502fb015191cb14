/*
 * Declares protobuf-net contracts for a UI dependency table. UIDependConfig maps a string key to a
 * list of UIDepInfoConfigVo entries. Each entry carries a path, an integer resource type and a
 * resource path as fields 1 to 3. Both classes implement IExtensible and keep unrecognised fields
 * in a private extension object through Extensible.GetExtensionObject.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

[SerializableAttribute, ProtoContractAttribute(Name = @"UIDependConfig")]
public class UIDependConfig : global::ProtoBuf.IExtensible
{
    private IExtension extensionObject;
    public UIDependConfig()
    { }

    /// <summary>
    /// Starts as an empty dictionary, so a new config has no entries rather than a null map. Field
    /// number 1 must stay fixed for existing serialized data to load.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"dicUI", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Dictionary<string, List<UIDepInfoConfigVo>> dicUI = new Dictionary<string, List<UIDepInfoConfigVo>>();
    #region IExtensible Members

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    #endregion



}

[SerializableAttribute, ProtoContractAttribute(Name = @"UIDepInfoConfigVo")]
public class UIDepInfoConfigVo : global::ProtoBuf.IExtensible
{
    public UIDepInfoConfigVo()
    { }


    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"strPath", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strPath;

    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"intResType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public int intResType;

    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name = @"strResPath", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strResPath;
    private IExtension extensionObject;
    #region IExtensible Members

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    #endregion
}
