/*
 * Connects avatar requests to the server. Two registered requests forward to
 * CustomHeadManager.GetCustomHead, and messages 13067 and 13068 carry the default-avatar setting
 * and image-name lookups. Each 13068 request is remembered in a list and its reply is matched to
 * the oldest entry. A non-empty image name from that reply goes back to CustomHeadManager for
 * loading.
 */
using System.Collections.Generic;
namespace Game.Brivotra
{
    public class CustomHeadProxy : SerializeProxy
    {
        /// <summary>
        /// Context kept for one outstanding 13068 request, used when its reply arrives.
        /// </summary>
        class RequestData
        {
            public int roleId;
            public UITexture tex;
            public bool isBig;
            public int sex;
            public int career;
        }

        /// <summary>
        /// Pending 13068 requests in send order. Replies are matched to index 0, so this relies on
        /// the server answering in the same order.
        /// </summary>
        List<RequestData> m_request_list = new List<RequestData>();

        public CustomHeadProxy()
            : base(@"CustomHead")
        { 
            AddProto(13067, On13067, typeof(PtS13067));
            AddProto(13068, On13068, typeof(PtS13068));
            // Argument order is role id, widget, sex, career, isBig. The named variant inserts the
            // image name as the second argument.
            RegRequest(@"GetCustomHead", (args) =>
            {
                CustomHeadManager.Instance.GetCustomHead(args.GetArg<int>(0), 
                                                         args.GetArg<UITexture>(1), 
                                                         args.GetArg<int>(2), 
                                                         args.GetArg<int>(3), 
                                                         args.GetArg<bool>(4));
                return null;
            });

            RegRequest(@"GetCustomHeadName", (args) =>
            {
                CustomHeadManager.Instance.GetCustomHead(args.GetArg<int>(0),
                                                         args.GetArg<string>(1),
                                                         args.GetArg<UITexture>(2),
                                                         args.GetArg<int>(3),
                                                         args.GetArg<int>(4),
                                                         args.GetArg<bool>(5));
                return null;
            });
        }

        public void Send13067()
        {
            SendMessage(13067);
        }

        void On13067(object obj)
        {
            PtS13067 s = obj as PtS13067;
            // Only results 0 and 1 are handled; any other value does nothing. Success also sends
            // UseDefaultRoleHead through data.ToNotify.
            switch (s.result)
            {
                case 0:
                    MSG.Instance.Show(@"Failed to set default Avatar setting");
                    break;
                case 1:
                    MSG.Instance.Show(@"Default Avatar set");
                    data.ToNotify(CustomHeadNameDef.UseDefaultRoleHead);
                    break;
            }
        }

        /// <summary>
        /// sex and career default to -1. CustomHeadManager calls this without them, so its replies
        /// carry -1 for both.
        /// </summary>
        public void Send13068(int roleId, UITexture tex, bool isBig, int sex = -1, int career = -1)
        {
            PtC13068 c = new PtC13068();
            c.roleId = roleId;
            RequestData data = new RequestData();
            data.roleId = roleId;
            data.tex = tex;
            data.isBig = isBig;
            data.sex = sex;
            data.career = career;
            m_request_list.Add(data);
            SendMessage(13068, c);
        }

        void On13068(object obj)
        {
            PtS13068 s = obj as PtS13068;
            // A reply with no pending request is dropped. A non-zero state blanks the name, and an
            // empty name ends the request with no further call, so the widget keeps what it
            // already showed.
            if (m_request_list.Count > 0)
            {
                RequestData data = m_request_list[0];
                m_request_list.RemoveAt(0);
                string imageName = s.imageName;
                if (s.state != 0) 
                {
                    imageName = string.Empty;
                }
                if (string.IsNullOrEmpty(imageName) == false)
                {
                    CustomHeadManager.Instance.GetCustomHead(data.roleId, imageName, data.tex,data.sex,data.career, data.isBig);
                }
            }
        }
    }
}
