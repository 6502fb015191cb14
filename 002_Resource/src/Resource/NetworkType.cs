namespace Resource
{
    /// <summary>
    /// Network environment of the build (outer network or one of the inner ones).
    /// </summary>
    public enum NetworkType
    {
        WAN,
        LAN
    }
}
