/*
 * Coordinates the backup progress forms and error-skip dialogs of a Windows Forms application
 * context, keyed by a backup set id. Callers first hand in pointers to shared settings, login,
 * client and history data plus a notify icon, and each new form receives the values held at its
 * creation. execBackup starts a hidden form for a set that has no executing form, and dispBackup
 * creates or reuses a visible one. When a started form reports completion with its error-skip flag
 * set, a BackgroundWorker raises ProgressChanged and the dialog is built in that handler. Dispose
 * releases the tracked forms and dialogs and marks the object disposed so that a late dialog
 * request is ignored.
 */
using System;
using System.Security.Cryptography;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
namespace VELRINIX
{
	public unsafe partial class VELRINIXBackupManagement: ApplicationContext
	{
	//内部ワーク変数
		private Point m_pointLocation;
		/// <summary>
		/// The pointer fields are only stored, copied into new forms and set back to null on
		/// release, never freed here, so whoever supplies them keeps ownership and must keep them
		/// valid while forms use them.
		/// </summary>
		private BackupSettings* m_p_cBackupSettings;
		private WidgetSettings* m_p_cWidgetSettings;
		private NoticeSettings* m_p_cNoticeSettings;
		private ConnectSettings* m_p_cConnectSettings;
		private ClientData* m_p_cClientData;
		private byte* m_p_bForceLogout;
		private HistoryList* m_p_cBackupHistoryList;
		private LoginData* m_p_cLoginData;
		/// <summary>
		/// Holds every form created by execBackup and dispBackup; the search helpers return indexes
		/// into this list.
		/// </summary>
		private ArrayList m_p_cBackupState2FormList;
		private ArrayList m_p_cErrorSkipDialogList;
		private NotifyIcon notifyIcon;
		/// <summary>
		/// Holds its own copy of the id, or null when nothing is set.
		/// </summary>
		private string m_p_sForceDisplayClientAutobackupId;
		/// <summary>
		/// Set by releaseResources and checked by bwDisplayDialog_ProgressChanged, which can run
		/// after disposal.
		/// </summary>
		private bool m_bIsDisposed;
	//コンストラクタ
		public VELRINIXBackupManagement()
		{
		 // If any step throws before the flag is set, the finally block disposes the base context
		 // so a half-built object holds nothing.
		 bool setupSuccessful;
			setupSuccessful=false;
			try {
				m_pointLocation=new Point(0, 0);
				m_p_cBackupSettings=null;
				m_p_cWidgetSettings=null;
				m_p_cNoticeSettings=null;
				m_p_cConnectSettings=null;
				m_p_cClientData=null;
				m_p_bForceLogout=null;
				m_p_cBackupHistoryList=null;
				m_p_cLoginData=null;
				m_p_cBackupState2FormList=null;
				m_p_cErrorSkipDialogList=null;
				m_p_sForceDisplayClientAutobackupId=null;
				m_bIsDisposed=false;
				m_p_cBackupState2FormList=new ArrayList();
				m_p_cErrorSkipDialogList=new ArrayList();
				setupSuccessful=true;
			} finally {
				if (!setupSuccessful) {
					base.Dispose(true);
				}
			}
		}
	//削除処理
		private void releaseResources()
		{
		 // Runs once, from Dispose(true); afterwards both lists are null, so other list methods
		 // must not be called.
		 System.Collections.ArrayList arrayReference;
			//アドレス初期化
			m_p_cBackupSettings=null;
			m_p_cWidgetSettings=null;
			m_p_cNoticeSettings=null;
			m_p_cConnectSettings=null;
			m_p_cClientData=null;
			m_p_bForceLogout=null;
			m_p_cBackupHistoryList=null;
			m_p_cLoginData=null;

			//メモリ開放(バックアップ画面)
			arrayReference=m_p_cBackupState2FormList;
			if (null!=arrayReference) {
			 int intIdx;
				// Walks from the end, so indexes still to be visited stay valid even if an entry
				// is removed from the list during the loop.
				for (intIdx=arrayReference.Count - 1; intIdx >= 0; intIdx--) {
				 VELRINIXBackupState2Form tempVELRINIXBackupState2Form;
					tempVELRINIXBackupState2Form=(VELRINIXBackupState2Form)m_p_cBackupState2FormList[intIdx];
					if (null!=tempVELRINIXBackupState2Form) {
						tempVELRINIXBackupState2Form.Dispose();
					}
				}
				arrayReference=m_p_cBackupState2FormList;
				if (null!=arrayReference) {
				 IDisposable objDisposeTarget;
					objDisposeTarget=arrayReference as IDisposable;
					if (objDisposeTarget!=null) {
						objDisposeTarget.Dispose();
					}
					m_p_cBackupState2FormList=null;
				}
			}

			//メモリ開放(ダイアログボックス)
			arrayReference=m_p_cErrorSkipDialogList;
			if (null!=arrayReference) {
			 int intIdx;
				for (intIdx=arrayReference.Count - 1; intIdx >= 0; intIdx--) {
				 VELRINIXErrorSkipDialogForm tempVELRINIXErrorSkipDialogForm;
					tempVELRINIXErrorSkipDialogForm=(VELRINIXErrorSkipDialogForm)m_p_cErrorSkipDialogList[intIdx];
					if (null!=tempVELRINIXErrorSkipDialogForm) {
						tempVELRINIXErrorSkipDialogForm.Dispose();
					}
				}
				arrayReference=m_p_cErrorSkipDialogList;
				if (null!=arrayReference) {
				 IDisposable objDisposeTarget;
					objDisposeTarget=arrayReference as IDisposable;
					if (objDisposeTarget!=null) {
						objDisposeTarget.Dispose();
					}
					m_p_cErrorSkipDialogList=null;
				}
			}

			//メモリ開放(文字列)
			if (null!=m_p_sForceDisplayClientAutobackupId) {
				// Setting the field to null only drops the reference; strings need no explicit
				// release.
				m_p_sForceDisplayClientAutobackupId=null;
			}
			// From here on bwDisplayDialog_ProgressChanged stops creating dialogs, because the
			// dialog list is now null.
			m_bIsDisposed=true;
		}

