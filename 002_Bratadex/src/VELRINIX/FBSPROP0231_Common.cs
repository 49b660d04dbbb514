/*
 * Finds, or builds, a folder in the backup area through a chain of synchronous web API requests,
 * and can run that lookup on a BackgroundWorker that reports back through an event.
 * FBSPROP0231_GetSelfManualbackupFolder carries the session ID and terminal auth ID into every
 * request, and its authority flag chooses the folder name to search for. GetManualBackupFolder
 * searches for that name first. If that fails, it searches for the manual-backup name and then
 * sends upload-folder, create-folder and securitybackup-file requests in that order. The outcome
 * goes into FBSPROP0231_GetSelfManualbackupFolderData, which reaches subscribers wrapped in
 * FBSPROP0231_GetManualbackupFolderEventArgs. SessionId must be set before AsyncRequest is called.
 */
namespace VELRINIX
{
    using Bratadex;
    using Bratadex.Http;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ダブルクリック選択項目データクラス
    /// </summary>
    public class FBSPROP0231_DoubleClickedItemData
    {
        /// <summary>
        /// All four values, the storage type included, are strings and are stored exactly as passed
        /// to the constructor or setters, with no null checks.
        /// </summary>
        private string m_strFileFolderType;    //Nストレージ種別
        private string m_strFileId;            //Sファイル管理番号
        private string m_strFilePath;          //SファイルパスStorageFolder
        private string m_strFileIdPath;        //Sファイル管理番号Path

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FBSPROP0231_DoubleClickedItemData(string strFileFolderType, string strFileId, string strFilePath, string strFileIdPath)
        {
            m_strFileFolderType = strFileFolderType;    //Nストレージ種別
            m_strFileId = strFileId;                    //Sファイル管理番号
            m_strFilePath = strFilePath;                //SファイルパスStorageFolder
            m_strFileIdPath = strFileIdPath;            //Sファイル管理番号Path

        }

        public string FileFolderType//Nストレージ種別
        {
            get { return m_strFileFolderType; }
            set { m_strFileFolderType = value; }
        }
        public string FileId//Sファイル管理番号
        {
            get { return m_strFileId; }
            set { m_strFileId = value; }
        }
        public string FilePath//SファイルパスStorageFolder
        {
            get { return m_strFilePath; }
            set { m_strFilePath = value; }
        }
        public string FileIdPath//Sファイル管理番号Path
        {
            get { return m_strFileIdPath; }
            set { m_strFileIdPath = value; }
        }
    }

    #region 「手動バックアップフォルダ取得」関連

    /// <summary>
    /// 「手動バックアップフォルダ取得」関連データクラス
    /// </summary>
    public class FBSPROP0231_GetSelfManualbackupFolderData
    {
        /// <summary>
        /// Every path through GetManualBackupFolder sets this to the result of some request, so
        /// callers can read transport status and HTTP code even when no folder came back.
        /// </summary>
        private Bratadex.Http.CRequestResult m_RequestResult;
        /// <summary>
        /// At most one of the two folder fields is filled per call: this one when the first search
        /// finds a match, the next one only when the whole create chain succeeds.
        /// </summary>
        private Bratadex.Http.ResponseData.CFileSearchFolder m_xmlManualBackupFolder1;
        private Bratadex.Http.ResponseData.CSecuritybackupFileFile m_xmlManualBackupFolder2;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FBSPROP0231_GetSelfManualbackupFolderData()
        {
            m_RequestResult = null;
            m_xmlManualBackupFolder1 = null;
            m_xmlManualBackupFolder2 = null;
        }

        public Bratadex.Http.CRequestResult RequestResult
        {
            get { return m_RequestResult; }
            set { m_RequestResult = value; }
        }
        public Bratadex.Http.ResponseData.CFileSearchFolder ManualBackupFolder1
        {
            get { return m_xmlManualBackupFolder1; }
            set { m_xmlManualBackupFolder1 = value; }
        }
        public Bratadex.Http.ResponseData.CSecuritybackupFileFile ManualBackupFolder2
        {
            get { return m_xmlManualBackupFolder2; }
            set { m_xmlManualBackupFolder2 = value; }
        }
    }

