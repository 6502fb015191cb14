namespace Resource
{
    /// <summary>
    /// Build and distribution type; every type but Release adds the debug components at start-up.
    /// </summary>
    public enum VersionType
    {
        Release,
        ReleaseFTP,
        ReleaseCDN,
        CopyRight,
        Stable,
        DebugWAN2LAN,
        DebugLAN2LAN
    }
}
