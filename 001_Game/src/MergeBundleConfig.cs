/*
 * Holds a strBundle string plus two string lists, listFolder and listFiles, under tags 1 to 3.
 * MergeResConfig.dicBundle keeps these by string key.
 */
using System.Collections.Generic;

/// <summary>
/// The contract name is spelled MergeBunddleConfig, unlike the class. Binary data is keyed by tags,
/// not by this name.
/// </summary>
[System.Serializable]
[ProtoBuf.ProtoContract(Name = @"MergeBunddleConfig")]
public class MergeBundleConfig : ProtoBuf.IExtensible
{
    private ProtoBuf.IExtension extensionObject;

    public MergeBundleConfig()
    {
    }

    [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"strBundle", DataFormat = ProtoBuf.DataFormat.Default)]
    public string strBundle;

    [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"listFolder", DataFormat = ProtoBuf.DataFormat.Default)]
    public List<string> listFolder = new List<string>();

    [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"listFiles", DataFormat = ProtoBuf.DataFormat.Default)]
    public List<string> listFiles = new List<string>();

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