    /// <summary>
    /// Signature of AsyncRequestResultRetrieved, raised once per completed background lookup.
    /// </summary>
    public delegate void FBSPROP0231_GetManualbackupFolderEventHandler(object sender, FBSPROP0231_GetManualbackupFolderEventArgs e);

    /// <summary>
    /// 「手動バックアップフォルダ取得」関連イベント引数クラス
    /// </summary>
    public class FBSPROP0231_GetManualbackupFolderEventArgs : EventArgs
    {
        private FBSPROP0231_GetSelfManualbackupFolderData m_Data;

        public FBSPROP0231_GetManualbackupFolderEventArgs(FBSPROP0231_GetSelfManualbackupFolderData data)
        {
            m_Data = data;
        }

        /// <summary>
        /// データ項目
        /// </summary>
        public FBSPROP0231_GetSelfManualbackupFolderData Data
        {
            get { return m_Data; }
            set { m_Data = value; }
        }
    }

    /// <summary>
    /// 「手動バックアップフォルダ取得」を行なうクラス
    /// </summary>
    public class FBSPROP0231_GetSelfManualbackupFolder
    {
        /// <summary>
        /// Copied into every request object built by this class; the worker thread reads these
        /// fields, so set them before starting a run.
        /// </summary>
        private string m_strSessionId;         //セッションID
        private string m_strTerminalAuthId;    //Sターミナル認証ID
        /// <summary>
        /// True searches for the administrator folder name, false for the user folder name.
        /// </summary>
        private bool m_bAuthority;             //管理者権限

        /// <summary>
        /// Created once per instance; only one run may be in flight, because
        /// BackgroundWorker.RunWorkerAsync throws InvalidOperationException while the worker is
        /// busy.
        /// </summary>
        private BackgroundWorker m_bw;

        /// <summary>
        /// Replaced on each completed background run just before subscribers are called.
        /// </summary>
        private FBSPROP0231_GetSelfManualbackupFolderData m_Data;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FBSPROP0231_GetSelfManualbackupFolder()
        {
            m_strSessionId = null;
            m_strTerminalAuthId = null;
            m_bAuthority = false;
            m_Data = null;

            //バックグラウンド処理を試みます。
            m_bw = new BackgroundWorker();

            //イベントハンドラを設定
            m_bw.WorkerReportsProgress = true;
            m_bw.WorkerSupportsCancellation = true;
            // When AsyncRequest is called from a WinForms UI thread, DoWork runs on a pool thread
            // while RunWorkerCompleted, and so the event, comes back on the UI thread.
            m_bw.DoWork += new DoWorkEventHandler(OnDoWork);
            m_bw.ProgressChanged += new ProgressChangedEventHandler(OnProgressChanged);
            m_bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnRunWorkerCompleted);
        }

