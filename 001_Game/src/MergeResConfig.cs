/*
 * Holds two string-keyed maps: dicMerge from string to string, and dicBundle from string to
 * MergeBundleConfig, under tags 1 and 2.
 */
using System.Collections.Generic;

[System.Serializable]
[ProtoBuf.ProtoContract(Name = @"MergeResConfig")]
public class MergeResConfig : ProtoBuf.IExtensible
{
    private ProtoBuf.IExtension extensionObject;

    public MergeResConfig()
    {
    }

    [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"dicMerge", DataFormat = ProtoBuf.DataFormat.Default)]
    public Dictionary<string, string> dicMerge = new Dictionary<string, string>();

    /// <summary>
    /// Each dicBundle value is written as a nested MergeBundleConfig message inside its key/value
    /// pair.
    /// </summary>
    [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"dicBundle", DataFormat = ProtoBuf.DataFormat.Default)]
    public Dictionary<string, MergeBundleConfig> dicBundle = new Dictionary<string, MergeBundleConfig>();

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
