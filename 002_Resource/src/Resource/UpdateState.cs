namespace Resource
{
    /// <summary>
    /// Phase shown by the update screen; Download is the file-download phase.
    /// </summary>
    public enum UpdateState
    {
        Connecting,
        Download,
        Uncompress,
        UpdateEnd,
        End,
        LoadDll,
        LoadDll2,
        LoadDll3,
        LoadDll4,
        MainCSAwake,
        InitShader,
        WrapRegister,
        LuaStartMain,
        LuaRequireFirst
    }
}