		/// <summary>
		/// The setters only store the pointer; a form created earlier keeps the value it was given,
		/// so call them before execBackup or dispBackup.
		/// </summary>
		public void setLoginData(LoginData* p_cLoginData)
		{
			m_p_cLoginData=p_cLoginData;
		}

		public LoginData* getLoginData()
		{
		return m_p_cLoginData;
		}

		public void setBackupSettings(BackupSettings* p_cBackupSettings)
		{
			m_p_cBackupSettings=p_cBackupSettings;
		}

		public BackupSettings* getBackupSettings()
		{
		return m_p_cBackupSettings;
		}

		public void setWidgetSettings(WidgetSettings* p_cWidgetSettings)
		{
			m_p_cWidgetSettings=p_cWidgetSettings;
		}

		public WidgetSettings* getWidgetSettings()
		{
		return m_p_cWidgetSettings;
		}

		public void setNoticeSettings(NoticeSettings* p_cNoticeSettings)
		{
			m_p_cNoticeSettings=p_cNoticeSettings;
		}

		public NoticeSettings* getNoticeSettings()
		{
		return m_p_cNoticeSettings;
		}

		public void setConnectSettings(ConnectSettings* p_cConnectSettings)
		{
			m_p_cConnectSettings=p_cConnectSettings;
		}

		public ConnectSettings* getConnectSettings()
		{
			return m_p_cConnectSettings;
		}

		public void setClientData(ClientData* p_cClientData)
		{
			m_p_cClientData=p_cClientData;
		}

		public ClientData* getClientData()
		{
		return m_p_cClientData;
		}

		public void setForceLogout(byte* p_bForceLogout)
		{
			m_p_bForceLogout=p_bForceLogout;
		}

		public byte* getForceLogout()
		{
			return m_p_bForceLogout;
		}

		public void setBackupHistoryList(HistoryList* p_cBackupHistoryList)
		{
			m_p_cBackupHistoryList=p_cBackupHistoryList;
		}

		public HistoryList* getBackupHistoryList()
		{
		return m_p_cBackupHistoryList;
		}

