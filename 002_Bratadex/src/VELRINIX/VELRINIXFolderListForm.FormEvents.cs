/*
 * Handles the folder-list window's events: lifecycle events (activate, closing, closed, shown,
 * resize), toolbar and menu clicks, paging, column sorting and sizing, and owner-drawing of
 * thumbnail items. Many handlers change the shared paging and sort state (m_lCurrentPage, m_sSort,
 * m_sOrder, m_iFileListApiMode). They then call asyncFileList, reloadFileList, openFormA or
 * openFormB, each of which returns an error code. Every nonzero code goes through the same block:
 * it is shown unless it is 9006 while m_p_bForceLogout[0] is 1, and codes 9006, 1132 and 1133 then
 * call closeSelf(true, 5). Closing is refused while a login ID is still held; after close, the
 * timers stop, busy background workers are asked to cancel, and the sync-info callback is
 * unregistered.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Collections;
using System.Reflection;
using Bratadex;
using Bratadex.VELRINIX;
using Bratadex.Http.VELRINIX;
using VELRINIX;
using DalbeNo;

namespace VELRINIX
{
	public partial class VELRINIXFolderListForm : VELRINIXFolderListInvoke, IAsyncExecState
	{
		
		/// <summary>
		/// Runs activateScreen every time the window becomes active, not only the first time.
		/// </summary>
		public void VELRINIXFolderListForm_Activated(Object sender, EventArgs e)
		{
			activateScreen();
		}
		
		public void VELRINIXFolderListForm_FormClosing(Object sender, FormClosingEventArgs e)
		{
			unsafe {
				string sTemp;
				// The login ID is read twice: once to check that the native pointer is non-null,
				// and once more to copy it into a managed string for the length test.
				if(null != m_p_cLoginData && null != global::Module1.getLoginId_LoginData(m_p_cLoginData)) {
					sTemp = new string(global::Module1.getLoginId_LoginData(m_p_cLoginData));
					//正常にリリースされていれば、ログインIDは空のはず。
					//空でなければログアウトAPIが失敗したので、クローズイベントをキャンセルし、最小化する。
					//（「キャンセル」はWidowsイベント由来の場合には無効にする。）
					if(0 < sTemp.Length && e.CloseReason != CloseReason.WindowsShutDown) {
						// Example: a login ID of length 5 with CloseReason.UserClosing cancels the
						// close and minimizes the window. The same ID with WindowsShutDown lets
						// the close go ahead. An empty ID never blocks closing.
						e.Cancel = true;
						WindowState = FormWindowState.Minimized;
					}
				}
			}
		}
		
		/// <summary>
		/// CancelAsync only sets CancellationPending on each BackgroundWorker. Nothing here waits
		/// for a worker to stop, so workers may still be finishing after this handler returns.
		/// </summary>
		public void VELRINIXFolderListForm_FormClosed(Object sender, FormClosedEventArgs e)
		{
			
			//0-5.タイマー停止
			if(null != tmrMessage && true == tmrMessage.Enabled) {
				tmrMessage.Enabled = false;
			}
			if(null != tmrBrowserMonitoring && true == tmrBrowserMonitoring.Enabled) {
				tmrBrowserMonitoring.Enabled = false;
			}
			
			//0-6.スレッドキャンセル
			if(null != bwLogout && true == bwLogout.IsBusy) {
				bwLogout.CancelAsync();
			}
			if(null != bwGetManualSecuritySpace && true == bwGetManualSecuritySpace.IsBusy) {
				bwGetManualSecuritySpace.CancelAsync();
			}
			if(null != bwGetAutoSecuritySpace && true == bwGetAutoSecuritySpace.IsBusy) {
				bwGetAutoSecuritySpace.CancelAsync();
			}
			if(null != bwFileList && true == bwFileList.IsBusy) {
				bwFileList.CancelAsync();
				// For the file-list, upload and download workers, the form also sets its own
				// pending flag next to CancelAsync, and only when that worker is busy.
				m_bSearchSyncOwnerMemberFolderCancellationPending = true;
			}
			if(null != bwUpload && true == bwUpload.IsBusy) {
				bwUpload.CancelAsync();
				m_bUploadCancellationPending = true;
			}
			if(null != bwCopy && true == bwCopy.IsBusy) {
				bwCopy.CancelAsync();
			}
			if(null != bwMove && true == bwMove.IsBusy) {
				bwMove.CancelAsync();
			}
			if(null != bwRename && true == bwRename.IsBusy) {
				bwRename.CancelAsync();
			}
			if(null != bwTagSettings && true == bwTagSettings.IsBusy) {
				bwTagSettings.CancelAsync();
			}
			if(null != bwDelete && true == bwDelete.IsBusy) {
				bwDelete.CancelAsync();
			}
			if(null != bwDownload && true == bwDownload.IsBusy) {
				bwDownload.CancelAsync();
				m_bDownloadCancellationPending = true;
			}
			if(null != bwCreateFolder && true == bwCreateFolder.IsBusy) {
				bwCreateFolder.CancelAsync();
			}
			if(null != bwRestorePoint && true == bwRestorePoint.IsBusy) {
				bwRestorePoint.CancelAsync();
			}
			if(null != bwSize && true == bwSize.IsBusy) {
				bwSize.CancelAsync();
			}
			if(null != bwTag && true == bwTag.IsBusy) {
				bwTag.CancelAsync();
			}
			if(null != bwFileListThumb && true == bwFileListThumb.IsBusy) {
				bwFileListThumb.CancelAsync();
			}
			// The thumbnail and error-display flags are set unconditionally. The flags above are
			// set only when their worker is running.
			m_bThumbCancellationPending = true;
			m_bDispErrorCancellationPending = true;
			if(null != bwOfficeFileEdit && true == bwOfficeFileEdit.IsBusy) {
				bwOfficeFileEdit.CancelAsync();
			}
			// Set whether or not bwOfficeFileEdit was busy.
			m_bEndOfficeFileCancellationPending = true;
			
			//0-9.フォルダ・ファイル更新情報管理クラスへのコールバック解除
			SyncFolderNoticeInfo.OnUpdate cb = new SyncFolderNoticeInfo.OnUpdate(OnSyncFolderInfoUpdate);
			// A new delegate over the same instance method is built here. In .NET, delegates with
			// the same target and method compare equal, so an equality-based removal can match the
			// earlier registration.
			SyncFolderNoticeInfo.getInst().UnRegister(cb);
		}
		
		public void VELRINIXFolderListForm_Shown(Object sender, EventArgs e)
		{
			// Focus starts on the security-space tree when the window first appears.
			trvSecuritySpace.Focus();
			//スリープの抑止。
			CBratadexPcSleep cBratadexPcSleep = m_BratadexPcSleep;
			// The field is copied to a local first, so the null check and the call use the same
			// reference.
			if(null != cBratadexPcSleep) {
				cBratadexPcSleep.NotifyToBeSuspended();
			}
		}
		
		/// <summary>
		/// No-op; window size is saved in the Resize handler instead.
		/// </summary>
		public void VELRINIXFolderListForm_ResizeBegin(Object sender, EventArgs e)
		{
		}
		
		public void VELRINIXFolderListForm_ResizeEnd(Object sender, EventArgs e)
		{
		}
		
		public void VELRINIXFolderListForm_Resize(Object sender, EventArgs e)
		{
			unsafe {
				int iErrorCode;
				// Resize fires repeatedly during a drag, and each event writes the width and
				// height and saves the settings. Nothing is written until m_bWindowLoaded is true,
				// so size changes made before that flag is set are not stored.
				if(true == m_bWindowLoaded) {
					global::Module1.setWidth_WindowSettings(m_p_cWindowSettings, this.Width);
					global::Module1.setHeight_WindowSettings(m_p_cWindowSettings, this.Height);
					iErrorCode = global::Module1.saveWindowSettings(m_p_cWindowSettings);
					if(0 != iErrorCode) {
						// Display rule example: 9006 with the force-logout flag at 0 is shown and
						// still closes the window. 9006 with the flag at 1 closes silently. 1132
						// is shown and closes. Any other nonzero code is shown and the window
						// stays open.
						if(9006 != iErrorCode || 1 != m_p_bForceLogout[0]) {
							VELRINIXCommon.displayError(iErrorCode);
						}
						if(9006 == iErrorCode) {
							closeSelf(true, 5);
						} else if(1132 == iErrorCode) {
							closeSelf(true, 5);
						} else if(1133 == iErrorCode) {
							closeSelf(true, 5);
						}
					}
				}
			}
		}
		
		public void btnReload_Click(Object sender, EventArgs e)
		{
			unsafe {
				int iErrorCode;
				// The list view is prepared before reloadFileList runs; the reload's error code
				// then goes through the shared close block.
				lvFileList.PrepareToReload();;
				iErrorCode = reloadFileList();
				if(0 != iErrorCode) {
					if(9006 != iErrorCode || 1 != m_p_bForceLogout[0]) {
						VELRINIXCommon.displayError(iErrorCode);
					}
					if(9006 == iErrorCode) {
						closeSelf(true, 5);
					} else if(1132 == iErrorCode) {
						closeSelf(true, 5);
					} else if(1133 == iErrorCode) {
						closeSelf(true, 5);
					}
				}
			}
		}
		
		public void btnSearch_Click(Object sender, EventArgs e)
		{
			unsafe {
				int iErrorCode;
				// A search runs only when the text is non-empty, is not made entirely of
				// half-width spaces, and is not the hint text itself. For example, "   " or the
				// untouched hint does nothing.
				if(false == Regex.IsMatch(txtSearch.Text, "^[ ]+$") && 0 < txtSearch.Text.Length && 0 != String.Compare("ファイル名またはフォルダ名で検索", txtSearch.Text)) {
					
					//検索開始時に、実行時のメモリだけ開放すると、いつまでもフォルダメモリを空けてしまうので、毎回は実行しない。
					if('d' == global::Module1.getKind_FileData(m_p_cFileListFileData)) {
						{ IDisposable _h = m_p_cSyncOwnerMemberFolderIdList as IDisposable; if(null != _h) { _h.Dispose(); } }  //同一所有者内共同利用フォルダのみのリスト
						// Only for a folder of kind 'd' are the three owner-member lists disposed
						// (when they implement IDisposable) and set to null, so they are empty
						// when asyncFileList runs.
						m_p_cSyncOwnerMemberFolderIdList = null;
						{ IDisposable _h = m_p_cSyncOwnerMemberFolderSearchIdxList as IDisposable; if(null != _h) { _h.Dispose(); } }  //表示用の同一所有者内共同利用フォルダのみのリスト
						m_p_cSyncOwnerMemberFolderSearchIdxList = null;
						{ IDisposable _h = m_p_cSyncOwnerMemberFolderSearchOffsetList as IDisposable; if(null != _h) { _h.Dispose(); } }  //同一所有者内共同利用フォルダのみの表示用のページオフセットリスト
						m_p_cSyncOwnerMemberFolderSearchOffsetList =  null;
					}
					
					//表示範囲取得(検索状態)
					m_iFileListApiMode = 2;
					m_lCurrentPage = 1;
					
					// Mode 2 and page 1 are set before the call, so every search starts on its
					// first page. btnPagingNext checks mode 2 to decide how far paging may go.
					iErrorCode = asyncFileList(m_p_cFileListFileData, false);
					
					if(0 != iErrorCode) {
						if(9006 != iErrorCode || 1 != m_p_bForceLogout[0]) {
							VELRINIXCommon.displayError(iErrorCode);
						}
						if(9006 == iErrorCode) {
							closeSelf(true, 5);
						} else if(1132 == iErrorCode) {
							closeSelf(true, 5);
						} else if(1133 == iErrorCode) {
							closeSelf(true, 5);
						}
					}
				}
			}
		}
		
		public void btnDispIcon_Click(Object sender, EventArgs e)
		{
			unsafe {
				int iErrorCode;
				// Nothing happens if the list is already in LargeIcon view. Otherwise the sort
				// resets to name ascending on page 1, and the third argument 2 is passed;
				// btnDispList passes 1 for Details.
				if(View.LargeIcon != lvFileList.View) {
					//ファイルリストの並びが変わるので、検索結果の中で特定のページにはいかないようにする。
					m_sSort = "name";
					m_sOrder = "asc";
					m_lCurrentPage = 1;
					
					//ファイルリスト取得
					iErrorCode = asyncFileList(m_p_cFileListFileData, false, 2);
					if(0 != iErrorCode) {
						if(9006 != iErrorCode || 1 != m_p_bForceLogout[0]) {
							VELRINIXCommon.displayError(iErrorCode);
						}
						if(9006 == iErrorCode) {
							closeSelf(true, 5);
						} else if(1132 == iErrorCode) {
							closeSelf(true, 5);
						} else if(1133 == iErrorCode) {
							closeSelf(true, 5);
						}
					}
				}
			}
		}
		
		public void btnDispList_Click(Object sender, EventArgs e)
		{
			unsafe {
				int iErrorCode;
				// Mirror of btnDispIcon_Click for Details view: same sort reset, with 1 as the
				// third argument.
				if(View.Details != lvFileList.View) {
					//ファイルリストの並びが変わるので、検索結果の中で特定のページにはいかないようにする。
					m_sSort = "name";
					m_sOrder = "asc";
					m_lCurrentPage = 1;
					
					//ファイルリスト取得
					iErrorCode = asyncFileList(m_p_cFileListFileData, false, 1);
					if(0 != iErrorCode) {
						if(9006 != iErrorCode || 1 != m_p_bForceLogout[0]) {
							VELRINIXCommon.displayError(iErrorCode);
						}
						if(9006 == iErrorCode) {
							closeSelf(true, 5);
						} else if(1132 == iErrorCode) {
							closeSelf(true, 5);
						} else if(1133 == iErrorCode) {
							closeSelf(true, 5);
						}
					}
				}
			}
		}
		
		public void btnMenu_Click(Object sender, EventArgs e)
		{
			Point cursor = Cursor.Position;
			// Cursor.Position is in screen coordinates, which is what ContextMenuStrip.Show(Point)
			// expects. The menu opens at the mouse position, not anchored to the button.
			cmsSettingsMenu.Show(cursor);
		}
		
		public void btnPagingFirst_Click(Object sender, EventArgs e)
		{
			unsafe {
				int iErrorCode;
				// Focus moves to the page-number box before the first page is loaded.
				txtCurrentPage.Focus();
				m_lCurrentPage = 1;
				iErrorCode = asyncFileList(m_p_cFileListFileData, false);
				if(0 != iErrorCode) {
					if(9006 != iErrorCode || 1 != m_p_bForceLogout[0]) {
						VELRINIXCommon.displayError(iErrorCode);
					}
					if(9006 == iErrorCode) {
						closeSelf(true, 5);
					} else if(1132 == iErrorCode) {
						closeSelf(true, 5);
					} else if(1133 == iErrorCode) {
						closeSelf(true, 5);
					}
				}
			}
		}
		
		public void btnPagingBack_Click(Object sender, EventArgs e)
		{
			unsafe {
				int iErrorCode;
				txtCurrentPage.Focus();
				// The guard keeps the page at 1 or above. Clicking Back on page 1 reloads page 1.
				if(1 < m_lCurrentPage) {
					m_lCurrentPage--;
				}
				iErrorCode = asyncFileList(m_p_cFileListFileData, false);
				if(0 != iErrorCode) {
					if(9006 != iErrorCode || 1 != m_p_bForceLogout[0]) {
						VELRINIXCommon.displayError(iErrorCode);
					}
					if(9006 == iErrorCode) {
						closeSelf(true, 5);
					} else if(1132 == iErrorCode) {
						closeSelf(true, 5);
					} else if(1133 == iErrorCode) {
						closeSelf(true, 5);
					}
				}
			}
		}
		
		public void btnPagingNext_Click(Object sender, EventArgs e)
		{
			unsafe {
				int iErrorCode;
				ArrayList alSyncOwnerMemberFolderSearchIdxList;
				txtCurrentPage.Focus();
				// In a search (mode 2) inside a 'd' folder, the upper limit is the count of the
				// search index list, not m_lLastPage. Example: with 3 entries, page 2 becomes 3
				// and page 3 stays 3. If the list is null, the page does not change.
				if(2 == m_iFileListApiMode && 'd' == global::Module1.getKind_FileData(m_p_cFileListFileData)) {
					//同一所有者内共同利用フォルダを含む検索時
					alSyncOwnerMemberFolderSearchIdxList = m_p_cSyncOwnerMemberFolderSearchIdxList;
					if(null != alSyncOwnerMemberFolderSearchIdxList && m_lCurrentPage < alSyncOwnerMemberFolderSearchIdxList.Count) {
						m_lCurrentPage++;
					}
				} else {
					if(m_lLastPage > m_lCurrentPage) {
						m_lCurrentPage++;
					}
				}
				// The list is reloaded even when the page number did not move.
				iErrorCode = asyncFileList(m_p_cFileListFileData, false);
				if(0 != iErrorCode) {
					if(9006 != iErrorCode || 1 != m_p_bForceLogout[0]) {
						VELRINIXCommon.displayError(iErrorCode);
					}
					if(9006 == iErrorCode) {
						closeSelf(true, 5);
					} else if(1132 == iErrorCode) {
						closeSelf(true, 5);
					} else if(1133 == iErrorCode) {
						closeSelf(true, 5);
					}
				}
			}
		}
		
		public void btnPagingLast_Click(Object sender, EventArgs e)
		{
			unsafe {
				int iErrorCode;
				txtCurrentPage.Focus();
				// Always jumps to m_lLastPage, including in search mode, where btnPagingNext
				// bounds paging by the index-list count instead.
				m_lCurrentPage = m_lLastPage;
				iErrorCode = asyncFileList(m_p_cFileListFileData, false);
				if(0 != iErrorCode) {
					if(9006 != iErrorCode || 1 != m_p_bForceLogout[0]) {
						VELRINIXCommon.displayError(iErrorCode);
					}
					if(9006 == iErrorCode) {
						closeSelf(true, 5);
					} else if(1132 == iErrorCode) {
						closeSelf(true, 5);
					} else if(1133 == iErrorCode) {
						closeSelf(true, 5);
					}
				}
			}
		}
		
		public void tmiHistory_Click(Object sender, EventArgs e)
		{
			unsafe {
				int iErrorCode;
				//過去に表示していた位置は使用しない。
				m_pointLocation = new Point(0, 0);
				// Each menu handler resets m_pointLocation to (0,0) before opening its screen,
				// then passes openFormA's result through the shared error block.
				iErrorCode = openFormA(2);
				if(0 != iErrorCode) {
					if(9006 != iErrorCode || 1 != m_p_bForceLogout[0]) {
						VELRINIXCommon.displayError(iErrorCode);
					}
					if(9006 == iErrorCode) {
						closeSelf(true, 5);
					} else if(1132 == iErrorCode) {
						closeSelf(true, 5);
					} else if(1133 == iErrorCode) {
						closeSelf(true, 5);
					}
				}
			}
		}
		
		public void tmiSettings_Click(Object sender, EventArgs e)
		{
			unsafe {
				int iErrorCode;
				//過去に表示していた位置は使用しない。
				m_pointLocation = new Point(0, 0);
				// Same pattern as the history item, with a different screen id.
				iErrorCode = openFormA(1);
				if(0 != iErrorCode) {
					if(9006 != iErrorCode || 1 != m_p_bForceLogout[0]) {
						VELRINIXCommon.displayError(iErrorCode);
					}
					if(9006 == iErrorCode) {
						closeSelf(true, 5);
					} else if(1132 == iErrorCode) {
						closeSelf(true, 5);
					} else if(1133 == iErrorCode) {
						closeSelf(true, 5);
					}
				}
			}
		}
		
		public void tmiAutoDeleteList_Click(Object sender, EventArgs e)
		{
			unsafe {
				int iErrorCode;
				//過去に表示していた位置は使用しない。
				m_pointLocation = new Point(0, 0);
				// Same pattern, opening the auto-delete list screen.
				iErrorCode = openFormA(33);
				if(0 != iErrorCode) {
					if(9006 != iErrorCode || 1 != m_p_bForceLogout[0]) {
						VELRINIXCommon.displayError(iErrorCode);
					}
					if(9006 == iErrorCode) {
						closeSelf(true, 5);
					} else if(1132 == iErrorCode) {
						closeSelf(true, 5);
					} else if(1133 == iErrorCode) {
						closeSelf(true, 5);
					}
				}
			}
		}
		
		public void tmiAutoDeleteMailSet_Click(Object sender, EventArgs e)
		{
			// Unlike the neighbouring menu items, no error code is returned or checked here, and
			// m_pointLocation is not reset.
			ShowAutoDelMailSetForm();
		}
		
		public void tmiAdvancedSearch_Click(Object sender, EventArgs e)
		{
			unsafe {
				int iErrorCode;
				//過去に表示していた位置は使用しない。
				m_pointLocation = new Point(0, 0);
				// Uses openFormB rather than openFormA; the position reset and error handling are
				// the same.
				iErrorCode = openFormB(20);
				if(0 != iErrorCode) {
					if(9006 != iErrorCode || 1 != m_p_bForceLogout[0]) {
						VELRINIXCommon.displayError(iErrorCode);
					}
					if(9006 == iErrorCode) {
						closeSelf(true, 5);
					} else if(1132 == iErrorCode) {
						closeSelf(true, 5);
					} else if(1133 == iErrorCode) {
						closeSelf(true, 5);
					}
				}
			}
		}
		
		public void tmiAbout_Click(Object sender, EventArgs e)
		{
			unsafe {
				int iErrorCode;
				//過去に表示していた位置は使用しない。
				m_pointLocation = new Point(0, 0);
				// Same pattern as the other openFormA menu items.
				iErrorCode = openFormA(7);
				if(0 != iErrorCode) {
					if(9006 != iErrorCode || 1 != m_p_bForceLogout[0]) {
						VELRINIXCommon.displayError(iErrorCode);
					}
					if(9006 == iErrorCode) {
						closeSelf(true, 5);
					} else if(1132 == iErrorCode) {
						closeSelf(true, 5);
					} else if(1133 == iErrorCode) {
						closeSelf(true, 5);
					}
				}
			}
		}
		
		public void tmiCompressLogAndSettings_Click(Object sender, EventArgs e)
		{
			// Only one zip job runs at a time. A click while the thread is busy shows error 3002
			// and starts nothing.
			if(m_BratadexZipThread.IsBusy()) {
				VELRINIXCommon.displayError(3002);
			} else {
				m_BratadexZipThread.Run(this);
			}
		}
		
		public void tmiMyNumberAuthManager_Click(Object sender, EventArgs e)
		{
			unsafe {
				int iErrorCode;
				if(null != m_p_cClientData) {
					// The user-agent is built from client data: the app version, fixed platform
					// tokens, the OS version, and the screen size as [width x height]. For
					// example, a 1920 by 1080 screen ends the string with "[1920x1080])".
					CInterface.UserAgent = string.Format("azu-pro-client/{0} ({1}; {2} {3}; [{4}x{5}])",
						new String(global::Module1.getAppVersion_ClientData(m_p_cClientData)) //string sAppVer
						, "CALTEVEX east"
						, "Windows"                                      //string sOSName
						, new String(global::Module1.getOsVersion_ClientData(m_p_cClientData)) //string sOSVer
						, global::Module1.getScreenWidth_ClientData(m_p_cClientData)          //int iScrnWidth
						, global::Module1.getScreenHeight_ClientData(m_p_cClientData)          //int iScrnHeight
					);
				}
				// Both server names are stored; the bool argument picks the IPv4 (true) or IPv6
				// (false) form.
				CInterface.DomainIpv4 = GetTransmissionServerName(true);
				CInterface.DomainIpv6 = GetTransmissionServerName(false);
				if(null != m_p_cConnectSettings) {
					CInterface.Protocol = global::Module1.getProtocol_ConnectSettings(m_p_cConnectSettings);
					// Protocol '2' clears ProxyName. If the protocol is not '2' and proxy mode is
					// '3', ProxyName becomes "host:port". In any other case ProxyName keeps its
					// previous value.
					if('2' == global::Module1.getProtocol_ConnectSettings(m_p_cConnectSettings)) {
						CInterface.ProxyName = null;
					} else if('3' == global::Module1.getProxyMode_ConnectSettings(m_p_cConnectSettings)) {
						string sProxyAddr = new String(global::Module1.getProxyHostName_ConnectSettings(m_p_cConnectSettings));
						string sProxyPort = new String(global::Module1.getProxyPort_ConnectSettings(m_p_cConnectSettings));
						CInterface.ProxyName = string.Format("{0}:{1}", sProxyAddr, sProxyPort);
					}
				}
				if(null != m_p_cLoginData && null != global::Module1.getLoginId_LoginData(m_p_cLoginData)) {
					// The login ID is copied only when the pointer is non-null. CParam.LoginId
					// otherwise keeps its earlier value, while the pointer fields below are
					// assigned even when null.
					CParam.LoginId = new String(global::Module1.getLoginId_LoginData(m_p_cLoginData));
				}
				CParam.m_p_cLoginData = m_p_cLoginData;
				CParam.m_p_cConnectSettings = m_p_cConnectSettings;
				CParam.m_p_cClientData = m_p_cClientData;
				CParam.m_p_cFileListFileData = m_p_cFileListFileData;
				//過去に表示していた位置は使用しない。
				m_pointLocation = new Point(0, 0);
				// All CInterface and CParam values are filled in before the screen opens, so they
				// are in place when openFormA runs.
				iErrorCode = openFormA((int)VELRINIXCommon.ScreenID.SCREEN_ID_PROP0045);
				if(0 != iErrorCode) {
					if(9006 != iErrorCode || 1 != m_p_bForceLogout[0]) {
						VELRINIXCommon.displayError(iErrorCode);
					}
					if(9006 == iErrorCode) {
						closeSelf(true, 5);
					} else if(1132 == iErrorCode) {
						closeSelf(true, 5);
					} else if(1133 == iErrorCode) {
						closeSelf(true, 5);
					}
				}
			}
		}
		
		public void tmiMyNumberInfoManager_Click(Object sender, EventArgs e)
		{
			unsafe {
				int iErrorCode;
				if(null != m_p_cClientData) {
					CInterface.UserAgent = string.Format("azu-pro-client/{0} ({1}; {2} {3}; [{4}x{5}])",
						new String(global::Module1.getAppVersion_ClientData(m_p_cClientData)) //string sAppVer
						, "CALTEVEX east"
						, "Windows"                                      //string sOSName
						, new String(global::Module1.getOsVersion_ClientData(m_p_cClientData)) //string sOSVer
						, global::Module1.getScreenWidth_ClientData(m_p_cClientData)          //int iScrnWidth
						, global::Module1.getScreenHeight_ClientData(m_p_cClientData)          //int iScrnHeight
					);
				}
				CInterface.DomainIpv4 = GetTransmissionServerName(true);
				CInterface.DomainIpv6 = GetTransmissionServerName(false);
				if(null != m_p_cConnectSettings) {
					CInterface.Protocol = global::Module1.getProtocol_ConnectSettings(m_p_cConnectSettings);
					// Unlike tmiMyNumberAuthManager_Click, protocol '2' does not set ProxyName to
					// null here. ProxyName is assigned only when the protocol is not '2' and proxy
					// mode is '3'.
					if('2' != global::Module1.getProtocol_ConnectSettings(m_p_cConnectSettings) && '3' == global::Module1.getProxyMode_ConnectSettings(m_p_cConnectSettings)) {
						string sProxyAddr = new String(global::Module1.getProxyHostName_ConnectSettings(m_p_cConnectSettings));
						string sProxyPort = new String(global::Module1.getProxyPort_ConnectSettings(m_p_cConnectSettings));
						CInterface.ProxyName = string.Format("{0}:{1}", sProxyAddr, sProxyPort);
					}
				}
				if(null != m_p_cLoginData && null != global::Module1.getLoginId_LoginData(m_p_cLoginData)) {
					CParam.LoginId = new String(global::Module1.getLoginId_LoginData(m_p_cLoginData));
				}
				CParam.m_p_cLoginData = m_p_cLoginData;
				CParam.m_p_cConnectSettings = m_p_cConnectSettings;
				CParam.m_p_cClientData = m_p_cClientData;
				CParam.m_p_cFileListFileData = m_p_cFileListFileData;
				//過去に表示していた位置は使用しない。
				m_pointLocation = new Point(0, 0);
				// Same hand-off to CInterface and CParam as the authentication-manager item, then
				// a different screen id is opened.
				iErrorCode = openFormA(49);
				if(0 != iErrorCode) {
					if(9006 != iErrorCode || 1 != m_p_bForceLogout[0]) {
						VELRINIXCommon.displayError(iErrorCode);
					}
					if(9006 == iErrorCode) {
						closeSelf(true, 5);
					} else if(1132 == iErrorCode) {
						closeSelf(true, 5);
					} else if(1133 == iErrorCode) {
						closeSelf(true, 5);
					}
				}
			}
		}

		public void lvFileList_ColumnClick(Object sender, ColumnClickEventArgs e)
		{
			unsafe {
				int iErrorCode;
				int iSelectColumnIndex = e.Column;
				// The folder kind is read once and used for the search-mode check below.
				char cFileListFlg = global::Module1.getKind_FileData(m_p_cFileListFileData);
				
				//ソートを行う列かをチェック
				if(0==iSelectColumnIndex
					|| 3==iSelectColumnIndex
					|| 5==iSelectColumnIndex)
				{
					// Only columns 0, 3 and 5 react to a click. Sort state changes except during a
					// search (mode 2) in a 'd' folder; in that case the click only reloads page 1
					// with the sort left as it is.
					if(2 != m_iFileListApiMode || 'd' != cFileListFlg) {
						//ファイルリストの並びが変わるので、検索結果の中で特定のページにはいかないようにする。
						
						//並び替え情報を退避
						switch(iSelectColumnIndex)
						{
							case 0://アイコン列(サムネイル):ファイル名で並び帰る
							case 5://名前列：ファイル名で並び替える
								// Columns 0 and 5 share the name key. Repeated clicks toggle the
								// order asc, desc, asc; coming from save_time resets to name
								// ascending.
								if(0==String.Compare("name", m_sSort))
								{
									//前回の並び替えと同じならば降順／昇順反転
									if(0==String.Compare("asc", m_sOrder))
									{
										m_sOrder = "desc";
									}
									else
									{
										m_sOrder = "asc";
									}
								}
								else
								{
									//変更していれば今回メンバを更新する。
									m_sSort = "name";
									m_sOrder = "asc";
								}
								break;
							case 3://日付：日付で並び帰る
								// Same toggle for the date column: save_time/asc becomes
								// save_time/desc, and switching from name starts at ascending.
								if(0==String.Compare("save_time", m_sSort))
								{
									//前回の並び替えと同じならば降順／昇順反転
									if(0==String.Compare("asc", m_sOrder))
									{
										m_sOrder = "desc";
									}
									else
									{
										m_sOrder = "asc";
									}
								}
								else
								{
									//変更していれば今回メンバを更新する。
									m_sSort = "save_time";
									m_sOrder = "asc";
								}
								break;
							default:
								break;
						}
					}
					
					//表示範囲取得
					m_lCurrentPage = 1;
					// Every handled column click resets to page 1, including the search case where
					// the sort did not change.
					iErrorCode = asyncFileList(m_p_cFileListFileData, false);
					
					if(0 != iErrorCode) {
						if(9006 != iErrorCode || 1 != m_p_bForceLogout[0]) {
							VELRINIXCommon.displayError(iErrorCode);
						}
						if(9006 == iErrorCode) {
							closeSelf(true, 5);
						} else if(1132 == iErrorCode) {
							closeSelf(true, 5);
						} else if(1133 == iErrorCode) {
							closeSelf(true, 5);
						}
					}
				}
			}
		}
		
		public void lvFileList_ColumnWidthChanged(Object sender, ColumnWidthChangedEventArgs e)
		{
			unsafe {
				int iErrorCode;
				if(true == m_bWindowLoaded) {
					// All six column widths are written and saved together on every width change,
					// not just the column that changed. This happens only after m_bWindowLoaded is
					// set.
					global::Module1.setThumbnailWidth_WindowSettings(m_p_cWindowSettings, clhThumbNail.Width);
					global::Module1.setFileNameWidth_WindowSettings(m_p_cWindowSettings, clhFileName.Width);
					global::Module1.setFileName2Width_WindowSettings(m_p_cWindowSettings, clhFileName2.Width);
					global::Module1.setSettingsInfoWidth_WindowSettings(m_p_cWindowSettings, clhSettingsInfo.Width);
					global::Module1.setFileSizeWidth_WindowSettings(m_p_cWindowSettings, clhFileSize.Width);
					global::Module1.setSaveTimeWidth_WindowSettings(m_p_cWindowSettings, clhSaveTime.Width);
					iErrorCode = global::Module1.saveWindowSettings(m_p_cWindowSettings);
					if(0 != iErrorCode) {
						if(9006 != iErrorCode || 1 != m_p_bForceLogout[0]) {
							VELRINIXCommon.displayError(iErrorCode);
						}
						if(9006 == iErrorCode) {
							closeSelf(true, 5);
						} else if(1132 == iErrorCode) {
							closeSelf(true, 5);
						} else if(1133 == iErrorCode) {
							closeSelf(true, 5);
						}
					}
				}
			}
		}
		
		public void lvFileList_ColumnWidthChanging(Object sender, ColumnWidthChangingEventArgs e)
		{
			int iSelectColumnIndex = e.ColumnIndex;
			if(true == m_bWindowLoaded) {
				//アイコン列、詳細の場合は変更前のサイズに戻す。
				if(0 == iSelectColumnIndex || 4 == iSelectColumnIndex && iSelectColumnIndex == 4) {
					e.Cancel = true;
					e.NewWidth = lvFileList.Columns[iSelectColumnIndex].Width;
				}
			}
		}
		
		public void lvFileList_DrawColumnHeader(Object sender, DrawListViewColumnHeaderEventArgs e)
		{
			//カラムヘッダ描画
			e.DrawDefault = true;
		}
		
		public void lvFileList_DrawItem(Object sender, DrawListViewItemEventArgs e)
		{
			unsafe {
				Image imgTmp;
				int sLocationX, sLocationY;
				string sFileName;
				Color cColor;
				// sf starts as null, so the Dispose at the end runs only when the LargeIcon branch
				// created it.
				StringFormat sf = null;
				//ファイルリストビューの現在の表示モードによって描画方法を変更する。
				
				if(View.Details == lvFileList.View) {
					//詳細表示の場合
					e.DrawDefault = false;
					
				} else if(View.LargeIcon == lvFileList.View) {
					//サムネイルの場合(ラージアイコン画像表示はサムねイルではない。さらに、ラージアイコンに対応しない大きさの画像はラージアイコン表示されない。)
					
					//文字列
					sf = new StringFormat();
					// With both alignments set to Center, the point given to DrawString becomes
					// the centre of the text.
					sf.Alignment = StringAlignment.Center;
					sf.LineAlignment = StringAlignment.Center;
					sFileName = new String(global::Module1.getFileName_FileData(((VELRINIXListViewItem)e.Item).getFileData()));
					
					e.DrawDefault = false;
					
					//カーソルおよびフォーカスの状態で反転色。
					if(true == e.Item.Selected && true == lvFileList.Focused) {
						// The highlight color needs both a selected item and a focused list. A
						// selected item in an unfocused list paints white, and any item in a
						// disabled list paints with the Control color.
						cColor = SystemColors.MenuHighlight;
					} else {
						if(true == lvFileList.Enabled) {
							cColor = Color.White;
						} else {
							cColor = SystemColors.Control;
						}
					}
					e.Graphics.FillRectangle(new SolidBrush(cColor), e.Bounds);
					
					//アイコンの位置を指定
					int sx = e.Item.Bounds.Location.X + (e.Item.Bounds.Size.Width - lvFileList.LargeImageList.ImageSize.Width) / 2;
					int sy = e.Item.Bounds.Location.Y + 5 - 3;
					
					//ファイル名はカーソルおよびフォーカスの状態で反転色。
					if(true == e.Item.Selected && true == lvFileList.Focused) {
						cColor = SystemColors.HighlightText;
					} else {
						cColor = e.Item.ForeColor;
					}
					
					//文字列を７文字以上なら避ける。
					string sFileNameShow;
					// Names longer than 7 characters are cut to 7 plus an ellipsis; for example,
					// "Quarterly.xlsx" shows as "Quarter…".
					if(7 < sFileName.Length) {
						sFileNameShow = sFileName.Substring(0, 7) + "…";
					}else{
						sFileNameShow = sFileName;
					}
					
					//アイコンの枠を描画
					e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(204, 204, 204)),
						sx - 1, sy - 1, lvFileList.LargeImageList.ImageSize.Width + 2, lvFileList.LargeImageList.ImageSize.Height + 2);
					
					//アイコンを描画
					e.Graphics.DrawImage(lvFileList.LargeImageList.Images[((VELRINIXListViewItem)e.Item).ImageKey], sx, sy);
					
					//ファイル名をアイコンの下に表示。
					e.Graphics.DrawString(sFileNameShow, e.Item.Font, new SolidBrush(cColor),
						e.Item.Bounds.Location.X + e.Item.Bounds.Width / 2, sy + lvFileList.LargeImageList.ImageSize.Height + 21, sf);

					//ルービースタイルができなかったので、バッジを描画。
					//バッジの座標
					sLocationX = sx + lvFileList.LargeImageList.ImageSize.Width - 19;
					// Raw pointer to the item's native file data; every badge test below reads its
					// flag from this pointer.
					FileData* fd = ((VELRINIXListViewItem)e.Item).getFileData();
					
					//閲覧専用フォルダだったら
					if(true == global::Module1.isViewOnly_FileData(fd)) {
						// Each badge bitmap is loaded from an embedded resource stream on every
						// item paint and disposed right after drawing.
						imgTmp = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("icnViewOnlyBadge.png"));
						sLocationY = sy - imgTmp.Height / 2 + lvFileList.LargeImageList.ImageSize.Height;
						e.Graphics.DrawImage(imgTmp, sLocationX, sLocationY);
						sLocationX += -(imgTmp.Width);     //次の描画位置
						imgTmp.Dispose();
					}
					//自動削除が設定されていたら
					if(true == global::Module1.isAutoDelete_FileData(fd)) {
						imgTmp = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("icnAutoDeleteBadge.png"));
						sLocationY = sy - imgTmp.Height / 2 + lvFileList.LargeImageList.ImageSize.Height;
						e.Graphics.DrawImage(imgTmp, sLocationX, sLocationY);
						sLocationX += -(imgTmp.Width);     //次の描画位置
						imgTmp.Dispose();
					}
					//クリップのif
					if(true == global::Module1.isClip_FileData(fd)) {
						imgTmp = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgClipBadge.png"));
						sLocationY = sy - imgTmp.Height / 2 + lvFileList.LargeImageList.ImageSize.Height;
						e.Graphics.DrawImage(imgTmp, sLocationX, sLocationY);
						sLocationX += -(imgTmp.Width);     //次の描画位置
						imgTmp.Dispose();
					}
					//共有だったら
					if('1'==global::Module1.getShareStatus_FileData(fd)) {
						imgTmp = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("icnShareBadge.png"));
						sLocationY = sy - imgTmp.Height / 2 + lvFileList.LargeImageList.ImageSize.Height;
						e.Graphics.DrawImage(imgTmp, sLocationX, sLocationY);
						sLocationX += -(imgTmp.Width);     //次の描画位置
						imgTmp.Dispose();
					}
					//更新済みだったら
					if(true == lvFileList.hasUpdated(new string(global::Module1.getFileId_FileData(fd)))) {
						// The update badge is the last one drawn, so sLocationX is not moved after
						// it.
						imgTmp = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("icnUpdateBadge.png"));
						sLocationY = sy - imgTmp.Height / 2 + lvFileList.LargeImageList.ImageSize.Height;
						e.Graphics.DrawImage(imgTmp, sLocationX, sLocationY);
						imgTmp.Dispose();
					}
					
				}
				
				// Disposes the StringFormat made in the LargeIcon branch; the brushes created
				// above are not disposed here.
				if(null != sf) {
					sf.Dispose();
				}
			}
		}
	}
}
