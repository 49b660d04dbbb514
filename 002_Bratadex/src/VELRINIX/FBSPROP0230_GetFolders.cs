/*
 * Runs a native folder query for the automatic and manual backup folders on a BackgroundWorker and
 * reports the outcome through an event. AsyncRequest copies the caller's connection, client and
 * login structures into a Param object, bundles it with a fresh Status and Data in one event-args
 * object, and starts the worker. On the worker thread GetSecurityFolderInfo allocates the four
 * native output buffers in Data, makes the native call, and records any failure in Status. The
 * completion handler raises AsyncRequestRetrieved with that same args object, so subscribers read
 * parameters, results and error details from one place.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace VELRINIX
{
	/// <summary>
	/// Holds the outcome of one request: the return code, the Win32 last error, the C runtime errno
	/// and a source file and line tag naming where the error was recorded.
	/// </summary>
	public class FBSPROP0230_GetFoldersStatus
	{
		unsafe public FBSPROP0230_GetFoldersStatus()
		{
			m_nRC = 0;
			m_nLastError = 0;
			m_nErrNo = 0;
			m_strSourceFile = string.Empty;
			m_nSourceLine = 0;
		}

		/// <summary>
		/// Fills every field in one call. Worked example: with nLastError 14, if GetLastWin32Error
		/// returns 0 then LastError becomes 14, but if it returns 5 then LastError is 5 and the
		/// passed 14 is dropped.
		/// </summary>
		unsafe public void ComposeErrInfo(String strSourceFile, Int32 nSourceLine, Int32 nRC, Int32 nLastError)
		{
			m_nRC = nRC;

			Int32 dwError = Marshal.GetLastWin32Error();

			m_nLastError = dwError;		// other external calls may overwrite this, so read it first

			if (m_nLastError == 0)		// if no LastError raise by Marshal, use passed LastError
				m_nLastError = nLastError;

			// Reads errno through the pointer returned by the native helper, so the value is
			// whatever errno held at this moment, not at the time of the failing call.
			Int32 *pErrNo = Module1._errno();		// External implementation of errno

			m_nErrNo = *pErrNo;

			m_strSourceFile = strSourceFile;
			m_nSourceLine = nSourceLine;
		}

		public Int32 RC
		{
			get
			{
				return m_nRC;
			}
			set
			{
				m_nRC = value;
			}
		}

		public Int32 LastError
		{
			get
			{
				return m_nLastError;
			}
			set
			{
				m_nLastError = value;
			}
		}

		public Int32 ErrNo
		{
			get
			{
				return m_nErrNo;
			}
			set
			{
				m_nErrNo = value;
			}
		}

		public String SourceFile
		{
			get
			{
				return m_strSourceFile;
			}
			set
			{
				m_strSourceFile = value;
			}
		}

		public Int32 SourceLine
		{
			get
			{
				return m_nSourceLine;
			}
			set
			{
				m_nSourceLine = value;
			}
		}

		private Int32 m_nRC;
		private Int32 m_nLastError;
		private Int32 m_nErrNo;
		private String m_strSourceFile;
		private Int32 m_nSourceLine;
	};

	/// <summary>
	/// Owns private native copies of the three input structures so the worker thread does not
	/// depend on the caller's pointers staying valid after AsyncRequest returns.
	/// </summary>
	public class FBSPROP0230_GetFoldersParam : IDisposable
	{
		unsafe public FBSPROP0230_GetFoldersParam()
		{
			m_pConnectSettings = null;
			m_pClientData = null;
			m_pLoginData = null;
		}

		protected virtual void Dispose(bool bDisposing)
		{
			if (bDisposing)
			{
				DeleteSafeParam();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// All three pointers are checked before anything is freed, so a false return leaves any
		/// earlier copies untouched. Each structure is then handled the same way: clear and delete
		/// the old copy, allocate raw memory, construct in place, then copy the caller's values in.
		/// </summary>
		unsafe public bool CreateSafeParam(ConnectSettings *pConnectSettings, ClientData *pClientData, LoginData *pLoginData)
		{
			if (pConnectSettings == null)
			{
				return false;
			}

			if (pClientData == null)
			{
				return false;
			}

			if (pLoginData == null)
			{
				return false;
			}

			// Clearing before delete releases whatever the structure holds internally; delete
			// alone only frees the block itself.
			if (m_pConnectSettings != null)
			{
				ConnectSettings *pTmp1 = m_pConnectSettings;

				Module1._Clear0ConnectSettings(pTmp1);
				Module1.delete(pTmp1);

				m_pConnectSettings = null;
			}

			// If the in-place constructor throws, the catch frees the raw block and rethrows, so
			// no allocation is left without an owner.
			ConnectSettings *pNew1 = (ConnectSettings *)Module1.@new(6552);

			try
			{
				if (pNew1 != null)
				{
					m_pConnectSettings = Module1._ctor0ConnectSettings(pNew1);
				}
				else
				{
					m_pConnectSettings = null;
				}
			}
			catch
			{
				Module1.delete(pNew1);

				throw;
			}

			// ConnectSettings is copied field by field through getter and setter pairs rather than
			// as one block.
			Module1._seturl(m_pConnectSettings, Module1.geturl(pConnectSettings));
			Module1._setusername(m_pConnectSettings, Module1.getusername(pConnectSettings));
			Module1._setexportkey(m_pConnectSettings, Module1.getexportkey(pConnectSettings));
			Module1._setapppassword(m_pConnectSettings, Module1.getapppassword(pConnectSettings));
			Module1._setjsessionid(m_pConnectSettings, Module1.getjsessionid(pConnectSettings));
			Module1._setmac(m_pConnectSettings, Module1.getmac(pConnectSettings));
			Module1._setsequeceid(m_pConnectSettings, Module1.getsequeceid(pConnectSettings));
			Module1._setpcname(m_pConnectSettings, Module1.getpcname(pConnectSettings));

			if (m_pClientData != null)
			{
				ClientData *pTmp2 = m_pClientData;

				Module1._Clear0ClientData(pTmp2);
				Module1.delete(pTmp2);

				m_pClientData = null;
			}

			ClientData *pNew2 = (ClientData *)Module1.@new(16);

			try
			{
				if (pNew2 != null)
				{
					m_pClientData = Module1._ctor0ClientData(pNew2);
				}
				else
				{
					m_pClientData = null;
				}
			}
			catch
			{
				Module1.delete(pNew2);

				throw;
			}

			// ClientData and LoginData are copied with their own helpers instead of the per-field
			// pattern used for ConnectSettings.
			Module1._setSafeValue(m_pClientData, pClientData);

			if (m_pLoginData != null)
			{
				LoginData *pTmp3 = m_pLoginData;

				Module1._Clear0LoginData(pTmp3);
				Module1.delete(pTmp3);

				m_pLoginData = null;
			}

			LoginData *pNew3 = (LoginData *)Module1.@new(56);

			try
			{
				if (pNew3 != null)
				{
					m_pLoginData = Module1._ctor0LoginData(pNew3);
				}
				else
				{
					m_pLoginData = null;
				}
			}
			catch
			{
				Module1.delete(pNew3);

				throw;
			}

			Module1._copyTo(m_pLoginData, pLoginData);

			return true;
		}

		/// <summary>
		/// Frees each copy with the same clear-then-delete sequence and nulls the pointer, so
		/// calling it again, or calling Dispose afterwards, does nothing.
		/// </summary>
		unsafe public void DeleteSafeParam()
		{
			if (m_pConnectSettings != null)
			{
				ConnectSettings *pTmp1 = m_pConnectSettings;

				Module1._Clear0ConnectSettings(pTmp1);
				Module1.delete(pTmp1);

				m_pConnectSettings = null;
			}

			if (m_pClientData != null)
			{
				ClientData *pTmp2 = m_pClientData;

				Module1._Clear0ClientData(pTmp2);
				Module1.delete(pTmp2);

				m_pClientData = null;
			}

			if (m_pLoginData != null)
			{
				LoginData *pTmp3 = m_pLoginData;

				Module1._Clear0LoginData(pTmp3);
				Module1.delete(pTmp3);

				m_pLoginData = null;
			}
		}

		unsafe public ConnectSettings *ConnectSettings
		{
			get
			{
				return m_pConnectSettings;
			}
		}

		unsafe public ClientData *ClientData
		{
			get
			{
				return m_pClientData;
			}
		}

		unsafe public LoginData *LoginData
		{
			get
			{
				return m_pLoginData;
			}
		}

		private unsafe global::ConnectSettings *m_pConnectSettings;
		private unsafe global::ClientData *m_pClientData;
		private unsafe global::LoginData *m_pLoginData;
	};

	/// <summary>
	/// Owns the four native output buffers that the native query fills: one FileData and one
	/// FileList for each of the manual and automatic backup folders.
	/// </summary>
	public class FBSPROP0230_GetFoldersData : IDisposable
	{
		unsafe public FBSPROP0230_GetFoldersData()
		{
			m_pManualbackupfolderData = null;
			m_pManualbackupfolderList = null;
			m_pAutobackupfolderData = null;
			m_pAutobackupfolderList = null;
		}

		protected virtual void Dispose(bool bDisposing)
		{
			if (bDisposing)
			{
				DeleteBuffer();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Allocates in a fixed order and returns false at the first buffer that comes out null;
		/// buffers already allocated stay in place until DeleteBuffer frees them.
		/// </summary>
		unsafe public bool CreateBuffer()
		{
			FileData *pNew1 = (FileData *)Module1.@new(200);

			try
			{
				if (pNew1 != null)
				{
					m_pManualbackupfolderData = Module1._ctor0FileData(pNew1);
				}
				else
				{
					m_pManualbackupfolderData = null;
				}
			}
			catch
			{
				Module1.delete(pNew1);

				throw;
			}

			if (m_pManualbackupfolderData == null)
			{
				return false;
			}

			FileList *pNew2 = (FileList *)Module1.@new(48);

			try
			{
				if (pNew2 != null)
				{
					m_pManualbackupfolderList = Module1._ctor0FileList(pNew2);
				}
				else
				{
					m_pManualbackupfolderList = null;
				}
			}
			catch
			{
				Module1.delete(pNew2);

				throw;
			}

			if (m_pManualbackupfolderList == null)
			{
				return false;
			}

			FileData *pNew3 = (FileData *)Module1.@new(200);

			try
			{
				if (pNew3 != null)
				{
					m_pAutobackupfolderData = Module1._ctor0FileData(pNew3);
				}
				else
				{
					m_pAutobackupfolderData = null;
				}
			}
			catch
			{
				Module1.delete(pNew3);

				throw;
			}

			if (m_pAutobackupfolderData == null)
			{
				return false;
			}

			FileList *pNew4 = (FileList *)Module1.@new(48);

			try
			{
				if (pNew4 != null)
				{
					m_pAutobackupfolderList = Module1._ctor0FileList(pNew4);
				}
				else
				{
					m_pAutobackupfolderList = null;
				}
			}
			catch
			{
				Module1.delete(pNew4);

				throw;
			}

			return (m_pAutobackupfolderList != null);
		}

		/// <summary>
		/// FileData buffers are cleared and deleted, while FileList buffers are cleared, destroyed
		/// and then deleted. Every pointer is nulled, so repeated calls are harmless.
		/// </summary>
		unsafe public void DeleteBuffer()
		{
			if (m_pManualbackupfolderData != null)
			{
				FileData *pTmp1 = m_pManualbackupfolderData;

				Module1._Clear0FileData(pTmp1);
				Module1.delete(pTmp1);

				m_pManualbackupfolderData = null;
			}

			if (m_pManualbackupfolderList != null)
			{
				Module1._Clear0FileList(m_pManualbackupfolderList);

				if (m_pManualbackupfolderList != null)
				{
					Module1._dtor0FileList(m_pManualbackupfolderList);
					Module1.delete(m_pManualbackupfolderList);
				}

				m_pManualbackupfolderList = null;
			}

			if (m_pAutobackupfolderData != null)
			{
				FileData *pTmp2 = m_pAutobackupfolderData;

				Module1._Clear0FileData(pTmp2);
				Module1.delete(pTmp2);

				m_pAutobackupfolderData = null;
			}

			if (m_pAutobackupfolderList != null)
			{
				Module1._Clear0FileList(m_pAutobackupfolderList);

				if (m_pAutobackupfolderList != null)
				{
					Module1._dtor0FileList(m_pAutobackupfolderList);
					Module1.delete(m_pAutobackupfolderList);
				}

				m_pAutobackupfolderList = null;
			}
		}

		unsafe public FileData *ManualbackupfolderData
		{
			get
			{
				return m_pManualbackupfolderData;
			}
		}

		unsafe public FileData *AutobackupfolderData
		{
			get
			{
				return m_pAutobackupfolderData;
			}
		}

		unsafe public FileList *ManualbackupfolderList
		{
			get
			{
				return m_pManualbackupfolderList;
			}
		}

		unsafe public FileList *AutobackupfolderList
		{
			get
			{
				return m_pAutobackupfolderList;
			}
		}

		private unsafe FileData *m_pManualbackupfolderData;
		private unsafe FileList *m_pManualbackupfolderList;
		private unsafe FileData *m_pAutobackupfolderData;
		private unsafe FileList *m_pAutobackupfolderList;
	};

	public delegate void FBSPROP0230_GetFoldersEventHandler(object sender, FBSPROP0230_GetFoldersEventArgs e);

	public class FBSPROP0230_GetFoldersEventArgs : EventArgs
	{
		unsafe public FBSPROP0230_GetFoldersEventArgs()
		{
			m_Param = new FBSPROP0230_GetFoldersParam();
			m_Status = new FBSPROP0230_GetFoldersStatus();
			m_Data = new FBSPROP0230_GetFoldersData();
		}

		public FBSPROP0230_GetFoldersParam Param
		{
			get
			{
				return m_Param;
			}
			set
			{
				m_Param = value;
			}
		}

		public FBSPROP0230_GetFoldersStatus Status
		{
			get
			{
				return m_Status;
			}
			set
			{
				m_Status = value;
			}
		}

		public FBSPROP0230_GetFoldersData Data
		{
			get
			{
				return m_Data;
			}
			set
			{
				m_Data = value;
			}
		}

		private FBSPROP0230_GetFoldersParam m_Param;
		private FBSPROP0230_GetFoldersStatus m_Status;
		private FBSPROP0230_GetFoldersData m_Data;
	};

	public class FBSPROP0230_GetFolders
	{
		unsafe public FBSPROP0230_GetFolders()
		{
			m_bw = new BackgroundWorker();
			m_bw.WorkerReportsProgress = true;
			m_bw.WorkerSupportsCancellation = true;
			m_bw.DoWork += new DoWorkEventHandler(OnDoWork);
			m_bw.ProgressChanged += new ProgressChangedEventHandler(OnProgressChanged);
			m_bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnRunWorkerCompleted);
		}

		public bool IsBusy()
		{
			if (m_bw == null)
			{
				return false;
			}

			return m_bw.IsBusy;
		}

		/// <summary>
		/// A null list counts as empty, so callers can pass Data's list pointers before
		/// CreateBuffer has run.
		/// </summary>
		unsafe public bool IsEmpty(FileList *pFileList)
		{
			if (pFileList == null)
			{
				return true;
			}

			return (Module1._get_Size_FileList(pFileList) == 0);
		}

		/// <summary>
		/// Runs on the worker thread and reports failure through Status rather than by throwing;
		/// the bool result is ignored by OnDoWork.
		/// </summary>
		unsafe public bool GetSecurityFolderInfo(FBSPROP0230_GetFoldersEventArgs args)
		{
			if (args == null)
			{
				return false;
			}

			if (args.Data == null)
			{
				return false;
			}

			if (args.Status == null)
			{
				return false;
			}

			bool bRC;

			bRC = args.Data.CreateBuffer();

			if (!bRC)
			{
				args.Status.ComposeErrInfo("FBSPROP0230_GetFolders.cpp", 326, 9004, 14);
				return false;
			}

			int nRC;

			// The automatic-folder buffers go before the manual ones in both pairs, and the two
			// trailing flags are passed as fixed values.
			nRC = Module1._imp__getSecurityFolderInfo_Direct(args.Data.AutobackupfolderData, args.Data.ManualbackupfolderData, 
															 args.Data.AutobackupfolderList, args.Data.ManualbackupfolderList, 
															 args.Param.ConnectSettings, args.Param.ClientData, args.Param.LoginData,
															 true, false);

			if (nRC != 0)
			{
				// Passing 0 as the last error means LastError holds only what GetLastWin32Error
				// reports after the native call.
				args.Status.ComposeErrInfo("FBSPROP0230_GetFolders.cpp", 346, nRC, 0);
				return false;
			}

			// On success only RC is set; LastError, ErrNo and the source tag keep the zeros set by
			// the Status constructor.
			args.Status.RC = 0;

			return true;
		}

		/// <summary>
		/// Returns true as soon as the worker is started; the real result arrives later through
		/// AsyncRequestRetrieved. BackgroundWorker.RunWorkerAsync throws InvalidOperationException
		/// while a run is in progress, so callers can check IsBusy first.
		/// </summary>
		unsafe public bool AsyncRequest(ConnectSettings *pConnectSettings, ClientData *pClientData, LoginData *pLoginData)
		{
			if (pConnectSettings == null)
			{
				return false;
			}

			if (pClientData == null)
			{
				return false;
			}

			if (pLoginData == null)
			{
				return false;
			}

			FBSPROP0230_GetFoldersEventArgs args = new FBSPROP0230_GetFoldersEventArgs();

			bool bRC;

			bRC = args.Param.CreateSafeParam(pConnectSettings, pClientData, pLoginData);

			// On this path the event is raised synchronously on the caller's thread before false
			// is returned, so subscribers must expect it from either path.
			if (!bRC)
			{
				args.Status.ComposeErrInfo("FBSPROP0230_GetFolders.cpp", 380, 9005, 0);
				
				if (AsyncRequestRetrieved != null)
				{
					AsyncRequestRetrieved(this, args);
				}

				return false;
			}

			m_bw.RunWorkerAsync(args);

			return true;
		}

		public event FBSPROP0230_GetFoldersEventHandler AsyncRequestRetrieved;

		private void OnDoWork(Object sender, DoWorkEventArgs e)
		{
			BackgroundWorker worker = sender as BackgroundWorker;

			// If the cancellation flag is already set, e.Result is never assigned, and subscribers
			// then receive a null args object.
			FBSPROP0230_GetFoldersEventArgs args = e.Argument as FBSPROP0230_GetFoldersEventArgs;

			if (worker.CancellationPending == false)
			{
				GetSecurityFolderInfo(args);
				e.Result = args;
			}
		}

		private void OnProgressChanged(Object sender, ProgressChangedEventArgs e)
		{
		}

		/// <summary>
		/// BackgroundWorker raises this on the synchronization context captured when RunWorkerAsync
		/// was called, such as a UI thread. Reading e.Result rethrows, wrapped in
		/// TargetInvocationException, if OnDoWork threw.
		/// </summary>
		private void OnRunWorkerCompleted(Object sender, RunWorkerCompletedEventArgs e)
		{
			FBSPROP0230_GetFoldersEventArgs args = e.Result as FBSPROP0230_GetFoldersEventArgs;

			FBSPROP0230_GetFoldersEventHandler eh;

			// Copying the delegate to a local first means an unsubscribe on another thread between
			// the null check and the call cannot make the invocation fail.
			eh = AsyncRequestRetrieved;

			if (eh != null)
			{
				eh(this, args);
			}
		}

		private BackgroundWorker m_bw;
	};
}
