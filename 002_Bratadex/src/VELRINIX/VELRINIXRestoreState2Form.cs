using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace VELRINIX
{
	/// <summary>
	/// A restore run (mode '2'; '3' while it is being cancelled, '0' when it is over) or the display
	/// of a finished one (mode '4'). The history entry names the backed-up item
	/// (m_sClientAutobackupId: its file ID, m_sFilePath: its path), the restore point (m_sMessage: its
	/// save date, empty for the latest) and the PC folder to restore into (m_sFromPath); the run adds
	/// the count and size of the files it restores (m_iCount, m_llSize), and a run of the latest that
	/// ends normally its end time as the message (the open history reads a stopped run without one as
	/// interrupted).
	/// </summary>
	public unsafe class VELRINIXRestoreState2Form : VELRINIXForm
	{
		public event EventHandler RestoreCompleted;
		public event EventHandler RestoreManagementCallback;

		private HistoryData*		m_p_cHistoryData;
		private char				m_chMode;
		private string				m_p_sClientRestoreId;
		private bool				m_bErrorSkipFlg;
		private bool				m_bCancellationPending;
		private int					m_iErrorCode;
		private BackgroundWorker	bwRestore;
		private TextBox				lblFile;
		private TextBox				lblStatus;
		private Button				btnBack;

		public VELRINIXRestoreState2Form(HistoryData* p_cHistoryData, [MarshalAs(UnmanagedType.U2)] char chMode)
		{
			this.m_p_cHistoryData = p_cHistoryData;
			this.m_chMode = chMode;
			this.m_p_sClientRestoreId = new string(p_cHistoryData->getClientRestoreId());
			this.bwRestore = new BackgroundWorker();
			this.bwRestore.WorkerSupportsCancellation = true;
			this.bwRestore.DoWork += new DoWorkEventHandler(this.bwRestore_DoWork);
			this.bwRestore.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bwRestore_RunWorkerCompleted);
			this.lblFile = new TextBox();
			this.lblStatus = new TextBox();
			this.btnBack = new Button();
			this.SuspendLayout();
			this.lblFile.ReadOnly = true;
			this.lblFile.BorderStyle = BorderStyle.None;
			this.lblFile.Location = new Point(20, 20);
			this.lblFile.Size = new Size(440, 16);
			this.lblStatus.ReadOnly = true;
			this.lblStatus.BorderStyle = BorderStyle.None;
			this.lblStatus.Location = new Point(20, 46);
			this.lblStatus.Size = new Size(440, 16);
			this.btnBack.Location = new Point(380, 80);
			this.btnBack.Size = new Size(80, 28);
			this.btnBack.Text = "OK";
			this.btnBack.Click += new EventHandler(this.btnBack_Click);
			this.ClientSize = new Size(480, 120);
			this.Controls.Add(this.lblFile);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.btnBack);
			this.Name = "VELRINIXRestoreState2Form";
			this.FormClosing += new FormClosingEventHandler(this.VELRINIXRestoreState2Form_FormClosing);
			this.ResumeLayout(false);
		}

		[return: MarshalAs(UnmanagedType.U2)]
		public char getMode()
		{
			return this.m_chMode;
		}

		public string getClientRestoreId()
		{
			return this.m_p_sClientRestoreId;
		}

		public HistoryData* getHistoryData()
		{
			return this.m_p_cHistoryData;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool getErrorSkipFlg()
		{
			return this.m_bErrorSkipFlg;
		}

		/// <summary>Starts the restore (download into the PC folder).</summary>
		public void exec()
		{
			if ('4' != this.m_chMode && !this.bwRestore.IsBusy)
			{
				this.changeIconUpload();
				this.dispHistory();
				this.bwRestore.RunWorkerAsync();
			}
		}

		public void disp()
		{
			this.dispHistory();
			this.showSelf();
		}

		public void cancel([MarshalAs(UnmanagedType.U2)] char chMode)
		{
			if ('4' != this.m_chMode)
			{
				this.m_chMode = chMode;
				this.m_bCancellationPending = true;
				this.bwRestore.CancelAsync();
			}
		}

		private void dispHistory()
		{
			this.lblFile.Text = Module1.str(Module1.HistoryData_getFromPath(this.m_p_cHistoryData)) ?? "";
			using (VELRINIXStatusLabel cState = new VELRINIXStatusLabel(120, 20))
			{
				cState.setStatus(VELRINIXBackupStateForm.statusLabelOf(Module1.HistoryData__getStatus(this.m_p_cHistoryData), FBSRESID.LBLSTATUS_RESTORING), Module1.HistoryData__getResult(this.m_p_cHistoryData));
				this.lblStatus.Text = cState.Controls[1].Text.Replace("\r\n", " ") + " " + Module1.HistoryData__getCount(this.m_p_cHistoryData) + "ファイル " + VELRINIXBackupStateForm.sizeText(this.m_p_cHistoryData->m_llSize);
			}
		}

		/// <summary>
		/// Downloads the chosen generation of the item (a folder: every file below it) into the PC
		/// folder, keeping the relative paths. A file that fails is skipped and the run goes on.
		/// </summary>
		private void bwRestore_DoWork(object sender, DoWorkEventArgs e)
		{
			BackgroundWorker worker = (BackgroundWorker)sender;
			string sFileId = Module1.str(this.m_p_cHistoryData->m_sClientAutobackupId);
			string sTargetDate = Module1.str(Module1.HistoryData_getMessage(this.m_p_cHistoryData));
			string sToPath = Module1.str(Module1.HistoryData_getFromPath(this.m_p_cHistoryData));
			string sSessionId = Module1.str(Module1.getjsessionid(this.m_p_cConnectSettings));
			Module1.HistoryData_setStatus(this.m_p_cHistoryData, '0');
			this.m_p_cHistoryData->m_llStartTime = Module1._time64(null);
			if (string.IsNullOrEmpty(sToPath) || !Directory.Exists(sToPath))
				throw new Exception("1123");

			int rc = this.restoreItem(sFileId, sTargetDate, sToPath, sSessionId, worker);
			if (0 != rc)
				throw new Exception(Convert.ToString(rc));
			if (worker.CancellationPending)
				e.Cancel = true;
		}

		/// <summary>Downloads one file, or one folder through its listing. 0 or an error code.</summary>
		private int restoreItem(string sFileId, string sTargetDate, string sToPath, string sSessionId, BackgroundWorker worker)
		{
			Bratadex.Http.VELRINIX.CInterfaceSecuritybackupFile cFile = new Bratadex.Http.VELRINIX.CInterfaceSecuritybackupFile();
			cFile.FileId = sFileId;
			cFile.SessionId = sSessionId;
			Bratadex.Http.CRequestResult rr = cFile.SyncRequest();
			int rc = AAutoBackupUploader.ResultCode(rr);
			if (0 != rc)
				return rc;
			System.Xml.Linq.XElement x = System.Xml.Linq.XDocument.Parse(rr.XmlString.TrimStart((char)0xFEFF)).Root;
			System.Xml.Linq.XElement xFile = x.Element("file") ?? x;
			string sName = (string)xFile.Element("file_name") ?? (string)xFile.Element("name") ?? sFileId;
			if ("1" == (string)xFile.Element("folder_flg"))
			{
				// A folder: its tree is made again below the PC folder and every file downloaded.
				string sDir = Path.Combine(sToPath, sName);
				Directory.CreateDirectory(sDir);
				Bratadex.Http.VELRINIX.CInterfaceGetSecurityRelativePathList cPaths = new Bratadex.Http.VELRINIX.CInterfaceGetSecurityRelativePathList();
				cPaths.FileId = sFileId;
				cPaths.SessionId = sSessionId;
				rr = cPaths.SyncRequest();
				rc = AAutoBackupUploader.ResultCode(rr);
				if (0 != rc)
					return rc;
				foreach (Tuple<string, string, bool> oEntry in cPaths.GetEntries(rr))
				{
					if (worker.CancellationPending)
						return 0;
					string sPath = Path.Combine(sDir, oEntry.Item1.Replace('/', Path.DirectorySeparatorChar));
					if (oEntry.Item3)
					{
						Directory.CreateDirectory(sPath);
						continue;
					}
					rc = this.restoreItem(oEntry.Item2, sTargetDate, Path.GetDirectoryName(sPath), sSessionId, worker);
					if (0 != rc)
						return rc;
				}
				return 0;
			}
			// The size of the chosen generation (the latest: the file's own) tells the download its parts.
			long llSize = (long?)xFile.Element("file_size") ?? 0;
			if (!string.IsNullOrEmpty(sTargetDate))
			{
				foreach (System.Xml.Linq.XElement xGen in xFile.Descendants("generation"))
				{
					if (((string)xGen.Element("target_date") ?? "").StartsWith(sTargetDate))
					{
						llSize = (long?)xGen.Element("file_size") ?? 0;
						break;
					}
				}
			}
			this.m_p_cHistoryData->m_iCount++;
			this.m_p_cHistoryData->m_llSize += llSize;
			return this.download(sFileId, sTargetDate, Path.Combine(sToPath, sName), sSessionId, llSize);
		}

		private int download(string sFileId, string sTargetDate, string sPath, string sSessionId, long llSize)
		{
			if (0 == llSize)
			{
				// An empty file has no part to download.
				File.WriteAllBytes(sPath, new byte[0]);
				return 0;
			}
			Bratadex.Http.VELRINIX.CInterfaceSecuritybackupDownload cDownload = new Bratadex.Http.VELRINIX.CInterfaceSecuritybackupDownload();
			cDownload.FileId = sFileId;
			cDownload.TargetDate = sTargetDate;
			cDownload.SessionId = sSessionId;
			cDownload.FileSize = llSize;
			string sTemp = sPath + ".download";
			cDownload.FilePath = sTemp;
			int rc = AAutoBackupUploader.ResultCode(cDownload.SyncRequest());
			if (0 != rc)
			{
				if (File.Exists(sTemp))
					File.Delete(sTemp);
				this.m_bErrorSkipFlg = true;
				return Module1.isCommunicationError(rc) ? rc : 0;
			}
			if (File.Exists(sPath))
				File.Delete(sPath);
			File.Move(sTemp, sPath);
			return 0;
		}

		private void bwRestore_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (this.IsDisposed)
				return;
			if (null != e.Error)
			{
				if (!int.TryParse(e.Error.Message, out this.m_iErrorCode))
					this.m_iErrorCode = 9003;
			}
			bool bInterrupted = this.m_bCancellationPending || 0 != this.m_iErrorCode;
			Module1.HistoryData_setStatus(this.m_p_cHistoryData, bInterrupted ? '2' : '1');
			if (0 != this.m_iErrorCode || this.m_bErrorSkipFlg)
				Module1.HistoryData_setResultFlg(this.m_p_cHistoryData, '9');
			this.m_p_cHistoryData->m_chCancelFlg = bInterrupted ? '1' : '\0';
			this.m_p_cHistoryData->m_llEndTime = Module1._time64(null);
			if (!bInterrupted && '\0' == *Module1.HistoryData_getMessage(this.m_p_cHistoryData))
				Module1.set(ref this.m_p_cHistoryData->m_sMessage, VELRINIXBackupStateForm.dateText(this.m_p_cHistoryData->m_llEndTime, "yyyy/MM/dd HH:mm:ss"));
			if (null != this.m_p_cRestoreHistoryList)
				Module1.HistoryList_saveRestoreHistory(this.m_p_cRestoreHistoryList, this.m_p_cLoginData->m_sAccountId);
			this.m_chMode = '0';
			this.changeIconNormal();
			this.dispHistory();
			if (0 != this.m_iErrorCode && (9006 != this.m_iErrorCode || 1 != *this.m_p_bForceLogout))
				VELRINIXCommon.displayError(this.m_iErrorCode);
			if (null != this.RestoreManagementCallback)
				this.RestoreManagementCallback(this, EventArgs.Empty);
			if (null != this.RestoreCompleted)
				this.RestoreCompleted(this, EventArgs.Empty);
			if (!this.Visible)
				this.Dispose();
		}

		private void btnBack_Click(object sender, EventArgs e)
		{
			if ('4' == this.m_chMode)
				this.closeSelf(false);
			else
				this.hideSelf(false, 0);
		}

		private void VELRINIXRestoreState2Form_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Outside mode '4' closing only hides the window, so a running restore keeps going.
			if ('4' != this.m_chMode && '0' != this.m_chMode)
			{
				this.hideSelf(true, 0);
				e.Cancel = true;
			}
		}
	}
}
