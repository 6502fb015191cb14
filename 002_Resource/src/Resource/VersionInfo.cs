namespace Resource
{
    /// <summary>
    /// App and asset version, read from a version file of two "name:number" lines.
    /// </summary>
    public class VersionInfo
    {
        public int apkVersion;
        public int assetVersion;

        public override string ToString()
        {
            return string.Format("{0}.{1}", apkVersion, assetVersion);
        }
    }
}
