namespace Game.Brivotra
{
    /// <summary>
    /// 客户端错误提示: the mediator registered under "ClientError" (AppFacade.ClientError).
    /// </summary>
    public class ClientErrorMediator : BaseMediator
    {
        public ClientErrorMediator() : base(AppProxyName.ClientError)
        {
        }
    }
}
