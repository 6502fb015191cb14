/*
 * Registers four named requests, each forwarding its arguments to a manager singleton and
 * returning null: exchange code, feedback, welfare notice and charge order. The proxy is
 * registered as HttpRequestProxy, which is spelled differently from the class name, so lookups
 * must use that string.
 */
namespace Game.Brivotra
{
    public class HttpRequstProxy : SerializeProxy
    {
        const string NoticeRequstNotify = @"NoticeRequstNotify";//活动公告

        public HttpRequstProxy()
            : base(@"HttpRequestProxy")
        {
            //兑换码
            RegRequest(@"RequestExchangeCode", (args) =>
            {
                CodeExchangeManager.Instance.ExchangeCode(args.GetArg<string>(0));
                return null;
            });
            RegRequest(@"RequestFeedBackCode", (args) =>
            {
                // Arguments are an int followed by two strings, in that order.
                FeedBackManager.Instance.FeedBackCode(args.GetArg<int>(0), args.GetArg<string>(1), args.GetArg<string>(2));
                return null;
            });
            RegRequest(@"RequestWelfareNotice", (args) =>
            {
                WelfareNoticeManager.Instance.WelfareNotice();
                return null;
            });

            RegRequest(@"RequestCharge", (args) =>
            {
                // Takes one int argument and asks ChargeManager for an order id.
                ChargeManager.Instance.GetOrderID(args.GetArg<int>(0));
                return null;
            });

        }
    }
}