		/// <summary>
		/// A form is created only when checkExecBackup returns '0' for the set id, meaning no form
		/// for it is executing or its mode is not '1', '2' or '3'; otherwise the call does nothing.
		/// A chExecution other than '1' or '2' leaves the form type '\0'.
		/// </summary>
		public void execBackup(HistoryData* p_cHistoryData, [MarshalAs(UnmanagedType.U2)] char chExecution, EventHandler completedHandler)
		{
		 VELRINIXBackupState2Form objForm;
		 int intIdx;
		 char chType;
			chType='\0';
			if ('0'==this.checkExecBackup(Module1.HistoryData_getBackupSetId(p_cHistoryData))) {
				if ('2'==chExecution) {
					chType='2';
				} else if ('1'==chExecution) {
					chType='1';
				}
				objForm=new VELRINIXBackupState2Form(p_cHistoryData, chType);
				// The form stays hidden while it runs; completedBackup is attached only here, so
				// only started backups can raise the error-skip dialog.
				objForm.Visible=false;
				objForm.BackupManagementCallback+=this.completedBackup;
				objForm.Disposed+=this.disposedBackup;
				objForm.VisibleChanged+=this.visibleChangedBackup;
				if (null!=completedHandler) {
					objForm.BackupCompleted+=completedHandler;
				}

				// A started form always gets location (0, 0); dispBackup sets a real location when
				// the form is shown.
				objForm.setLocation(new Point(0, 0));
				objForm.setLoginData(m_p_cLoginData);
				objForm.setBackupSettings(m_p_cBackupSettings);
				objForm.setWidgetSettings(m_p_cWidgetSettings);
				objForm.setNoticeSettings(m_p_cNoticeSettings);
				objForm.setConnectSettings(m_p_cConnectSettings);
				objForm.setClientData(m_p_cClientData);
				objForm.setForceLogout(m_p_bForceLogout);
				objForm.setBackupHistoryList(m_p_cBackupHistoryList);
				objForm.setNotifyIcon(notifyIcon);
				intIdx=m_p_cBackupState2FormList.Add(objForm);
				((VELRINIXBackupState2Form)m_p_cBackupState2FormList[intIdx]).exec();
			}
		}

		/// <summary>
		/// If checkDispBackup reports the set's form as visible, nothing is changed and that form
		/// is returned. Otherwise a form of type '4' is created, or the existing one is moved to
		/// pointLocation, and then shown with the given filter index.
		/// </summary>
		public VELRINIXBackupState2Form dispBackup(HistoryData* p_cHistoryData, int iFilteringStatusIndex, Point pointLocation, FormClosedEventHandler closedHandler, EventHandler visibleChangedHandler)
		{
		 VELRINIXBackupState2Form objForm;
		 int intIdx;
			intIdx=searchDispIdx(Module1.HistoryData_getBackupSetId(p_cHistoryData));
			if (false==(checkDispBackup(Module1.HistoryData_getBackupSetId(p_cHistoryData)))) {
				if (0>intIdx) {
					objForm=new VELRINIXBackupState2Form(p_cHistoryData, '4');
					objForm.Disposed+=this.disposedBackup;
					if (null!=closedHandler) {
						objForm.FormClosed+=closedHandler;
					}
					if (null!=visibleChangedHandler) {
						objForm.VisibleChanged+=visibleChangedHandler;
					}
					objForm.VisibleChanged+=this.visibleChangedBackup;
					objForm.setLocation(pointLocation);
					objForm.setLoginData(m_p_cLoginData);
					objForm.setBackupSettings(m_p_cBackupSettings);
					objForm.setWidgetSettings(m_p_cWidgetSettings);
					objForm.setNoticeSettings(m_p_cNoticeSettings);
					objForm.setConnectSettings(m_p_cConnectSettings);
					objForm.setClientData(m_p_cClientData);
					objForm.setForceLogout(m_p_bForceLogout);
					objForm.setBackupHistoryList(m_p_cBackupHistoryList);
					objForm.setNotifyIcon(notifyIcon);
					intIdx=m_p_cBackupState2FormList.Add(objForm);
				} else {
					// The handlers are added again on each call, so passing the same handler on
					// two calls makes it run twice.
					if (null!=closedHandler) {
						((VELRINIXBackupState2Form)m_p_cBackupState2FormList[intIdx]).FormClosed+=closedHandler;
					}
					if (null!=visibleChangedHandler) {
						((VELRINIXBackupState2Form)m_p_cBackupState2FormList[intIdx]).VisibleChanged+=visibleChangedHandler;
					}
					(((VELRINIXBackupState2Form)m_p_cBackupState2FormList[intIdx])).setLocation(pointLocation);
					((VELRINIXBackupState2Form)m_p_cBackupState2FormList[intIdx]).Location=pointLocation;
				}
				((VELRINIXBackupState2Form)m_p_cBackupState2FormList[intIdx]).setFilteringStatusIndex(iFilteringStatusIndex);
				
				((VELRINIXBackupState2Form)m_p_cBackupState2FormList[intIdx]).disp();
			}
			// In each path intIdx ends up non-negative: it is set by Add when no form was found,
			// and a visible form can only be reported for a found index.
			return (VELRINIXBackupState2Form)m_p_cBackupState2FormList[intIdx];
		}

