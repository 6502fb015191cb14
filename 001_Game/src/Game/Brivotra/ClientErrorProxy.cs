namespace Game.Brivotra
{
    /// <summary>
    /// 客户端错误提示: the proxy registered under AppFacade.ClientError.
    /// </summary>
    public class ClientErrorProxy : BaseProxy
    {
        public ClientErrorProxy() : base(AppFacade.ClientError)
        {
        }
    }
}
