/*
 * Runs the server calls that create, open, list, write back and discard files edited with Office
 * Online in a browser. Every call goes through request, which sends the session ID read from the
 * connect settings at construction and turns a nonzero result code into an Exception carrying that
 * code. startEdit must come before getEditUrl and getOfficeContexttoken, because it stores the
 * edit address and access token they use. getOfficeContexttoken and waitOfficeContexttoken pair up
 * across threads through one ManualResetEvent. The list methods fill native FileList structures
 * through Module1.
 */
using System;
using System.IO;
using System.Threading;
using System.Xml.Linq;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;

namespace VELRINIX
{
    /// <summary>
    /// MS Office Online連携 (新規作成、編集の開始と終了、編集済みファイルの一覧・書き戻し・削除)。
    /// A failed call throws an Exception whose Message is the error number, as the workers report it.
    /// </summary>
    public unsafe class VELRINIXOffice
    {
        /// <summary>
        /// Values of the reply's status element, as startEdit returns them.
        /// </summary>
        public const int STATUS_OPENED = 0;
        public const int STATUS_HELD = 2;
        public const int STATUS_REEDIT = 4;
        public const int STATUS_NOT_WRITTEN_BACK = 5;

        private string m_strSessionId;
        private string m_strEditUrl;
        private string m_strAccessToken;
        /// <summary>
        /// Starts unset; getOfficeContexttoken sets it and waitOfficeContexttoken resets it after
        /// waking, so each wait matches one page write.
        /// </summary>
        private readonly ManualResetEvent m_evContexttoken = new ManualResetEvent(false);

        public VELRINIXOffice(ConnectSettings* p_cConnectSettings)
        {
            // The session ID is read only here, so every request from this instance sends the same
            // ID.
            m_strSessionId = Module1.str(Module1.getjsessionid(p_cConnectSettings));
        }

        /// <summary>Sends the call; the reply's root element, or an Exception carrying the error number.</summary>
        private XElement request(RequestMethod enumMethod, string strUri, params string[] aryBody)
        {
            CInterfaceAccount api = new CInterfaceAccount(strUri, enumMethod);
            api.SessionId = m_strSessionId;
            // Body arguments come as alternating name and value; i + 1 < Length stops before a
            // trailing name with no value. For example, ("edit_type", "1") adds one field.
            for (int i = 0; i + 1 < aryBody.Length; i += 2)
            {
                api.Add(aryBody[i], aryBody[i + 1]);
            }
            XElement xReply;
            int nCode = api.Call(out xReply);
            if (0 != nCode)
            {
                throw new Exception(nCode.ToString());
            }
            // An empty reply becomes an empty response element, so callers' Element lookups give
            // null instead of running on a null reply.
            return xReply ?? new XElement("response");
        }

        /// <summary>新規ファイルを作成し、そのファイルIDを返す (p_sExtensionType: docx / xlsx / pptx)</summary>
        public string createFile(string p_sParentFileId, string p_sFileName, string p_sExtensionType)
        {
            // A reply without file_id gives null, since the string cast of a missing element is
            // null.
            return (string)request(RequestMethod.POST, "office/new", "parent_id", p_sParentFileId, "file_name", p_sFileName,
                "extension", p_sExtensionType).Element("file_id");
        }

        /// <summary>
        /// 編集を開始する (p_sEditType "0" 原本, "1" コピー, "2" 自分の編集の再開)。STATUS_* を返す。開けた時は
        /// p_sEditSessionId と編集アドレスを、他者が編集中の時は p_sNickname にその人を返す。
        /// </summary>
        public int startEdit(string p_sFileId, string p_sEditType, out string p_sEditSessionId, out string p_sNickname)
        {
            XElement res = request(RequestMethod.POST, "office/" + p_sFileId + "/edit", "edit_type", p_sEditType);
            p_sEditSessionId = (string)res.Element("session_id");
            p_sNickname = (string)res.Element("nickname");
            m_strEditUrl = (string)res.Element("edit_url");
            m_strAccessToken = (string)res.Element("access_token");
            // Unlike the string fields above, the int cast throws when status is missing.
            return (int)res.Element("status");
        }

        /// <summary>編集アドレス (サーバのアドレスからの相対でなく、そのまま開けるもの)</summary>
        public string getEditUrl()
        {
            // Protocol '2' picks the IPv6 domain and any other value picks IPv4; the stored edit
            // address is joined to it with no separator added.
            string strDomain = ('2' == CInterface.Protocol) ? CInterface.DomainIpv6 : CInterface.DomainIpv4;
            return strDomain + m_strEditUrl;
        }

        /// <summary>
        /// (UI thread) Writes the token page at the path: a form that hands the access token to the
        /// edit address when the browser opens it; then lets waitOfficeContexttoken return.
        /// </summary>
        public void getOfficeContexttoken(string p_sLocalTokenPath)
        {
            try
            {
                // The address is XML-escaped because it is placed inside attribute values and
                // element text of the page.
                string strUrl = System.Security.SecurityElement.Escape(getEditUrl());
                // The page submits its form as soon as it loads, sending access_token as a GET
                // parameter to the edit address; the link shows the address and can be followed by
                // hand.
                File.WriteAllText(p_sLocalTokenPath,
                    "<!DOCTYPE html><html><head><meta charset=\"UTF-8\"></head><body onload=\"document.forms[0].submit()\">" +
                    "<form method=\"get\" action=\"" + strUrl + "\"><input type=\"hidden\" name=\"access_token\" value=\"" +
                    m_strAccessToken + "\"><a href=\"" + strUrl + "\">" + strUrl + "</a></form></body></html>",
                    System.Text.Encoding.UTF8);
            }
            finally
            {
                // Set in finally so the waiting worker wakes even when the write throws; it then
                // finds no file and returns false.
                m_evContexttoken.Set();
            }
        }