		/// <summary>
		/// Only a form found by searchExecIdx is cancelled, with code '3'; an unknown id is
		/// ignored.
		/// </summary>
		public void cancelBackup(char* pa_chClientAutobackupId)
		{
		 int intIdx;
			intIdx=this.searchExecIdx(pa_chClientAutobackupId);
			if (0<=intIdx) {
				((VELRINIXBackupState2Form)m_p_cBackupState2FormList[intIdx]).cancel('3');
			}
		}

		/// <summary>
		/// Maps the found form's mode to '1', '2' or '3'; no form or any other mode gives '0',
		/// which execBackup reads as free to start.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U2)]
		public char checkExecBackup(char* pa_chClientAutobackupId)
		{
		 char chReturn;
		 int intIdx;
		 int intTemp;
			intTemp=searchExecIdx(pa_chClientAutobackupId);
			if (0>intTemp) {
				chReturn='0';
			} else {
				intIdx=((VELRINIXBackupState2Form)m_p_cBackupState2FormList[intTemp]).getMode();
				// getMode yields an int that is compared with the character codes, so mode 49
				// matches '1'.
				if ('1'==intIdx) {
					chReturn='1';
				} else if ('2'==intIdx) {
					chReturn='2';
				} else if ('3'==intIdx) {
					chReturn='3';
				} else {
					chReturn='0';
				}
			}
			return chReturn;
		}

		/// <summary>
		/// True only when a form exists for the id and is visible; a hidden or missing form gives
		/// false.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool checkDispBackup(char* pa_chClientAutobackupId)
		{
		bool check_dispbackup;
		 int intFlag;
		 int intTemp;
			intTemp=searchDispIdx(pa_chClientAutobackupId);
			if (0>intTemp) {
				check_dispbackup=false;
			} else {
				if (false==((VELRINIXBackupState2Form)m_p_cBackupState2FormList[intTemp]).Visible) {
					intFlag=0;
				} else {
					intFlag=1;
				}
				check_dispbackup=0 != intFlag? true : false;
			}
			return check_dispbackup;
		}

		/// <summary>
		/// Returns (0, 0) when no form exists for the id, the same value execBackup assigns to new
		/// forms.
		/// </summary>
		public Point getBackupLocation(char* pa_chClientAutobackupId)
		{
		 int intIdx;
			intIdx=searchDispIdx(pa_chClientAutobackupId);
			if (0>intIdx) {
				return new Point(0, 0);
			} else {
				return ((VELRINIXBackupState2Form)m_p_cBackupState2FormList[intIdx]).Location;
			}
		}

		public void setNotifyIcon(NotifyIcon notifyIcon)
		{
			this.notifyIcon=notifyIcon;
		}

		/// <summary>
		/// notifyIcon must be set through setNotifyIcon first; the icon is read from the embedded
		/// resource named "app.ico".
		/// </summary>
		public void changeIconNormal() {
			notifyIcon.Icon=new System.Drawing.Icon(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("app.ico"));
		}

		public void changeIconUpload()
		{
			notifyIcon.Icon=new System.Drawing.Icon(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("upload.ico"));
		}

		/// <summary>
		/// A null argument clears the stored id; otherwise a separate copy of the string is stored.
		/// </summary>
		public void setForceDisplayClientAutobackupId(string p_sForceDisplayClientAutobackupId)
		{
			if (null!=m_p_sForceDisplayClientAutobackupId) {
				m_p_sForceDisplayClientAutobackupId=null;
			}
			if (null!=p_sForceDisplayClientAutobackupId) {
				m_p_sForceDisplayClientAutobackupId=string.Copy(p_sForceDisplayClientAutobackupId);
			}
			return;
		}

		public string getForceDisplayClientAutobackupId()
		{
			return m_p_sForceDisplayClientAutobackupId;
		}

