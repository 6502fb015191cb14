namespace Game.Brivotra
{
    /// <summary>
    /// 客户端错误提示: the proxy registered under "ClientError" (AppFacade.ClientError).
    /// </summary>
    public class ClientErrorProxy : BaseProxy
    {
        public ClientErrorProxy() : base(AppProxyName.ClientError)
        {
        }
    }
}