        /// <summary>
        /// 「手動バックアップフォルダ取得」を行ないます。
        /// </summary>
        public FBSPROP0231_GetSelfManualbackupFolderData GetManualBackupFolder()
        {
            // This object is returned on every path; the caller tells the outcome apart by which
            // folder field is non-null and by RequestResult.
            FBSPROP0231_GetSelfManualbackupFolderData data = new FBSPROP0231_GetSelfManualbackupFolderData();

            Bratadex.Http.ResponseData.CFileSearchFolder xml1 = null;
            Bratadex.Http.ResponseData.CFileSearchFolder xml1_0 = null;

            Bratadex.Http.CRequestResult rr = null;

            string strKey1 = null;
            string strKey2 = null;

            // The same role name is used twice: as the first search keyword and as the folder name
            // created in the fallback chain.
            if (m_bAuthority)
                strKey1 = "管理者フォルダ";
            else
                strKey1 = "利用者フォルダ";

            strKey2 = "【手動バックアップ】";

            // SearchFolder returns true even when no folder matches, leaving xml1 null, so the
            // null check is what sends control on to the second search. A transport or HTTP
            // failure in the first search also falls through, and rr is then overwritten. Example:
            // Authority false, search returns 200 with no ParentFileType "8" folder, so the second
            // search runs with the manual-backup keyword.
            if (true == SearchFolder(strKey1, ref xml1, ref rr) && null != xml1)
            {
                data.ManualBackupFolder1 = xml1;
                data.RequestResult = rr;
            }
            else if (true == SearchFolder(strKey2, ref xml1_0, ref rr) && null != xml1_0)
            {
                {
                    Bratadex.Http.CRequestResult r1;
                    // The first step of the fallback chain asks for an upload folder in the Backup
                    // target, passing the manual-backup keyword as ModelNumber.
                    Bratadex.Http.VELRINIX.CInterfaceUploadFolder pi2 = new Bratadex.Http.VELRINIX.CInterfaceUploadFolder();
                    Bratadex.Http.VELRINIX.CInterfaceCreateFolder pi;
                    Bratadex.Http.ResponseData.CUploadFolder xUpload;
                    Bratadex.Http.ResponseData.CCreateFolder x;

                    pi2.SessionId = m_strSessionId;
                    pi2.TerminalAuthId = m_strTerminalAuthId;
                    pi2.ModelNumber = strKey2;
                    pi2.TargetFolder = Bratadex.Http.VELRINIX.FolderType.Backup;

                    r1 = pi2.SyncRequest();
                    // Each of the three requests is checked in the same order: transport status,
                    // then HTTP 200, then presence of XML. The first failure returns at once, with
                    // that request's result and no folder.
                    if (r1.RequestStatus != Bratadex.Http.RequestStatus.Success)
                    {
                        data.RequestResult = r1;
                        return data;
                    }
                    if (r1.ResponseStatusCode != 200)
                    {
                        data.RequestResult = r1;
                        return data;
                    }
                    if (r1.XmlData == null)
                    {
                        data.RequestResult = r1;
                        return data;
                    }

                    xUpload = r1.XmlData as Bratadex.Http.ResponseData.CUploadFolder;

                    // The FileId is needed as the parent of the folder created next, so an empty
                    // one ends the chain here.
                    if (string.IsNullOrEmpty(xUpload.FileId))
                    {
                        data.RequestResult = r1;
                        return data;
                    }

                    // Creates the role-named folder (strKey1) under the FileId returned by the
                    // upload request.
                    pi = new Bratadex.Http.VELRINIX.CInterfaceCreateFolder();
                    pi.SessionId = m_strSessionId;
                    pi.TerminalAuthId = m_strTerminalAuthId;
                    pi.FileId = xUpload.FileId;
                    pi.FolderName = strKey1;
                    pi.ExistsFlg = 1;

                    // rr is reused here, so this create-folder result is what RequestResult
                    // carries if the whole chain succeeds.
                    rr = pi.SyncRequest();
                    if (rr.RequestStatus != Bratadex.Http.RequestStatus.Success)
                    {
                        data.RequestResult = rr;
                        return data;
                    }
                    if (rr.ResponseStatusCode != 200)
                    {
                        data.RequestResult = rr;
                        return data;
                    }
                    if (rr.XmlData == null)
                    {
                        data.RequestResult = rr;
                        return data;
                    }

                    x = rr.XmlData as Bratadex.Http.ResponseData.CCreateFolder;

                    if (string.IsNullOrEmpty(x.FileId))
                    {
                        data.RequestResult = rr;
                        return data;
                    }

                    // Fetches security-backup file data for the newly created folder's FileId.
                    Bratadex.Http.VELRINIX.CInterfaceSecuritybackupFile pi1 = new Bratadex.Http.VELRINIX.CInterfaceSecuritybackupFile();
                    Bratadex.Http.CRequestResult r;

                    pi1.SessionId = m_strSessionId;
                    pi1.TerminalAuthId = m_strTerminalAuthId;
                    pi1.FileId = x.FileId;

                    r = pi1.SyncRequest();
                    if (r.RequestStatus != Bratadex.Http.RequestStatus.Success)
                    {
                        data.RequestResult = r;
                        return data;
                    }
                    if (r.ResponseStatusCode != 200)
                    {
                        data.RequestResult = r;
                        return data;
                    }
                    if (r.XmlData == null)
                    {
                        data.RequestResult = r;
                        return data;
                    }

                    Bratadex.Http.ResponseData.CSecuritybackupFileRoot xml2 = r.XmlData as Bratadex.Http.ResponseData.CSecuritybackupFileRoot;

                    data.ManualBackupFolder2 = xml2.File;
                    // RequestResult deliberately keeps the create-folder result rr rather than the
                    // last request's r.
                    data.RequestResult = rr;
                }
            }
            else
            {
                // Reached when the second search fails or finds nothing; rr then holds the second
                // search's result.
                data.RequestResult = rr;
                return data;
            }

            return data;
        }