		/// <summary>
		/// Each dialog's FormClosed handler is detached before closing, so closing does not call
		/// back into closedErrorSkipDialogForm while this loop runs; the list is emptied once at
		/// the end.
		/// </summary>
		public void closeAllErrorSkipDialogs()
		{

		ArrayList arrayReference;
			arrayReference=m_p_cErrorSkipDialogList;
			if (null!=arrayReference) {
			 int intIdx;
			VELRINIXErrorSkipDialogForm objForm;
				for (intIdx=arrayReference.Count - 1; intIdx >= 0; intIdx--) {
					objForm=(VELRINIXErrorSkipDialogForm)m_p_cErrorSkipDialogList[intIdx];
					if (null!=objForm) {
						objForm.FormClosed-=this.closedErrorSkipDialogForm;
						objForm.closeSelf();
						objForm.Dispose();
					}
				}
				m_p_cErrorSkipDialogList.Clear();
			}
			return;
		}

		/// <summary>
		/// Both branches are empty, so a visibility change has no effect through this handler.
		/// </summary>
		private void visibleChangedBackup(Object sender, EventArgs e)
		{
		 VELRINIXBackupState2Form objForm;
			objForm=(VELRINIXBackupState2Form)sender;
			if (false==objForm.Visible) {
			
			} else {
				
			}
			return;
		}

		/// <summary>
		/// Raised through BackupManagementCallback by forms started with execBackup; a dialog is
		/// shown only when the form's error-skip flag is set, with code 1114 and the set id as
		/// parameter.
		/// </summary>
		private void completedBackup(object sender, EventArgs e)
		{
			VELRINIXBackupState2Form objForm;
			objForm=(VELRINIXBackupState2Form)sender;
			if (objForm.getErrorSkipFlg()) {
				asyncDisplayDialog(1114, new string(Module1.HistoryData_getBackupSetId(objForm.getHistoryData())));
			}
		}

		/// <summary>
		/// The code and id travel as a two-item object array: index 0 is the int code, index 1 the
		/// id string.
		/// </summary>
		private void asyncDisplayDialog(int iErrorCode, string p_sClientAutobackupId)
		{
		BackgroundWorker objWorker;
			Object[] objArgs= {iErrorCode, p_sClientAutobackupId};
			objWorker=new BackgroundWorker();
			objWorker.WorkerReportsProgress=true;
			objWorker.WorkerSupportsCancellation=true;
			objWorker.DoWork+=this.bwDisplayDialog_DoWork;
			objWorker.ProgressChanged+=this.bwDisplayDialog_ProgressChanged;
			objWorker.RunWorkerCompleted+=this.bwDisplayDialog_RunWorkerCompleted;
			objWorker.RunWorkerAsync(objArgs);
			return;
		}

		/// <summary>
		/// DoWork does no work beyond reporting progress once with the same array, so the dialog is
		/// built in the ProgressChanged handler, which a BackgroundWorker raises through the
		/// synchronization context that was current when RunWorkerAsync was called.
		/// </summary>
		private void bwDisplayDialog_DoWork(object sender, DoWorkEventArgs e)
		{
			BackgroundWorker worker;
			Object[] args;
			worker=(BackgroundWorker)sender;
			args=(Object[])e.Argument;
			worker.ReportProgress(0, args);
			return;
		}

		private void bwDisplayDialog_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// The worker can report after Dispose has run; the flag stops a dialog from being
			// added to the released list.
			if (false==m_bIsDisposed) {
			VELRINIXErrorSkipDialogForm objForm;
			Object[] a_objParameters;
				a_objParameters=(Object[])e.UserState;
				objForm=new VELRINIXErrorSkipDialogForm();
				objForm.FormClosed+=closedErrorSkipDialogForm;
				objForm.setType(1);
				objForm.setButtonType(2);
				// The message text is looked up from the error code; the id is passed separately
				// as the first parameter.
				objForm.setMessage(new string(Module1.getErrorMessage((int)a_objParameters[0])));
				objForm.setParam1((string)a_objParameters[1]);
				objForm.setMessageAutoSize(true);
				objForm.showSelf();
				// The dialog is tracked so closeAllErrorSkipDialogs and releaseResources can close
				// or dispose it later.
				m_p_cErrorSkipDialogList.Add(objForm);
			}
			return;
		}

		private void bwDisplayDialog_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			return;
		}

		/// <summary>
		/// With the attribute applied, a process-corrupting exception raised inside this method can
		/// be caught by handlers in it.
		/// </summary>
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing) {
				try {
					// releaseResources runs before the base dispose, and the finally block still
					// disposes the base if it throws.
					releaseResources();
				} finally {
					base.Dispose(true);
				}
			} else {
				base.Dispose(false);
			}
		}
	}
}