        /// <summary>(worker) Waits until getOfficeContexttoken has run; false when the file was not written.</summary>
        public bool waitOfficeContexttoken(string p_sLocalTokenPath)
        {
            // Blocks with no timeout until the UI thread has run getOfficeContexttoken.
            m_evContexttoken.WaitOne();
            // Reset so the next edit's wait blocks again instead of passing at once.
            m_evContexttoken.Reset();
            return File.Exists(p_sLocalTokenPath);
        }

        /// <summary>編集を終える (ブラウザが閉じられた)</summary>
        public void endEdit(string p_sEditSessionId)
        {
            request(RequestMethod.POST, "office/end", "session_id", p_sEditSessionId);
        }

        /// <summary>
        /// 書き戻しを待つ編集済みファイルの一覧を p_cFileList に入れる (fileId は編集のID、m_bExclusion は
        /// ブラウザで編集中)。編集中のものがあれば true。
        /// </summary>
        public bool getEditedFileList(FileList* p_cFileList)
        {
            XElement res = request(RequestMethod.GET, "office/file/list");
            bool bLockFileExists = false;
            // Cleared before the reply is read, so the list is also left empty when the reply has
            // no files element.
            Module1._Clear0FileList(p_cFileList);
            XElement files = res.Element("files");
            if (null == files)
            {
                return false;
            }
            foreach (XElement f in files.Elements("file"))
            {
                FileData cFileData;
                FileData* p = &cFileData;
                Module1.construct_FileData(p);
                // fileId carries the edit session ID, which updateFile and deleteFile take later.
                p->fileId = Module1.dup((string)f.Element("session_id"));
                p->m_sName = Module1.dup((string)f.Element("file_name"));
                p->m_sExtension = Module1.dup((string)f.Element("extension"));
                p->m_sSaveTime = Module1.dup((string)f.Element("save_time"));
                p->m_llFileSize = (long)f.Element("file_size");
                // edit_status "1" marks a file still open in the browser; any other value, or
                // none, gives false.
                p->m_bExclusion = "1" == (string)f.Element("edit_status");
                p->m_chFileType = '9';
                // One open file is enough to make the method return true.
                bLockFileExists |= p->m_bExclusion;
                // The entry is built in a local FileData, passed to add_FileList, then released
                // with clear_FileData before the next one.
                Module1.add_FileList(p_cFileList, p);
                Module1.clear_FileData(p);
            }
            return bLockFileExists;
        }

        /// <summary>フォルダの下のフォルダを p_cFileList に入れる (保存先フォルダ選択画面のツリー)</summary>
        public void getFolderList(FileData* p_cParentFileData, FileList* p_cFileList)
        {
            string strParent = Module1.str(Module1.getFileId_FileData(p_cParentFileData));
            // Folders under a security-space parent are fetched with the securitybackup/ prefix,
            // e.g. securitybackup/folder/{id}/list.
            XElement res = request(RequestMethod.GET, (Module1.isSecuritySpace_FileData(p_cParentFileData) ? "securitybackup/" : "") + "folder/" + strParent + "/list");
            Module1._Clear0FileList(p_cFileList);
            XElement folders = res.Element("folders");
            if (null == folders)
            {
                return;
            }
            foreach (XElement f in folders.Elements("folder"))
            {
                FileData cFileData;
                FileData* p = &cFileData;
                Module1.construct_FileData(p);
                p->fileId = Module1.dup((string)f.Element("file_id"));
                // The name falls back to file_name when folder_name is absent.
                p->m_sName = Module1.dup((string)f.Element("folder_name") ?? (string)f.Element("file_name"));
                p->m_sFilePath = Module1.dup((string)f.Element("file_path"));
                p->m_sFileIdPath = Module1.dup((string)f.Element("file_id_path"));
                // The first character of file_type is the type, or '0' when the element is
                // missing.
                p->m_chFileType = ((string)f.Element("file_type") ?? "0")[0];
                // Each child takes the parent's security-space flag and keeps a raw pointer to it,
                // so the parent's FileData must outlive these entries.
                p->m_bSecuritySpace = Module1.isSecuritySpace_FileData(p_cParentFileData);
                p->m_pParent = p_cParentFileData;
                Module1.add_FileList(p_cFileList, p);
                Module1.clear_FileData(p);
            }
        }

        /// <summary>編集済みファイルをフォルダに書き戻す</summary>
        public void updateFile(string p_sEditSessionId, string p_sFolderId)
        {
            // The edited file of this session is written into the folder with the given ID.
            request(RequestMethod.POST, "office/file/" + p_sEditSessionId + "/update", "folder_id", p_sFolderId);
        }

        /// <summary>編集済みファイルを破棄する</summary>
        public void deleteFile(string p_sEditSessionId)
        {
            request(RequestMethod.DELETE_, "office/file/" + p_sEditSessionId);
        }
    }
}
