/*
 * Keeps the restore windows (VELRINIXRestoreState2Form) of an ApplicationContext and hands each
 * one the native settings, login, client and history pointers set on this object. execRestore
 * starts a restore window only when checkExecRestore finds no running or cancelling restore for
 * the id. dispRestore shows a new or hidden window for an id. Both store their windows in one list
 * that searchExecIdx and searchDispIdx return indexes into. When a restore finishes with skipped
 * errors, a BackgroundWorker posts back through ProgressChanged to open an error-skip dialog, kept
 * in a second list. Disposing disposes both lists' forms and sets a flag that stops later dialogs.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;

namespace VELRINIX
{
	public partial class VELRINIXRestoreManagement : ApplicationContext
	{
	#region Private Member Valiables

		// Login変数
		unsafe private LoginData*			m_p_cLoginData;
		/// <summary>
		/// These pointers are set by the setters below and copied into each restore window at
		/// creation. This class does not free them, and clean_objects only sets them to null.
		/// </summary>
		unsafe private BackupSettings*		m_p_cBackupSettings;
		unsafe private WidgetSettings*		m_p_cWidgetSettings;
		unsafe private NoticeSettings*      m_p_cNoticeSettings;
		unsafe private ConnectSettings*		m_p_cConnectSettings;
		unsafe private ClientData*			m_p_cClientData;
		unsafe private byte*				m_p_bForceLogout;
		unsafe private HistoryList*			m_p_cRestoreHistoryList;

		// Windows 変数
		private System.Drawing.Point		m_pointLocation;

		// Table変数
		private ArrayList					m_p_cRestoreState2FormList;
		/// <summary>
		/// The list above holds every window created by execRestore or dispRestore, looked up by id
		/// through the search helpers. This one holds error-skip dialogs opened by
		/// bwDisplayDialog_ProgressChanged.
		/// </summary>
		private ArrayList					m_p_cErrorSkipDialogList;

		// Table
		NotifyIcon							notifyIcon;

		// クライアント復元ID（強制表示関連）
		private string						m_p_sForceDisplayClientRestoreId;

		// Disposeフラグ用
		private bool                        m_bIsDisposed;

	#endregion

	#region Public Method

		// コンストラクタ
		public unsafe VELRINIXRestoreManagement()
		{
			// If creating the lists throws, the finally block calls base.Dispose(true) before the
			// exception propagates.
			bool bIsSuccess = false;

			try
			{
				// Location
				System.Drawing.Point pt = new System.Drawing.Point(0, 0);
				this.m_pointLocation = pt;

				// Client
				this.m_p_cBackupSettings			= null;
				this.m_p_cWidgetSettings			= null;
				this.m_p_cNoticeSettings            = null;
				this.m_p_cConnectSettings			= null;
				this.m_p_cClientData				= null;
				this.m_p_bForceLogout				= null;
				this.m_p_cRestoreHistoryList		= null;

				// Login情報
				this.m_p_cLoginData					= null;

				// table
				this.m_p_cRestoreState2FormList		= null;
				this.m_p_cErrorSkipDialogList       = null;

				// クライアント復元ID（強制表示関連）
				this.m_p_sForceDisplayClientRestoreId       = null;

				// Dispose
				this.m_bIsDisposed = false;

				// オブジェクトの作成
				{
					// クラス配列
					this.m_p_cRestoreState2FormList	= new System.Collections.ArrayList();
					// Both lists exist from construction on, so execRestore, dispRestore and the
					// dialog code can Add without a null check until clean_objects sets them to
					// null.
					this.m_p_cErrorSkipDialogList   = new System.Collections.ArrayList();
				}
				bIsSuccess = true;
			}
			finally
			{
				// エラーのときはクラスを開放する
				if (!bIsSuccess) {
					base.Dispose(true);
				}
			}
		}

		// 後始末(参照のnull設定)
		unsafe private void clean_objects()
		{
			// Client
			this.m_p_cBackupSettings			= null;
			this.m_p_cWidgetSettings			= null;
			this.m_p_cNoticeSettings            = null;
			this.m_p_cConnectSettings			= null;
			this.m_p_cClientData				= null;
			this.m_p_bForceLogout				= null;
			this.m_p_cRestoreHistoryList		= null;

			// Login情報
			this.m_p_cLoginData					= null;

			// クラス配列
			if (null != this.m_p_cRestoreState2FormList) {
				// Every restore window is disposed, last index first, before the list reference is
				// dropped.
				for (int i = (this.m_p_cRestoreState2FormList.Count - 1); 0 <= i; --i) {
					VELRINIXRestoreState2Form cForm = (VELRINIXRestoreState2Form)this.m_p_cRestoreState2FormList[i];
					if (null != cForm) {
						cForm.Dispose();
					}
				}
			}
			if (null != this.m_p_cRestoreState2FormList) {
				if (null != (this.m_p_cRestoreState2FormList as IDisposable)) {
					(this.m_p_cRestoreState2FormList as IDisposable).Dispose();
				}
				this.m_p_cRestoreState2FormList = null;
			}

			// クラス配列
			if (null != this.m_p_cErrorSkipDialogList) {
				// The error-skip dialogs are disposed the same way, and then m_bIsDisposed is
				// raised so that a pending ProgressChanged no longer opens a dialog.
				for (int i = (this.m_p_cErrorSkipDialogList.Count - 1); 0 <= i; --i) {
					VELRINIXErrorSkipDialogForm cForm = (VELRINIXErrorSkipDialogForm)this.m_p_cErrorSkipDialogList[i];
					if (null != cForm) {
						cForm.Dispose();
					}
				}
			}
			if (null != this.m_p_cErrorSkipDialogList) {
				if (null != (this.m_p_cErrorSkipDialogList as IDisposable)) {
					(this.m_p_cErrorSkipDialogList as IDisposable).Dispose();
				}
				this.m_p_cErrorSkipDialogList = null;
			}

			// クライアント復元ID（強制表示関連）
			if (null != m_p_sForceDisplayClientRestoreId) {
				this.m_p_sForceDisplayClientRestoreId = null;
			}

			// Disposeフラグを立てる
			this.m_bIsDisposed = true;
		}

		/// <summary>
		/// The pointed-to data is not copied, so it has to stay valid for as long as this object
		/// and its restore windows may read it. The same holds for every pointer setter below.
		/// </summary>
		unsafe public void setLoginData(LoginData* p_cLoginData)
		{
			// ログイン情報全体
			this.m_p_cLoginData = p_cLoginData;
		}
		unsafe public LoginData* getLoginData()
		{
			// ログイン情報全体
			return this.m_p_cLoginData;
		}

		unsafe public void setBackupSettings(BackupSettings* p_cBackupSettings)
		{
			// 設定データ
			this.m_p_cBackupSettings	= p_cBackupSettings;
		}
		unsafe public BackupSettings* getBackupSettings()
		{
			// 設定データ
			return this.m_p_cBackupSettings;
		}

		unsafe public void setWidgetSettings(WidgetSettings* p_cWidgetSettings)
		{
			// 設定データ
			this.m_p_cWidgetSettings	= p_cWidgetSettings;
		}
		unsafe public WidgetSettings* getWidgetSettings()
		{
			// 設定データ
			return this.m_p_cWidgetSettings;
		}

		unsafe public void setNoticeSettings(NoticeSettings* p_cNoticeSettings)
		{
			// 設定データ
			this.m_p_cNoticeSettings	= p_cNoticeSettings;
		}
		unsafe public NoticeSettings* getNoticeSettings()
		{
			// 設定データ
			return this.m_p_cNoticeSettings;
		}

		unsafe public void setConnectSettings(ConnectSettings* p_cConnectSettings)
		{
			// 設定データ
			this.m_p_cConnectSettings = p_cConnectSettings;
		}
		unsafe public ConnectSettings* getConnectSettings()
		{
			// 設定データ
			return this.m_p_cConnectSettings;
		}

		unsafe public void setClientData(ClientData* p_cClientData)
		{
			// クライアントデータ
			this.m_p_cClientData = p_cClientData;
		}
		unsafe public ClientData* getClientData()
		{
			// クライアントデータ
			return this.m_p_cClientData;
		}

		unsafe public void setForceLogout(byte* p_bForceLogout)
		{
			// ログアウト強制
			this.m_p_bForceLogout = p_bForceLogout;
		}
		unsafe public byte* getForceLogout()
		{
			// ログアウト強制
			return this.m_p_bForceLogout;
		}

		unsafe public void setRestoreHistoryList(HistoryList* p_cRestoreHistoryList)
		{
			// バックアップ履歴リスト
			this.m_p_cRestoreHistoryList = p_cRestoreHistoryList;
		}
		unsafe public HistoryList* getRestoreHistoryList()
		{
			// バックアップ履歴リスト
			return this.m_p_cRestoreHistoryList;
		}

		// 復元処理
		unsafe public int execRestore(HistoryData* p_cHistoryData					,  // 履歴情報
										[MarshalAs(UnmanagedType.U2)] char chExecution,
										EventHandler completedHandler                  // 復元完了ハンドラ
										)
		{
			int     iRet;
			Point   stLocation = new Point();

			// '0' means no restore in mode '2' or '3' exists for this id. For example, a restore
			// already running in mode '2' makes this call do nothing, and it still returns 0.
			if ('0' == this.checkExecRestore(p_cHistoryData->getClientRestoreId()))
			{
				// 新ウィンドウ
				VELRINIXRestoreState2Form cRestoreState2Form = new VELRINIXRestoreState2Form(p_cHistoryData, '2');

				{
					// 一瞬表示されないように非表示にしておく
					cRestoreState2Form.Visible = false;
				}

				// イベントハンドラを設定
				if (null != completedHandler)
				{
					// The caller's handler is optional. completedRestore is attached to every new
					// exec window so that a restore with skipped errors leads to the dialog.
					cRestoreState2Form.RestoreCompleted += completedHandler;
				}

				// イベントハンドラを設定
				cRestoreState2Form.RestoreManagementCallback += new EventHandler(completedRestore);
				cRestoreState2Form.Disposed += new EventHandler(disposedRestore);
				cRestoreState2Form.VisibleChanged += new EventHandler(visibleChangedRestore);

				// Exec windows are always placed at (0,0), unlike dispRestore, which uses the
				// caller's location.
				stLocation.X    = 0;
				stLocation.Y    = 0;

				cRestoreState2Form.setLocation(stLocation);

				// Each window gets the pointers this object holds at this moment; a later setter
				// call does not reach windows already created.
				cRestoreState2Form.setLoginData(this.m_p_cLoginData);
				cRestoreState2Form.setBackupSettings(this.m_p_cBackupSettings);
				cRestoreState2Form.setWidgetSettings(this.m_p_cWidgetSettings);
				cRestoreState2Form.setNoticeSettings(this.m_p_cNoticeSettings);
				cRestoreState2Form.setConnectSettings(this.m_p_cConnectSettings);
				cRestoreState2Form.setClientData(this.m_p_cClientData);
				cRestoreState2Form.setForceLogout(this.m_p_bForceLogout);
				cRestoreState2Form.setRestoreHistoryList(this.m_p_cRestoreHistoryList);

				// NotifyIcon
				cRestoreState2Form.setNotifyIcon(this.notifyIcon);

				// Table
				iRet = this.m_p_cRestoreState2FormList.Add(cRestoreState2Form);
				((VELRINIXRestoreState2Form)this.m_p_cRestoreState2FormList[iRet]).exec();
				}

			// Returns 0 whether or not a restore was started.
			return 0;
		}

		// 復元画面表示処理
		unsafe public VELRINIXRestoreState2Form dispRestore(
											HistoryData*			p_cHistoryData		,
											 Point					pointLocation		,
											FormClosedEventHandler	closedHandler		,
											EventHandler			visibleChangedHandler
										 )
		{
			VELRINIXRestoreState2Form	cRestoreState2Form;
			// checkDispRestore searches with the same id, so when it returns true this index is
			// non-negative and the return below reads an existing entry.
			int						iProgramIdx = this.searchDispIdx(p_cHistoryData->getClientRestoreId());

			// 有効なウィンドウが無い場合は追加生成
			if (!this.checkDispRestore(p_cHistoryData->getClientRestoreId()))
			{
				// 登録済みウィンドウがあるか確認する
				// A negative index means no window is registered for this id, so a display-only
				// window is created with mode '4'. Otherwise the existing, hidden window is
				// reused.
				if (0 > iProgramIdx)
				{
					// 新ウィンドウ
					cRestoreState2Form = new VELRINIXRestoreState2Form(p_cHistoryData, '4');

					// イベントハンドラを設定
					cRestoreState2Form.Disposed += new EventHandler(disposedRestore);
					// Caller handlers are optional, while disposedRestore and
					// visibleChangedRestore are attached to every new display window, which is
					// created in mode '4'.
					if (null != closedHandler)
					{
						cRestoreState2Form.FormClosed += closedHandler;
					}
					if (null != visibleChangedHandler)
					{
						cRestoreState2Form.VisibleChanged += visibleChangedHandler;
					}

					// 「VisibleChanged」は必ずつける
					cRestoreState2Form.VisibleChanged += new EventHandler(visibleChangedRestore);

					cRestoreState2Form.setLocation(pointLocation);

					// As in execRestore, the window gets the current native pointers and the
					// notify icon.
					cRestoreState2Form.setLoginData(this.m_p_cLoginData);
					cRestoreState2Form.setBackupSettings(this.m_p_cBackupSettings);
					cRestoreState2Form.setWidgetSettings(this.m_p_cWidgetSettings);
					cRestoreState2Form.setNoticeSettings(this.m_p_cNoticeSettings);
					cRestoreState2Form.setConnectSettings(this.m_p_cConnectSettings);
					cRestoreState2Form.setClientData(this.m_p_cClientData);
					cRestoreState2Form.setForceLogout(this.m_p_bForceLogout);
					cRestoreState2Form.setRestoreHistoryList(this.m_p_cRestoreHistoryList);

					// NotifyIcon
					cRestoreState2Form.setNotifyIcon(this.notifyIcon);

					// Table
					iProgramIdx = this.m_p_cRestoreState2FormList.Add(cRestoreState2Form);
				}
				else
				{
					// On the reuse path the given handlers are added to those the window already
					// has. The new location is applied both through setLocation and through the
					// Location property.
					if (null != closedHandler)
					{
						((VELRINIXRestoreState2Form)this.m_p_cRestoreState2FormList[iProgramIdx]).FormClosed += closedHandler;
					}
					if (null != visibleChangedHandler)
					{
						((VELRINIXRestoreState2Form)this.m_p_cRestoreState2FormList[iProgramIdx]).VisibleChanged += visibleChangedHandler;
					}

					((VELRINIXRestoreState2Form)this.m_p_cRestoreState2FormList[iProgramIdx]).setLocation(pointLocation);
					((VELRINIXRestoreState2Form)this.m_p_cRestoreState2FormList[iProgramIdx]).Location = pointLocation;
				}

				// Window 表示
				((VELRINIXRestoreState2Form)this.m_p_cRestoreState2FormList[iProgramIdx]).disp();
			}

			// Formを返却する
			return (VELRINIXRestoreState2Form)this.m_p_cRestoreState2FormList[iProgramIdx];
		}

		// 復元キャンセル処理
		unsafe public void cancelRestore(char* pa_chClientRestoreId)
		{
			int		iProgramIdx;

			// Only a window found by searchExecIdx gets the cancel, and an unknown id is ignored.
			// '3' is the same character checkExecRestore reports for a restore that is cancelling
			// or about to end.
			iProgramIdx = this.searchExecIdx(pa_chClientRestoreId);
			if (0 <= iProgramIdx)
			{
				// 画面にキャンセルの指示を送る
				((VELRINIXRestoreState2Form)this.m_p_cRestoreState2FormList[iProgramIdx]).cancel('3');
			}

			return;
		}

		// 復元状態確認
		[return:MarshalAs(UnmanagedType.U2)]
		unsafe public char checkExecRestore(char* pa_chClientRestoreId)
		{
			int						iProgramIdx;
			char					chRetMode, chRet;

			iProgramIdx = this.searchExecIdx(pa_chClientRestoreId      );

			// Mapping: not found gives '0', mode '2' gives '2', mode '3' gives '3', and any other
			// mode gives '0'. In that last case execRestore creates another window for the same
			// id.
			if(   0 > iProgramIdx)	// 検索に失敗したら未処理
			{
				chRet           = '0';
			}
			else if('2' == (chRetMode = ((VELRINIXRestoreState2Form)this.m_p_cRestoreState2FormList[iProgramIdx]).getMode()))
			{
				chRet           = '2';	// 復元実施中
			}
			else if('3' == chRetMode    )
			{
				chRet           = '3';	// 復元中キャンセル・終了直前
			}
			else
			{
				chRet           = '0';	// 未処理
			}

			return chRet;
		}

		// 復元ダイアログ表示状態確認
		[return: MarshalAs(UnmanagedType.U1)]
		unsafe public bool checkDispRestore(
												char*		pa_chRestoreId			//復元ID
												)
		{
			int			iProgramIdx;
			bool		bRet;

			iProgramIdx = this.searchDispIdx(pa_chRestoreId     );

			// True only when a window is registered for the id and is currently Visible. A hidden
			// window counts as not displayed, so dispRestore shows it again.
			if(	0 > iProgramIdx )	// 検索に失敗したら表示未実施
			{
				bRet	= false;
			}
			else if(((VELRINIXRestoreState2Form)this.m_p_cRestoreState2FormList[iProgramIdx]).Visible )
			{
				bRet	= true;
			}
			else					// 非表示のとき
			{
				bRet	= false;
			}

			return bRet;
		}

		// 復元画面のLocationを返す
		unsafe public Point getRestoreLocation(char* pa_chRestoreId)
		{
			int			iProgramIdx;

			iProgramIdx = this.searchDispIdx(pa_chRestoreId);

			// An unknown id yields (0,0), which looks the same as a window actually at the origin.
			if (0 > iProgramIdx)	// 検索に失敗したらLocation取得せず
			{
				Point pointLocation = new Point(0, 0);
				return pointLocation;
			}

			return ((VELRINIXRestoreState2Form)this.m_p_cRestoreState2FormList[iProgramIdx]).Location;
		}

		// NotifyIconのセット
		public void setNotifyIcon(NotifyIcon notifyIcon)
		{
			// Must be set before changeIconNormal or changeIconUpload is called, since both
			// dereference it. It must also be set before windows are created, because each new
			// window receives this reference.
			this.notifyIcon = notifyIcon;
		}

		// NotifyIconを元に戻す
		public void changeIconNormal()
		{
			// Builds a new Icon from the embedded resource stream named "app.ico" on every call;
			// changeIconUpload does the same with "upload.ico".
			notifyIcon.Icon = new Icon(Assembly.GetExecutingAssembly().GetManifestResourceStream("app.ico"));
		}

		// NotifyIconを処理中に切り替える
		public void changeIconUpload()
		{
			notifyIcon.Icon = new Icon(Assembly.GetExecutingAssembly().GetManifestResourceStream("upload.ico"));
		}

		/**
		 * クライアント復元ID（強制表示関連）
		 * データが無い場合はnullで設定する
		 * @param p_sForceDisplayClientRestoreId クライアント復元ID
		 */
		public void setForceDisplayClientRestoreId(string p_sForceDisplayClientRestoreId)
		{
			// Clearing first lets a null argument reset the id. string.Copy then stores a separate
			// instance of a non-null value.
			if (null != this.m_p_sForceDisplayClientRestoreId) {
				this.m_p_sForceDisplayClientRestoreId = null;
			}
			if (null != p_sForceDisplayClientRestoreId) {
				this.m_p_sForceDisplayClientRestoreId = string.Copy(p_sForceDisplayClientRestoreId);
			}
		}

		/**
		 * クライアント復元ID（強制表示関連）
		 * データが無い場合はnullで返却する
		 * @return m_p_sForceDisplayClientRestoreId クライアント復元ID
		 */
		public string getForceDisplayClientRestoreId()
		{
			return this.m_p_sForceDisplayClientRestoreId;
		}

		/**
		 * エラースキップダイアログを閉じる
		 */
		public void closeAllErrorSkipDialogs()
		{
			if (null != this.m_p_cErrorSkipDialogList) {
				for (int i = (this.m_p_cErrorSkipDialogList.Count - 1); 0 <= i; --i) {
					VELRINIXErrorSkipDialogForm cForm = (VELRINIXErrorSkipDialogForm)this.m_p_cErrorSkipDialogList[i];
					if (null != cForm) {
						// The FormClosed handler is removed before closeSelf so that
						// closedErrorSkipDialogForm does not act on dialogs this loop is
						// disposing. The list is cleared once at the end.
						cForm.FormClosed -= new FormClosedEventHandler(closedErrorSkipDialogForm);
						cForm.closeSelf();
						cForm.Dispose();
					}
				}
				this.m_p_cErrorSkipDialogList.Clear();
			}
		}
		
		// ## 画面演出系 ##

		// 復元画面 表示切替
		private void visibleChangedRestore(object sender, EventArgs e)
		{
			if (((VELRINIXRestoreState2Form)sender).Visible)
			{
			}
		}

		// ## イベントハンドラ系 ##
		
		// 復元完了（エラースキップ時はダイアログ表示）
		unsafe private void completedRestore(object sender, EventArgs e)
		{
			VELRINIXRestoreState2Form cRestoreState2Form = (VELRINIXRestoreState2Form)sender;


			// A dialog is requested only when the finished window reports skipped errors. The id
			// is copied into a managed string here, so the asynchronous step never reads the
			// native history data.
			if (cRestoreState2Form.getErrorSkipFlg() == true) {
				HistoryData*	p_cHistoryData
					= cRestoreState2Form.getHistoryData();
				this.asyncDisplayDialog(1115,	//エラーコード：エラースキップ復元
					new string(p_cHistoryData->getClientRestoreId()));
			}
		}

		// ダイアログ表示
		private void asyncDisplayDialog(int iErrorCode, string p_sClientRestoreId)
		{
			object[] progressParams = new object[] { iErrorCode, p_sClientRestoreId };
			// DoWork immediately reports progress carrying the code and id, so the dialog is built
			// in ProgressChanged. BackgroundWorker raises that event through the synchronization
			// context captured at RunWorkerAsync, normally the UI thread when called from a form
			// event.
			BackgroundWorker bw = new BackgroundWorker();
			bw.WorkerReportsProgress = true;
			bw.WorkerSupportsCancellation = true;
			bw.DoWork += new DoWorkEventHandler(bwDisplayDialog_DoWork);
			bw.ProgressChanged += new ProgressChangedEventHandler(bwDisplayDialog_ProgressChanged);
			bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwDisplayDialog_RunWorkerCompleted);
			bw.RunWorkerAsync(progressParams);
		}

		// DoWorkイベント
		private void bwDisplayDialog_DoWork(object sender, DoWorkEventArgs e)
		{
			BackgroundWorker worker = (BackgroundWorker)sender;
			object[] progressParams = (object[])e.Argument;

			// Percentage 0 is only a carrier; the parameters travel as UserState.
			worker.ReportProgress(0, progressParams);
		}

		// ProgressChangedイベント
		unsafe private void bwDisplayDialog_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// スレッド実行前にこのインスタンスが破棄された場合は処理中断
			if (this.m_bIsDisposed)
			{
				return;
			}

			// Element 0 is the error code and element 1 the client restore id, in the order packed
			// by asyncDisplayDialog.
			object[]						progressParams		= (object[])e.UserState;

			VELRINIXErrorSkipDialogForm cErrorSkipDialogForm = new VELRINIXErrorSkipDialogForm();

			cErrorSkipDialogForm.FormClosed += new FormClosedEventHandler(closedErrorSkipDialogForm);
			cErrorSkipDialogForm.setType(1);
			// The message text comes from Module1.getErrorMessage for the code, and the restore id
			// is passed as the dialog's first parameter.
			cErrorSkipDialogForm.setMessage(new string(Module1.getErrorMessage((int)progressParams[0])));
			cErrorSkipDialogForm.setParam1((string)progressParams[1]);
			cErrorSkipDialogForm.setMessageAutoSize(true);
			cErrorSkipDialogForm.showSelf();

			// Tracking the dialog lets closeAllErrorSkipDialogs and disposal close it later.
			this.m_p_cErrorSkipDialogList.Add(cErrorSkipDialogForm);
		}

		// バックグラウンド処理完了
		private void bwDisplayDialog_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
		}
	#endregion

	#region Protected Method

		// 壊れた状態のExceptionは回収させる
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			// clean_objects disposes every restore window and error-skip dialog and raises
			// m_bIsDisposed. The finally block makes base.Dispose(true) run even if one of those
			// Dispose calls throws.
			if (A_0)
			{
				try
				{
					// Managed
					// Manage Begin
					{
						this.clean_objects();
					}
					// Manage End
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				// Unmanaged
				// Unmanage Begin
				{
				}
				// Unmanage End

				base.Dispose(false);
			}
		}
	#endregion
	}
}
