/*
 * Asks the server how many files were deleted automatically and stores the number in DeletedCount.
 * execute fills the nested request with the current session ID. CmdUtil.Request then sends it and
 * throws when the result has an error code. The count is read from the count attribute of the
 * reply's files element, and the request carries mark_read=1.
 */
using System.Xml.Linq;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;

namespace VELRINIXCmd
{
    /// <summary>
    /// <para>自動削除済みファイルの通知の取得 (auto_delete/update、取得した通知は既読にする)</para>
    /// </summary>
    public class AutoDelListNoticeCmd : ICommand
    {
        private object m_oParam;

        /// <summary>
        /// <para>前回の通知以降に自動削除されたファイルの件数</para>
        /// </summary>
        public int DeletedCount;

        public AutoDelListNoticeCmd(object oParam)
        {
            m_oParam = oParam;
            DeletedCount = 0;
        }

        public void execute()
        {
            CInterfaceAutoDeleteUpdate api = new CInterfaceAutoDeleteUpdate();
            api.SessionId = CmdUtil.SessionId();
            XElement res = CmdUtil.Request(api);
            XElement files = res.Element("files");
            // A missing files element or count attribute, or a count that is not a number, leaves
            // DeletedCount at 0.
            int.TryParse((null == files) ? null : (string)files.Attribute("count"), out DeletedCount);
        }

        /// <summary>
        /// <para>GET /service/velrinix/auto_delete/update?mark_read=1</para>
        /// </summary>
        private class CInterfaceAutoDeleteUpdate : CInterface
        {
            public string SessionId;

            protected override bool OnRequest()
            {
                // The base setup must succeed before this request's own parameters are filled.
                if (!base.OnRequest())
                {
                    return false;
                }
                if (string.IsNullOrEmpty(SessionId))
                {
                    // Without a session ID the request is marked invalid and its parameters are
                    // never set.
                    m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                    return false;
                }
                m_RequestParam.InterfaceUri = "/service/velrinix/auto_delete/update";
                m_RequestParam.RequestMethod = RequestMethod.GET;
                m_RequestParam.AddQuery("mark_read", "1");
                m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", SessionId);
                return true;
            }
        }
    }
}