        #region SearchFolder
        /// <summary>
        /// Runs an exact-match folder search limited to the Backup folder type. It returns false on
        /// a transport failure, a non-200 status or missing XML, and true otherwise, whether or not
        /// a folder matched. The out folder is set only to the first result whose ParentFileType
        /// equals "8"; otherwise it keeps the caller's value. U1 marshaling affects only interop
        /// callers.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool SearchFolder(string strKeyword, ref Bratadex.Http.ResponseData.CFileSearchFolder xmlManulalBackupFolder, ref Bratadex.Http.CRequestResult rr)
        {
            int lCnt;
            int lMaxCount;
            Bratadex.Http.ResponseData.CFileSearchFolder pxe;
            System.Collections.Generic.List<Bratadex.Http.ResponseData.CFileSearchFolder> pxs;
            Bratadex.Http.ResponseData.CFileSearchRoot pxr;
            Bratadex.Http.VELRINIX.CInterfaceFileSearch pi = new Bratadex.Http.VELRINIX.CInterfaceFileSearch();
            Bratadex.Http.CRequestResult r;

            pi.SessionId = m_strSessionId;
            pi.TerminalAuthId = m_strTerminalAuthId;
            pi.FromDatetime = null;
            pi.ToDatetime = null;
            pi.Kind = Bratadex.Http.VELRINIX.Kind.Folder;
            pi.Keyword = strKeyword;
            pi.TargetFolderDisable = 1;
            pi.TargetFolder = new System.Collections.Generic.List<Bratadex.Http.VELRINIX.FolderType>();
            pi.TargetFolder.Add(Bratadex.Http.VELRINIX.FolderType.Backup);
            pi.TargetFolderId = null;
            pi.SecretDisable = 0;
            pi.ViewOnlyDisable = 0;
            pi.FilePlacementViewOnlyDisable = 0;
            pi.SearchType = Bratadex.Http.VELRINIX.SearchType.ExactMatch;

            // リクエストボディを介しデータを渡す非同期通信を行なう場合は、非同期リクエスト
            // の方でリクエストボディを設定する必要がある。

            r = pi.SyncRequest();

            // Assigned before any check, so the caller receives the result even when this method
            // returns false.
            rr = r;

            // r.RequestStatus で通信先の問題(Exception)発生を知る事ができ、r.ResponseStatusCode の
            // ステータスコードが 200 でない場合は WebAPI 側の何らかの理由による失敗が起こっている。

            if (r.RequestStatus != Bratadex.Http.RequestStatus.Success)
            {
                return false;
            }

            if (rr.ResponseStatusCode != 200)
            {
                return false;
            }

            if (rr.XmlData == null)
            {
                return false;
            }

            pxr = rr.XmlData as Bratadex.Http.ResponseData.CFileSearchRoot;
            // A null Folders node or null list skips the scan and still returns true, with no
            // folder set.
            if (pxr.Folders != null)
            {
                if (pxr.Folders.Folder != null)
                {
                    pxs = pxr.Folders.Folder;

                    lMaxCount = pxs.Count;
                    // The scan stops at the first match: for ParentFileType values ["3", "8",
                    // "8"], the entry at index 1 is returned.
                    for (lCnt = 0; lCnt < lMaxCount; ++lCnt)
                    {
                        pxe = pxs[lCnt];
                        // The third argument makes the comparison case-insensitive.
                        if (String.Compare(pxe.ParentFileType, "8", true) == 0)
                        {
                            xmlManulalBackupFolder = pxe;
                            break;
                        }
                    }
                }
            }
            return true;
        }
        #endregion SearchFolder

