/*
 * Protobuf-net contract that holds one dictionary from a string key to a list of
 * BundleDepInfoConfigVo records. The extension object keeps any field the contract does not
 * declare, so such fields survive a read and a rewrite.
 */
using System.Collections.Generic;
using ProtoBuf;
using System;

[ProtoContract(Name = "BundleDepConfigVo"), Serializable]
public class BundleDepConfigVo : IExtensible {
    [ProtoMember(1, IsRequired = true, Name = "depDic", DataFormat = DataFormat.Default)]
    public Dictionary<string, List<BundleDepInfoConfigVo>> depDic = new Dictionary<string, List<BundleDepInfoConfigVo>>();
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
}
