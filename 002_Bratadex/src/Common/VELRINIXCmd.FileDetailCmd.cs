/*
 * Runs a caller-given operation with the current session ID. When the operation returns a file ID,
 * fetches that folder's detail with CInterfaceGetFile and turns the reply's file element into
 * PFileData. Any failure sets ReturnCode from the exception and rethrows it, so
 * SynchronizedExecutor reports it to the error callback.
 */
using System;
using System.Xml.Linq;
using Bratadex.Http.VELRINIX;

namespace VELRINIXCmd
{
    /// <summary>
    /// <para>共有フォルダの操作 (作成・編集・削除・脱退) を行い、対象フォルダの詳細を FileData で取得する</para>
    /// </summary>
    public unsafe class FileDetailCmd : ICommand
    {
        // 操作のAPI呼び出し。詳細を取得するフォルダのファイルIDを返す (null は取得しない)
        private Func<string, string> m_fnOperation;

        /// <summary>
        /// <para>エラーコード (正常は0)</para>
        /// </summary>
        public int ReturnCode;

        /// <summary>
        /// <para>操作後のフォルダの情報 (詳細を取得しない操作は null)</para>
        /// </summary>
        public FileData* PFileData;

        /// <param name="fnOperation">セッションIDを受けてAPIを呼び、詳細を取得するファイルIDを返す</param>
        public FileDetailCmd(Func<string, string> fnOperation)
        {
            m_fnOperation = fnOperation;
            ReturnCode = 0;
            PFileData = null;
        }

        public void execute()
        {
            try
            {
                string strSessionId = CmdUtil.SessionId();
                string strFileId = m_fnOperation(strSessionId);
                // A null file ID means the operation needs no detail, so PFileData stays null and
                // ReturnCode stays 0.
                if (null == strFileId)
                {
                    return;
                }
                CInterfaceGetFile api = new CInterfaceGetFile();
                api.SessionId = strSessionId;
                api.FileId = strFileId;
                XElement res = CmdUtil.Request(api);
                XElement file = res.Element("file");
                // A reply without a file element also leaves PFileData null.
                if (null != file)
                {
                    PFileData = CmdUtil.FileDataFromXml(file);
                }
            }
            catch (Exception ex)
            {
                int iCode;
                // A message that is not a number, such as one thrown by the operation itself,
                // becomes ERR_COMMUNICATION.
                ReturnCode = int.TryParse(ex.Message, out iCode) ? iCode : Module1.ERR_COMMUNICATION;
                throw;
            }
        }
    }
}
