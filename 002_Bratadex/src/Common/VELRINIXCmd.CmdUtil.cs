/*
 * Shared steps of the commands: read the session ID from the connection settings, turn a request
 * result into one error code, send a request and parse its XML reply, and build a FileData node
 * from a reply's file or folder element. Request calls ResultCode and reports a non-zero code by
 * throwing an exception whose message is the code as text, which FileDetailCmd parses back into
 * its ReturnCode.
 */
using System;
using System.Xml.Linq;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;
using VELRINIX;

namespace VELRINIXCmd
{
    /// <summary>
    /// <para>コマンド共通: セッションID、API結果のエラーコード、応答XMLのファイル情報</para>
    /// </summary>
    public static unsafe class CmdUtil
    {
        /// <summary>
        /// <para>ログイン中のセッションID (接続設定の jsessionid)</para>
        /// </summary>
        public static string SessionId()
        {
            ConnectSettings* p = VELRINIXApp.getConnectSettings();
            // No connection settings gives a null session ID, which CInterfaceAutoDeleteUpdate
            // rejects before building its request.
            return (null == p) ? null : Module1.str(Module1.getjsessionid(p));
        }

        /// <summary>
        /// <para>API結果のエラーコード (正常は0、通信失敗は9001、それ以外は X-VELRINIX-Error-Code)</para>
        /// </summary>
        public static int ResultCode(CRequestResult rr)
        {
            // Any transport status other than Success gives ERR_COMMUNICATION before the HTTP
            // status is looked at.
            if (null == rr || RequestStatus.Success != rr.RequestStatus)
            {
                return Module1.ERR_COMMUNICATION;
            }
            if (200 == rr.ResponseStatusCode)
            {
                return 0;
            }
            int iCode = Module1.getErrorCode(rr.ResponseHeader);
            // A non-200 reply without an error code in its header falls back to the HTTP status;
            // for example, 404 with header code 0 gives 404.
            return (0 != iCode) ? iCode : rr.ResponseStatusCode;
        }

        /// <summary>
        /// <para>APIを実行して応答XMLを返す。エラー時はエラーコードを Message に持つ例外</para>
        /// </summary>
        public static XElement Request(CInterface api)
        {
            CRequestResult rr = api.SyncRequest();
            int iCode = ResultCode(rr);
            if (0 != iCode)
            {
                // The code travels as the message text, so callers recover it with int.TryParse.
                throw new Exception(Convert.ToString(iCode));
            }
            // An empty body becomes an empty response element, so callers' Element lookups return
            // null instead of failing to parse.
            return string.IsNullOrEmpty(rr.XmlString) ? new XElement("response") : XElement.Parse(rr.XmlString);
        }

        /// <summary>
        /// <para>応答の file / folder 要素から FileData を作る (Module1.@new で確保)</para>
        /// </summary>
        public static FileData* FileDataFromXml(XElement e)
        {
            // The node is allocated with Module1.@new and belongs to the caller. Each node in a
            // list is freed with clear_FileData and then Module1.delete, as _Clear0FileList does.
            FileData* p = Module1.construct_FileData(Module1.@new((uint)sizeof(FileData)));
            p->fileId = Module1.dup((string)e.Element("file_id"));
            p->m_sAccountId = Module1.dup((string)e.Element("account_id"));
            p->m_sFilePath = Module1.dup((string)e.Element("file_path"));
            p->m_sFileIdPath = Module1.dup((string)e.Element("file_id_path"));
            p->m_sFilePathWithNickname = Module1.dup((string)e.Element("file_path_with_nickname"));
            // file_name wins when present; folders carry folder_name instead.
            p->m_sName = Module1.dup((string)e.Element("file_name") ?? (string)e.Element("folder_name"));
            p->m_sSaveTime = Module1.dup((string)e.Element("save_time"));
            p->m_sModifiedTime = Module1.dup((string)e.Element("modified_time"));
            p->m_sExtension = Module1.dup((string)e.Element("extension"));
            p->m_sThumbUrl = Module1.dup((string)e.Element("thumb_url"));
            p->m_sPreviewUrl = Module1.dup((string)e.Element("preview_url"));
            p->m_sNickname = Module1.dup((string)e.Element("nickname"));
            p->m_sLoginId = Module1.dup((string)e.Element("login_id"));
            p->m_sAutoDeleteDate = Module1.dup((string)e.Element("auto_delete_date"));
            // A missing or non-numeric file_size leaves the size at 0.
            long.TryParse((string)e.Element("file_size"), out p->m_llFileSize);
            // A node is a folder when folder_flg is "1", or when folder_flg is absent and
            // folder_name is present; folder_flg "0" means a file even with a folder_name.
            bool bFolder = "1" == (string)e.Element("folder_flg") || (null == e.Element("folder_flg") && null != e.Element("folder_name"));
            p->m_chKind = bFolder ? 'd' : 'f';
            p->m_chFileType = first(e, "file_type");
            p->m_chParentFileType = first(e, "parent_file_type");
            p->m_chStorageSubFolder = first(e, "storage_sub_folder");
            p->m_chStorageFolder = first(e, "storage_folder");
            p->m_chAutoDeleteState = first(e, "auto_delete_state");
            p->m_chShareStatus = first(e, "share_status");
            p->m_bExclusion = "1" == (string)e.Element("exclusion");
            p->m_bViewOnly = "1" == (string)e.Element("view_only");
            p->m_bOfficeSupportFile = "1" == (string)e.Element("office_support_file");
            p->m_bPreviewSupportFile = "1" == (string)e.Element("preview_support_file");
            p->m_bAutoDeletePropriety = "1" == (string)e.Element("auto_delete_propriety");
            p->m_bAutoDelete = "1" == (string)e.Element("auto_delete");
            return p;
        }

        /// <summary>
        /// Returns the first character of the element's text, or '\0' when the element is missing
        /// or empty; for example, "12" gives '1'.
        /// </summary>
        private static char first(XElement e, string name)
        {
            string s = (string)e.Element(name);
            return string.IsNullOrEmpty(s) ? '\0' : s[0];
        }
    }
}
