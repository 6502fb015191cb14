/*
 * Protobuf-net record of three string fields, tagged 1 to 3, that BundleDepConfigVo stores in its
 * per-key lists. Each string starts null and stays null when its tag is missing from the input.
 */
using ProtoBuf;
using System;

[ProtoContract(Name = "BundleDepInfoConfigVo"), Serializable]
public class BundleDepInfoConfigVo : IExtensible {
    [ProtoMember(1, IsRequired = true, Name = "type", DataFormat = DataFormat.Default)]
    public string type;
    [ProtoMember(2, IsRequired = true, Name = "resId", DataFormat = DataFormat.Default)]
    public string resId;
    [ProtoMember(3, IsRequired = true, Name = "dep", DataFormat = DataFormat.Default)]
    public string dep;
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
}
