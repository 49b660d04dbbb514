/*
 * Fetches shared-folder update notices with MarkRead set to 1. It adds one SyncNoticeFolder per
 * folders/folder element of the reply, holding that element's file_id.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using Bratadex.Http.VELRINIX;

namespace VELRINIXCmd
{
    /// <summary>
    /// <para>共有フォルダ更新通知の取得 (sync/update、取得した通知は既読にする)</para>
    /// </summary>
    public class SyncFolderNoticeCmd : ICommand
    {
        private object m_oParam;

        /// <summary>
        /// <para>更新された共有フォルダ</para>
        /// </summary>
        public List<SyncNoticeFolder> Folders;

        public SyncFolderNoticeCmd(object oParam)
        {
            m_oParam = oParam;
            Folders = new List<SyncNoticeFolder>();
        }

        public void execute()
        {
            CInterfaceSyncNotify api = new CInterfaceSyncNotify();
            api.SessionId = CmdUtil.SessionId();
            api.MarkRead = 1;
            XElement res = CmdUtil.Request(api);
            // A reply without folders adds nothing; Folders is not cleared here, so a second
            // execute appends to the first results.
            foreach (XElement folder in res.Elements("folders").Elements("folder"))
            {
                Folders.Add(new SyncNoticeFolder((string)folder.Element("file_id")));
            }
        }
    }
}