        #region 非同期通信
        /// <summary>
        /// エラー以外を通知する処理を行ないます。
        /// </summary>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool AsyncRequest()
        {
            #region (2)イベント

            // Only the session ID is checked; an empty terminal auth ID still starts the worker. A
            // true return means only that the run began, and its result arrives later through the
            // event.
            if (string.IsNullOrEmpty(m_strSessionId))
                return false;

            m_bw.RunWorkerAsync();

            return true;

            #endregion (2)イベント
        }

        //「手動バックアップフォルダ取得」　イベントハンドラー
        private FBSPROP0231_GetManualbackupFolderEventHandler m_GetManualbackupFolderHandler;

        /// <summary>
        /// 「手動バックアップフォルダ取得」関連イベント
        /// </summary>
        public event FBSPROP0231_GetManualbackupFolderEventHandler AsyncRequestResultRetrieved
        {
            //「手動バックアップフォルダ取得」　イベントハンドラー
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // For instance members, Synchronized locks on this object, so concurrent add and
                // remove calls cannot lose a subscriber.
                this.m_GetManualbackupFolderHandler = (FBSPROP0231_GetManualbackupFolderEventHandler)System.Delegate.Combine(this.m_GetManualbackupFolderHandler, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_GetManualbackupFolderHandler = (FBSPROP0231_GetManualbackupFolderEventHandler)System.Delegate.Remove(this.m_GetManualbackupFolderHandler, value);
            }
        }

        /// <summary>
        /// Invokes a local copy of the delegate, so a handler removed on another thread between the
        /// null check and the call cannot cause a null invocation.
        /// </summary>
        [SpecialName]
        protected void raise_AsyncRequestResultRetrieved(object value0, FBSPROP0231_GetManualbackupFolderEventArgs value1)
        {
            FBSPROP0231_GetManualbackupFolderEventHandler cb = this.m_GetManualbackupFolderHandler;

            if (cb != null)
            {
                cb(value0, value1);
            }
        }

        //DoWork のイベントハンドラ 
        private void OnDoWork(object sender, DoWorkEventArgs e)
        {
            // Any exception thrown here is caught by BackgroundWorker and surfaces as e.Error in
            // OnRunWorkerCompleted.
            e.Result = GetManualBackupFolder();
        }

        //ProgressChanged のイベントハンドラ 
        private void OnProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        //RunWorkerCompleted のイベントハンドラ 
        private void OnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // If DoWork threw, reading e.Result would rethrow that exception. So on a worker error
            // handlers receive an empty data object instead.
            FBSPROP0231_GetSelfManualbackupFolderData xml = (e.Error == null) ? e.Result as FBSPROP0231_GetSelfManualbackupFolderData : new FBSPROP0231_GetSelfManualbackupFolderData();

            // Stored before subscribers run, so a handler sees the same object in both places.
            m_Data = xml;

            FBSPROP0231_GetManualbackupFolderEventArgs e1 = new FBSPROP0231_GetManualbackupFolderEventArgs(xml);

            {
                // Copied to a local for the same reason as in raise_AsyncRequestResultRetrieved.
                FBSPROP0231_GetManualbackupFolderEventHandler cb = this.m_GetManualbackupFolderHandler;

                if (cb != null)
                {
                    cb(this, e1);
                }
            }
        }
        #endregion 非同期通信

        #region プロパティ
        /// <summary>
        /// Must be non-empty before AsyncRequest, which otherwise returns false without starting.
        /// </summary>
        public string SessionId
        {
            get { return m_strSessionId; }
            set { m_strSessionId = value; }
        }
        public string TerminalAuthId
        {
            get { return m_strTerminalAuthId; }
            set { m_strTerminalAuthId = value; }
        }
        /// <summary>
        /// Read when GetManualBackupFolder begins, on the worker thread during a background run, so
        /// changing it mid-run does not affect that run's keyword.
        /// </summary>
        public bool Authority
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_bAuthority; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { m_bAuthority = value; }
        }
        #endregion プロパティ
    }

    #endregion 「手動バックアップフォルダ取得」関連
}
