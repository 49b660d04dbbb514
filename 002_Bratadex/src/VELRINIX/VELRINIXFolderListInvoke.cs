/*
 * Holds the state and child windows of a file-list form built on VELRINIXExForm: native FileData
 * pointers for the folder on screen and the copy source, paging state, a folder history of up to
 * ten entries, and one field or hashtable per child window. Most open*Screen methods create their
 * window once, give it the shared login, settings, history, management and timer objects from the
 * base form, place it, and on later calls only activate it; the matching close method detaches
 * FormClosed, closes, disposes and clears the field. Copy and cut record cloned source items that
 * the move, copy and right-click checks read. The async*, CheckConflicting, CopyLogic and closed*
 * members are virtual and, in this class, return 0, do nothing or only read IsDisposed. Dispose
 * frees the native records through Module1, disposes the child windows it holds and clears the
 * static CSV download table shared by every instance.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Threading;

using System.Drawing.Printing;


using SHDocVw;

namespace VELRINIX
{
	public partial class VELRINIXFolderListInvoke : VELRINIXExForm
	{
		/// <summary>
		/// Native FileData records owned by this form: Dispose frees each one with
		/// Module1.delChild_FileList_Fd and then Module1.delete, so a pointer stored here passes
		/// into this form's care and is released when the form is disposed.
		/// </summary>
		protected unsafe FileData* m_p_cVirtualManualbackupfolderData;
		protected unsafe FileData* m_p_cVirtualAutobackupfolderData;
		/// <summary>
		/// Folder currently shown in the file list; reloadFileList re-requests it, copyInFileList
		/// and cutInFileList record it as the source parent, and deleteInFileList passes it as the
		/// parent of the items to delete.
		/// </summary>
		public unsafe FileData* m_p_cFileListFileData;

		public string m_sSort;
		public string m_sOrder;
		/// <summary>
		/// Paging state; both start at page 1, and gotoFileId sets the current page back to 1 for
		/// every new folder request, while reloadFileList keeps whatever page is current.
		/// </summary>
		public int m_lCurrentPage;
		public int m_lLastPage;
		/// <summary>
		/// Starts at 1 and is set back to 1 by gotoFileId; reloadFileList leaves the value a caller
		/// has set.
		/// </summary>
		public int m_iFileListApiMode;

		/// <summary>
		/// Folder history as file ID strings, capped at ten entries by addHistory. It is null after
		/// construction and has to be created before addHistory runs, since that method reads its
		/// Count at once.
		/// </summary>
		public ArrayList m_pa_historyList;
		/// <summary>
		/// Index into m_pa_historyList of the folder on screen; addHistory drops every entry after
		/// it before appending, then points it at the new last entry.
		/// </summary>
		public int m_iDispHistoryIdx;

		/// <summary>
		/// Where the current copy or cut source came from: the online storage tree methods set 1,
		/// the security space tree methods 2 and the file list methods 3.
		/// </summary>
		public int m_iSourceControl;
		/// <summary>
		/// Parent folder of the copy or cut source, filled by the copy and cut methods through
		/// Module1.setFileData_FileData or emptied through clear_FileData, and freed in Dispose.
		/// Those methods pass this pointer as it is and allocate nothing here.
		/// </summary>
		public unsafe FileData* m_p_cSourceParentFileData;
		public object[] m_dropItems;
		/// <summary>
		/// Copy methods set 2 and cut methods set 1, so later steps can tell a copy from a move
		/// using the same recorded source list.
		/// </summary>
		public int m_iSourceType;
		/// <summary>
		/// Cloned tree nodes or list items recorded by the last copy or cut; releaseSourceFileList
		/// disposes them, and a non-empty list makes paste available in checkRightClickMenuEnabled.
		/// </summary>
		public object[] m_a_oSourceFileList;
		public bool m_bDataFormatsFileDrop;
		/// <summary>
		/// Control that had focus when dispRetrieving ran: 1 online storage tree, 2 security space
		/// tree, 3 file list, 0 none; hideRetrieving gives focus back to it.
		/// </summary>
		public int m_iFocusPos;

		/// <summary>
		/// Child windows, one field per kind; each is null until its open method runs and is set
		/// back to null by its close method or by Dispose.
		/// </summary>
		public VELRINIXAboutForm m_p_cAboutScreen;
		public VELRINIXAdvancedSearchForm m_p_cAdvancedSearchScreen;
		public VELRINIXBackupSettingsForm m_p_cBackupSettingsScreen;
		public VELRINIXBackupStateForm m_p_cBackupStateScreen;
		public VELRINIXNoticeSettingsForm m_p_cNoticeSettingsScreen;
		public VELRINIXOtherSettingsForm m_p_cOtherSettingsScreen;
		/// <summary>
		/// Preview windows keyed by file ID; the values are VELRINIXPreviewForm or
		/// VELRINIXFileDetailForm, so every reader checks the exact type before casting. Null after
		/// construction and needed by openPreviewScreen.
		/// </summary>
		public Hashtable m_pa_htPreviewScreenList;
		public VELRINIXRestoreSettings2Form m_p_cRestoreSettings2Screen;
		public VELRINIXGenerationDownloadSettingsForm m_p_cGenerationDownloadSettingsScreen;
		public VELRINIXRestoreStateForm m_p_cRestoreStateScreen;
		public VELRINIXTagInputForm m_p_cTagInputScreen;
		public VELRINIXRenameForm m_p_cRenameScreen;
		public VELRINIXCreateFolderForm m_p_cCreateFolderScreen;
		public VELRINIXDeleteConfirmForm m_p_cDeleteConfirmScreen;
		/// <summary>
		/// Move windows; activateModalWindow checks IsDisposed on both before activating, and
		/// AfterCutPasteMoveClosed waits on the cut-and-paste one until it is disposed.
		/// </summary>
		public VELRINIXCutPasteMoveForm m_p_cCutPasteMoveScreen;
		public VELRINIXDragDropMoveForm m_p_cDragDropMoveScreen;
		public VELRINIXCopySettingsForm m_p_cCopySettingsScreen;
		/// <summary>
		/// Property windows keyed by the file ID for a single item or by a new GUID for several
		/// items; null after construction and needed by openPropertyScreen.
		/// </summary>
		public Hashtable m_pa_htPropertyScreenList;
		/// <summary>
		/// Downloading windows keyed by decimal strings "0", "1", and so on;
		/// getLastDownloadingScreenNo finds the newest as the largest number, and
		/// changeDownloadingScreen updates that one.
		/// </summary>
		public Hashtable m_pa_htDownloadingScreenList;
		public VELRINIXOfficeReminderForm m_p_cOfficeReminderScreen;
		public VELRINIXOfficeNewForm m_p_cOfficeNewScreen;
		/// <summary>
		/// Native browser list, released in Dispose with Module1.freeBrowserList and then
		/// Module1.delete, in that order.
		/// </summary>
		public unsafe BrowserList* m_p_cBrowserList;
		public VELRINIXOfficeExclusiveControlForm m_p_cOfficeExclusiveControlScreen;
		public VELRINIXOfficeExclusiveControlReEditForm m_p_cOfficeExclusiveControlReEditScreen;
		public VELRINIXOfficeExclusiveControlFileUpdateForm m_p_cOfficeExclusiveControlFileUpdateScreen;
		public VELRINIXOfficeFileSelectionForm m_p_cOfficeFileSelectionScreen;
		public VELRINIXOfficeUnsupportedFileForm m_p_cOfficeUnsupportedFileScreen;
		public VELRINIXAutoDeleteListForm m_p_cAutoDeleteListScreen;
		public string[] m_aryFilePathOnClipboard;
		public Enum m_ddeOnClipboard;

		/// <summary>
		/// Property windows closed through closeVELRINIXProp0010Screen and
		/// closeVELRINIXProp0030Screen, which detach their FormClosed handlers before closing.
		/// </summary>
		public FBSPROP0010 m_p_cProp0010;
		public FBSPROP0030 m_p_cProp0030;

		//フォルダマーク追加 フォルダ属性の追加　S
		public bool bStartFlg;
		//フォルダマーク追加 フォルダ属性の追加　E

		// 20141101 コピー/移動の同時実行不可対応 ADD START
		public int m_iCall;
		public int m_iRespCount;
		public unsafe int* m_iMoveOffSet;
		// 20141101 コピー/移動の同時実行不可対応 ADD E N D
		// 20130419 PH移動・ダイアログ仕様変更対応 ADD START
		public List<int> m_lstErrorCode;
		/// <summary>
		/// When true, setRightClickMenuEnabled_Sub turns several menu flags on; when false that
		/// method leaves every flag as it is.
		/// </summary>
		public bool m_bAuthorityFlg;
		// 20130419 PH移動・ダイアログ仕様変更対応 ADD END

		//PH対応
		public int m_iProcErrorCode;

		// 20131128 PH対応 フォルダ単位移動不具合対応 ADD START
		public CBratadexMove m_Move;
		// 20131128 PH対応 フォルダ単位移動不具合対応 ADD END

		//FileSizeOver対応20140318
		public bool m_bCopyForbidFlg;		//コピー禁止か？
		/// <summary>
		/// Both copy flags start false in the constructor.
		/// </summary>
		public bool m_bCopyExecFlg;			//コピー処理を実行するか？

		//20150629
		public bool m_bCopyRecursiveFlag;
		/// <summary>
		/// Copy options that CopyOperation resets to false, false and '1' before each copy, so
		/// values set by an earlier copy never carry over into the next one.
		/// </summary>
		public bool m_bCopyDuplicatedFlag;
		public char m_chCopyBehaviorOption;

		/// <summary>
		/// Result of the file count and size check: CopyOperation clears it to 0, starts the check,
		/// waits until it is no longer busy, then reads it, stopping on 1164 and 1165 and
		/// continuing on any other value.
		/// </summary>
		public int iCheckFileCountSumAndFileSizeSumCode;

		/// <summary>
		/// Sets every field to its starting value. If any step throws, the finally block calls
		/// base.Dispose(true) before the exception leaves, so a half-built form still releases its
		/// base resources. The history list and the three window tables stay null here.
		/// </summary>
		public unsafe VELRINIXFolderListInvoke()
		{
			bool IsSuccess = false; // 初期化が全て終わったらtrueになるフラグ

			try
			{
				m_p_cVirtualManualbackupfolderData = null;
				m_p_cVirtualAutobackupfolderData = null;
				m_p_cFileListFileData = null;
				m_sSort = null;
				m_sOrder = null;
				// Page 1 and file-list mode 1 are the same values gotoFileId restores before each
				// new folder request.
				m_lCurrentPage = 1;
				m_lLastPage = 1;
				m_iFileListApiMode = 1;
				m_pa_historyList = null;
				m_iDispHistoryIdx = 0;
				m_iSourceControl = 0;
				m_p_cSourceParentFileData = null;
				m_iSourceType = 0;
				m_a_oSourceFileList = null;
				m_dropItems = null;
				m_bDataFormatsFileDrop = false;
				m_iFocusPos = 0;
				m_p_cAboutScreen = null;
				m_p_cAdvancedSearchScreen = null;
				m_p_cBackupSettingsScreen = null;
				m_p_cBackupStateScreen = null;
				m_p_cNoticeSettingsScreen = null;
				m_p_cOtherSettingsScreen = null;
				m_pa_htPreviewScreenList = null;
				m_p_cRestoreSettings2Screen = null;
				m_p_cGenerationDownloadSettingsScreen = null;
				m_p_cRestoreStateScreen = null;
				m_p_cTagInputScreen = null;
				m_p_cRenameScreen = null;
				m_p_cCreateFolderScreen = null;
				m_p_cDeleteConfirmScreen = null;
				m_p_cCopySettingsScreen = null;
				m_pa_htPropertyScreenList = null;
				m_pa_htDownloadingScreenList = null;
				m_p_cOfficeReminderScreen = null;
				m_p_cOfficeNewScreen = null;
				m_p_cBrowserList = null;
				m_p_cOfficeExclusiveControlScreen = null;
				m_p_cOfficeExclusiveControlReEditScreen = null;
				m_p_cOfficeExclusiveControlFileUpdateScreen = null;
				m_p_cOfficeFileSelectionScreen = null;
				m_p_cOfficeUnsupportedFileScreen = null;
				m_p_cAutoDeleteListScreen = null;

				// 20130419 PH移動・ダイアログ仕様変更対応 ADD START
				m_lstErrorCode = new List<int>();
				// 20130419 PH移動・ダイアログ仕様変更対応 ADD END

				// 20131128 PH対応 フォルダ単位移動不具合対応 ADD START
				m_Move = new CBratadexMove();
				// 20131128 PH対応 フォルダ単位移動不具合対応 ADD END
				//FileSizeOver_対応20140318
				m_bCopyForbidFlg = false;
				m_bCopyExecFlg = false;

				// Set as the last step of the try, so only a constructor that ran to the end
				// leaves the form undisposed.
				IsSuccess = true; // 例外が発生しなかったので更新する。
			}
			finally
			{
				if (!IsSuccess)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// With disposing true, frees the native records first, then the recorded source list, then
		/// the child windows held in fields and tables, and calls base.Dispose(true) in finally so
		/// the base is disposed even when one step throws. With false only the base runs, as
		/// managed objects are not touched on the finalizer path.
		/// </summary>
		protected override unsafe void Dispose(bool disposing)
		{
			if (disposing == true)
			{
				try
				{
					// Each native record is emptied with delChild_FileList_Fd before delete
					// releases the record itself, and the field is then set to null so a second
					// Dispose skips it.
					if (null != m_p_cVirtualManualbackupfolderData)
					{
						Module1.delChild_FileList_Fd(m_p_cVirtualManualbackupfolderData);
						Module1.delete(m_p_cVirtualManualbackupfolderData);
						m_p_cVirtualManualbackupfolderData = null;
					}

					if (null != m_p_cVirtualAutobackupfolderData)
					{
						Module1.delChild_FileList_Fd(m_p_cVirtualAutobackupfolderData);
						Module1.delete(m_p_cVirtualAutobackupfolderData);
						m_p_cVirtualAutobackupfolderData = null;
					}

					if (null != m_p_cFileListFileData)
					{
						Module1.delChild_FileList_Fd(m_p_cFileListFileData);
						Module1.delete(m_p_cFileListFileData);
						m_p_cFileListFileData = null;
					}

					// The history list holds only strings, so after the check it is simply
					// dropped.
					if (null != m_pa_historyList)
					{
						IDisposable changeType = m_pa_historyList as IDisposable;
						if (changeType != null)
						{
							changeType.Dispose();
						}

						m_pa_historyList = null;
					}

					if (null != m_p_cSourceParentFileData)
					{
						Module1.delChild_FileList_Fd(m_p_cSourceParentFileData);
						Module1.delete(m_p_cSourceParentFileData);
						m_p_cSourceParentFileData = null;
					}
					// Disposes the cloned copy or cut source items and clears m_a_oSourceFileList.
					releaseSourceFileList();

					if (null != m_dropItems)
					{
						m_dropItems = null;
					}

					if (null != m_p_cAboutScreen)
					{
						m_p_cAboutScreen.Dispose();
						m_p_cAboutScreen = null;
					}

					if (null != m_p_cAdvancedSearchScreen)
					{
						m_p_cAdvancedSearchScreen.Dispose();
						m_p_cAdvancedSearchScreen = null;
					}

					if (null != m_p_cBackupSettingsScreen)
					{
						m_p_cBackupSettingsScreen.Dispose();
						m_p_cBackupSettingsScreen = null;
					}

					if (null != m_p_cBackupStateScreen)
					{
						m_p_cBackupStateScreen.Dispose();
						m_p_cBackupStateScreen = null;
					}

					if (null != m_p_cNoticeSettingsScreen)
					{
						m_p_cNoticeSettingsScreen.Dispose();
						m_p_cNoticeSettingsScreen = null;
					}

					if (null != m_p_cOtherSettingsScreen)
					{
						m_p_cOtherSettingsScreen.Dispose();
						m_p_cOtherSettingsScreen = null;
					}

					// Preview entries are disposed by exact type because the table mixes two form
					// classes; the enumerator is disposed in finally, as a foreach loop would do.
					if (null != m_pa_htPreviewScreenList)
					{
						string key;

						IEnumerator enumerator51 = m_pa_htPreviewScreenList.Keys.GetEnumerator();
						try
						{
							while (enumerator51.MoveNext())
							{
								key = (string)enumerator51.Current;

								if (typeof(VELRINIXPreviewForm) == m_pa_htPreviewScreenList[key].GetType())
								{
									VELRINIXPreviewForm cPreviewScreen = (VELRINIXPreviewForm)m_pa_htPreviewScreenList[key];
									if (null != cPreviewScreen)
									{
										cPreviewScreen.Dispose();
										cPreviewScreen = null;
									}
								}
								else if (typeof(VELRINIXFileDetailForm) == m_pa_htPreviewScreenList[key].GetType())
								{
									VELRINIXFileDetailForm cFileDetailScreen = (VELRINIXFileDetailForm)m_pa_htPreviewScreenList[key];
									if (null != cFileDetailScreen)
									{
										cFileDetailScreen.Dispose();
										cFileDetailScreen = null;
									}
								}
							}
						}
						finally
						{
							IDisposable disposable51 = enumerator51 as IDisposable;
							if (disposable51 != null)
							{
								disposable51.Dispose();
							}
						}

						if (null != m_pa_htPreviewScreenList)
						{
							IDisposable changeType = m_pa_htPreviewScreenList as IDisposable;
							if (changeType != null)
							{
								changeType.Dispose();
							}
							m_pa_htPreviewScreenList = null;
						}
					}

					if (null != m_p_cRestoreSettings2Screen)
					{
						m_p_cRestoreSettings2Screen.Dispose();
						m_p_cRestoreSettings2Screen = null;
					}

					if (null != m_p_cGenerationDownloadSettingsScreen)
					{
						m_p_cGenerationDownloadSettingsScreen.Dispose();
						m_p_cGenerationDownloadSettingsScreen = null;
					}

					if (null != m_p_cRestoreStateScreen)
					{
						m_p_cRestoreStateScreen.Dispose();
						m_p_cRestoreStateScreen = null;
					}

					if (null != m_p_cTagInputScreen)
					{
						m_p_cTagInputScreen.Dispose();
						m_p_cTagInputScreen = null;
					}

					if (null != m_p_cRenameScreen)
					{
						m_p_cRenameScreen.Dispose();
						m_p_cRenameScreen = null;
					}

					if (null != m_p_cCreateFolderScreen)
					{
						m_p_cCreateFolderScreen.Dispose();
						m_p_cCreateFolderScreen = null;
					}

					if (null != m_p_cDeleteConfirmScreen)
					{
						m_p_cDeleteConfirmScreen.Dispose();
						m_p_cDeleteConfirmScreen = null;
					}

					if (null != m_p_cCopySettingsScreen)
					{
						m_p_cCopySettingsScreen.Dispose();
						m_p_cCopySettingsScreen = null;
					}

					// Every property window in the table is disposed, then the table itself is
					// dropped.
					if (null != m_pa_htPropertyScreenList)
					{
						string key;
						VELRINIXPropertyForm cPropertyScreen;

						IEnumerator enumerator52 = m_pa_htPropertyScreenList.Keys.GetEnumerator();
						try
						{
							while (enumerator52.MoveNext())
							{
								key = (string)enumerator52.Current;

								cPropertyScreen = (VELRINIXPropertyForm)m_pa_htPropertyScreenList[key];
								if (null != cPropertyScreen)
								{
									cPropertyScreen.Dispose();
									cPropertyScreen = null;
								}
							}
						}
						finally
						{
							IDisposable disposable52 = enumerator52 as IDisposable;
							if (disposable52 != null)
							{
								disposable52.Dispose();
							}
						}

						if (null != m_pa_htPropertyScreenList)
						{
							IDisposable changeType = m_pa_htPropertyScreenList as IDisposable;
							if (changeType != null)
							{
								changeType.Dispose();
							}
							m_pa_htPropertyScreenList = null;
						}
					}

					// Downloading windows are handled the same way as the property windows above.
					if (null != m_pa_htDownloadingScreenList)
					{
						string key;
						VELRINIXDownloadingForm cDownloadingScreen;

						IEnumerator enumerator53 = m_pa_htDownloadingScreenList.Keys.GetEnumerator();
						try
						{
							while (enumerator53.MoveNext())
							{
								key = (string)enumerator53.Current;

								cDownloadingScreen = (VELRINIXDownloadingForm)m_pa_htDownloadingScreenList[key];
								if (null != cDownloadingScreen)
								{
									cDownloadingScreen.Dispose();
									cDownloadingScreen = null;
								}
							}
						}
						finally
						{
							IDisposable disposable53 = enumerator53 as IDisposable;
							if (disposable53 != null)
							{
								disposable53.Dispose();
							}
						}

						if (null != m_pa_htDownloadingScreenList)
						{
							IDisposable changeType = m_pa_htDownloadingScreenList as IDisposable;
							if (changeType != null)
							{
								changeType.Dispose();
							}
							m_pa_htDownloadingScreenList = null;
						}
					}

					// This table is static on VELRINIXExForm, so disposing one window also closes
					// and clears the CSV download screens for every window.
					if (null != VELRINIXExForm.m_htDownloadingCSVFormList)
					{
						string key;
						VELRINIXDownloadingCSVForm cDownloadingCSVScreen;

						IEnumerator enumerator54 = VELRINIXExForm.m_htDownloadingCSVFormList.Keys.GetEnumerator();
						try
						{
							while (enumerator54.MoveNext())
							{
								key = (string)enumerator54.Current;

								cDownloadingCSVScreen = (VELRINIXDownloadingCSVForm)VELRINIXExForm.m_htDownloadingCSVFormList[key];
								if (null != cDownloadingCSVScreen)
								{
									cDownloadingCSVScreen.Dispose();
									cDownloadingCSVScreen = null;
								}
							}
						}
						finally
						{
							IDisposable disposable54 = enumerator54 as IDisposable;
							if (disposable54 != null)
							{
								disposable54.Dispose();
							}
						}

						if (null != VELRINIXExForm.m_htDownloadingCSVFormList)
						{
							IDisposable changeType = VELRINIXExForm.m_htDownloadingCSVFormList as IDisposable;
							if (changeType != null)
							{
								changeType.Dispose();
							}
							VELRINIXExForm.m_htDownloadingCSVFormList = null;
						}
					}

					if (null != m_p_cOfficeReminderScreen)
					{
						m_p_cOfficeReminderScreen.Dispose();
						m_p_cOfficeReminderScreen = null;
					}

					if (null != m_p_cOfficeNewScreen)
					{
						m_p_cOfficeNewScreen.Dispose();
						m_p_cOfficeNewScreen = null;
					}

					// The browser list is native: freeBrowserList runs first, then delete releases
					// the list itself.
					if (null != m_p_cBrowserList)
					{
						Module1.freeBrowserList(m_p_cBrowserList);
						Module1.delete(m_p_cBrowserList);
						m_p_cBrowserList = null;
					}

					if (null != m_p_cOfficeExclusiveControlScreen)
					{
						m_p_cOfficeExclusiveControlScreen.Dispose();
						m_p_cOfficeExclusiveControlScreen = null;
					}

					if (null != m_p_cOfficeExclusiveControlReEditScreen)
					{
						m_p_cOfficeExclusiveControlReEditScreen.Dispose();
						m_p_cOfficeExclusiveControlReEditScreen = null;
					}

					if (null != m_p_cOfficeExclusiveControlFileUpdateScreen)
					{
						m_p_cOfficeExclusiveControlFileUpdateScreen.Dispose();
						m_p_cOfficeExclusiveControlFileUpdateScreen = null;
					}

					if (null != m_p_cOfficeFileSelectionScreen)
					{
						m_p_cOfficeFileSelectionScreen.Dispose();
						m_p_cOfficeFileSelectionScreen = null;
					}

					if (null != m_p_cOfficeUnsupportedFileScreen)
					{
						m_p_cOfficeUnsupportedFileScreen.Dispose();
						m_p_cOfficeUnsupportedFileScreen = null;
					}

					if (null != m_p_cAutoDeleteListScreen)
					{
						m_p_cAutoDeleteListScreen.Dispose();
						m_p_cAutoDeleteListScreen = null;
					}

					// マイナンバー関連の画面を全て閉じる
					new Bratadex.Form.CMyNumberFormManager().CloseAll();
				}
				finally
				{
					// Reached after CMyNumberFormManager().CloseAll() has closed its screens, or
					// after an exception from any step above, so the base form is always disposed.
					base.Dispose(true);
				}
			}
			else
			{
				// Finalizer path: only the base class is disposed.
				base.Dispose(false);
			}
		}

		/// <summary>
		/// Opens the history screen that matches the ID this form was started with. The backup ID
		/// is checked first, so the restore ID is used only when no backup ID is set. Returns
		/// openFormA's code, or 0 when neither ID is set.
		/// </summary>
		public unsafe int forceDisplayHistory()
		{
			int iRetCode = 0;

			// 強制的にバックアップ履歴を表示させる（バックアップから起動された場合）
			if (null != m_p_sForceDisplayClientAutobackupId)
			{
				//位置を指定
				System.Drawing.Point point = new System.Drawing.Point(0, 0);
				// A (0, 0) location makes the open*Screen methods center the new window on this
				// form instead of using a saved position.
				m_pointLocation = point;

				// Form 2 closes the other group-A screens and reopens the backup state screen with
				// this ID.
				iRetCode = openFormA(2, m_p_sForceDisplayClientAutobackupId, null);
				if (0 != iRetCode)
				{
					goto Pt001;
				}

				// Cleared only after openFormA returned 0, so a failed open leaves the ID in place
				// for a later call.
				if (null != m_p_sForceDisplayClientAutobackupId)
				{
					m_p_sForceDisplayClientAutobackupId = null;
				}
			}

			// 強制的にリストア履歴を表示させる（リストアから起動された場合）
			else if (null != m_p_sForceDisplayClientRestoreId)
			{
				System.Drawing.Point point = new System.Drawing.Point(0, 0);
				m_pointLocation = point;

				// Form 4 does the same for the restore state screen with the restore ID.
				iRetCode = openFormA(4, null, m_p_sForceDisplayClientRestoreId);
				if (0 != iRetCode)
				{
					goto Pt001;
				}

				if (null != m_p_sForceDisplayClientRestoreId)
				{
					m_p_sForceDisplayClientRestoreId = null;
				}
			}

		Pt001:
			return (iRetCode);
		}

		/// <summary>
		/// Opens group-A form 33, the auto delete list, centered on this form; openFormA leaves an
		/// already open list in place and only activates it. Returns openFormA's code.
		/// </summary>
		public int forceDisplayAutoDeleteList()
		{
			//位置を指定
			System.Drawing.Point point = new System.Drawing.Point(0, 0);
			m_pointLocation = point;

			return openFormA(33);
		}

		/// <summary>
		/// Brings forward at most one dialog: the first non-null field in this fixed order, from
		/// tag input down to the drag-and-drop move screen. The copy settings and both move screens
		/// are skipped when their window is disposed, but a non-null field still stops the search
		/// even then, so nothing further down the chain is activated.
		/// </summary>
		public unsafe void activateModalWindow()
		{
			if (null != m_p_cTagInputScreen)
			{
				m_p_cTagInputScreen.activateSelf();
			}
			else if (null != m_p_cRenameScreen)
			{
				m_p_cRenameScreen.activateSelf();
			}
			else if (null != m_p_cCreateFolderScreen)
			{
				m_p_cCreateFolderScreen.activateSelf();
			}
			else if (null != m_p_cDeleteConfirmScreen)
			{
				m_p_cDeleteConfirmScreen.activateSelf();
			}
			else if (null != m_p_cCopySettingsScreen)
			{
				if (false == m_p_cCopySettingsScreen.IsDisposed)
				{
					m_p_cCopySettingsScreen.activateSelf();
				}
			}
			else if (null != m_p_cRestoreSettings2Screen)
			{
				m_p_cRestoreSettings2Screen.activateSelf();
			}
			else if (null != m_p_cGenerationDownloadSettingsScreen)
			{
				m_p_cGenerationDownloadSettingsScreen.activateSelf();
			}
			else if (null != m_p_cOfficeReminderScreen)
			{
				m_p_cOfficeReminderScreen.activateSelf();
			}
			else if (null != m_p_cOfficeNewScreen)
			{
				m_p_cOfficeNewScreen.activateSelf();
			}
			else if (null != m_p_cOfficeExclusiveControlScreen)
			{
				m_p_cOfficeExclusiveControlScreen.activateSelf();
			}
			else if (null != m_p_cOfficeExclusiveControlReEditScreen)
			{
				m_p_cOfficeExclusiveControlReEditScreen.activateSelf();
			}
			else if (null != m_p_cOfficeExclusiveControlFileUpdateScreen)
			{
				m_p_cOfficeExclusiveControlFileUpdateScreen.activateSelf();
			}
			else if (null != m_p_cOfficeFileSelectionScreen)
			{
				m_p_cOfficeFileSelectionScreen.activateSelf();
			}
			else if (null != m_p_cOfficeUnsupportedFileScreen)
			{
				m_p_cOfficeUnsupportedFileScreen.activateSelf();
			}
			else if (null != m_p_cCutPasteMoveScreen)
			{
				if (false == m_p_cCutPasteMoveScreen.IsDisposed)
				{
					m_p_cCutPasteMoveScreen.activateSelf();
				}
			}
			else if (null != m_p_cDragDropMoveScreen)
			{
				if (false == m_p_cDragDropMoveScreen.IsDisposed)
				{
					m_p_cDragDropMoveScreen.activateSelf();
				}
			}
		}

		/// <summary>
		/// Activates every property window and every preview or file detail window, then at most
		/// one of the backup state, restore state, auto delete list, backup settings and About
		/// screens: the first that exists and is visible.
		/// </summary>
		public void activateModelessWindow()
		{
			if (null != m_pa_htPropertyScreenList)
			{
				string key;

				IEnumerator enumerator55 = m_pa_htPropertyScreenList.Keys.GetEnumerator();
				try
				{
					while (enumerator55.MoveNext())
					{
						key = (string)enumerator55.Current;

						// Each value is cast to VELRINIXPropertyForm without a check, so the table
						// must hold only that type.
						VELRINIXPropertyForm cPropertyForm = (VELRINIXPropertyForm)m_pa_htPropertyScreenList[key];
						cPropertyForm.activateSelf();
					}
				}
				finally
				{
					IDisposable disposable55 = enumerator55 as IDisposable;
					if (disposable55 != null)
					{
						disposable55.Dispose();
					}
				}
			}

			if (null != m_pa_htPreviewScreenList)
			{
				string key;

				IEnumerator enumerator56 = m_pa_htPreviewScreenList.Keys.GetEnumerator();
				try
				{
					while (enumerator56.MoveNext())
					{
						key = (string)enumerator56.Current;

						// The preview table holds both VELRINIXPreviewForm and
						// VELRINIXFileDetailForm. An entry of any other type is left alone.
						if (typeof(VELRINIXPreviewForm) == m_pa_htPreviewScreenList[key].GetType())
						{
							VELRINIXPreviewForm cPreviewForm = (VELRINIXPreviewForm)m_pa_htPreviewScreenList[key];
							cPreviewForm.activateSelf();
						}
						else if (typeof(VELRINIXFileDetailForm) == m_pa_htPreviewScreenList[key].GetType())
						{
							VELRINIXFileDetailForm cPreviewForm = (VELRINIXFileDetailForm)m_pa_htPreviewScreenList[key];
							cPreviewForm.activateSelf();
						}
					}
				}
				finally
				{
					IDisposable disposable56 = enumerator56 as IDisposable;
					if (disposable56 != null)
					{
						disposable56.Dispose();
					}
				}
			}

			// Visible is checked so a screen that exists but is hidden is not brought back by this
			// call.
			if (null != m_p_cBackupStateScreen && true == m_p_cBackupStateScreen.Visible)
			{
				m_p_cBackupStateScreen.activateSelf();
			}
			else if (null != m_p_cRestoreStateScreen && true == m_p_cRestoreStateScreen.Visible)
			{
				m_p_cRestoreStateScreen.activateSelf();
			}
			else if (null != m_p_cAutoDeleteListScreen && true == m_p_cAutoDeleteListScreen.Visible)
			{
				m_p_cAutoDeleteListScreen.activateSelf();
			}
			else if (null != m_p_cBackupSettingsScreen && true == m_p_cBackupSettingsScreen.Visible)
			{
				m_p_cBackupSettingsScreen.activateSelf();
			}
			else if (null != m_p_cAboutScreen && true == m_p_cAboutScreen.Visible)
			{
				m_p_cAboutScreen.activateSelf();
			}
		}

		/// <summary>
		/// Fills the tree's small image list from PNG files embedded in this assembly, under the
		/// keys that tree nodes use as ImageKey; addTreeNode, for one, uses "dir". Images.Clear
		/// runs first so a second call rebuilds the list instead of adding a second image under
		/// every key. Each call reads every resource again and creates new Bitmaps.
		/// </summary>
		public void initTreeImageList(ImageList ilTreeSmall)
		{
			ilTreeSmall.Images.Clear();

			ilTreeSmall.Images.Add("default", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnThumbDefaultSmall.png")));
			ilTreeSmall.Images.Add("dir", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnFolderSmall.png")));
			ilTreeSmall.Images.Add("dir_backup", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnAutoBackupFolderSmall.png")));
			ilTreeSmall.Images.Add("dir_device", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnManualBackupFolderSmall.png")));
			ilTreeSmall.Images.Add("dir_ftpupload", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnFtpUploadFolderSmall.png")));
			ilTreeSmall.Images.Add("dir_group", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnGroupFolderSmall.png")));
			ilTreeSmall.Images.Add("dir_info", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnNoticeFolderSmall.png")));
			ilTreeSmall.Images.Add("dir_mail", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnMailUploadFolderSmall.png")));
			ilTreeSmall.Images.Add("dir_my", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnMyFolderSmall.png")));
			ilTreeSmall.Images.Add("dir_sp", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSmartPhoneFolderSmall.png")));
			ilTreeSmall.Images.Add("dir_transfer", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnTransferFolderSmall.png")));
			ilTreeSmall.Images.Add("dir_sync", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSyncFolderRootSmall.png")));
			ilTreeSmall.Images.Add("dir_sync_owner", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSyncFolderAuthSmall.png")));
			ilTreeSmall.Images.Add("dir_sync_member", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSyncFolderPartSmall.png")));
			ilTreeSmall.Images.Add("excel", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnExcelSmall.png")));
			ilTreeSmall.Images.Add("file", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnFileSmall.png")));
			ilTreeSmall.Images.Add("image", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnImageSmall.png")));
			ilTreeSmall.Images.Add("movie", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnMovieSmall.png")));
			ilTreeSmall.Images.Add("pdf", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnPdfSmall.png")));
			ilTreeSmall.Images.Add("powerpoint", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnPowerpointSmall.png")));
			ilTreeSmall.Images.Add("sound", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSoundSmall.png")));
			ilTreeSmall.Images.Add("word", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnWordSmall.png")));
			ilTreeSmall.Images.Add("ManualUserFolder", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnManualUserFolderSmall.png")));
			ilTreeSmall.Images.Add("AutoUserFolder", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnAutoUserFolderSmall.png")));
			ilTreeSmall.Images.Add("OnlineStorage", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnOnlineStorageSmall.png")));
			ilTreeSmall.Images.Add("SecurityArea", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSecurityAreaSmall.png")));
			ilTreeSmall.Images.Add("Running", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("iconRunning2.png")));
			ilTreeSmall.Images.Add("Running_1", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("iconRunning2_1.png")));
			ilTreeSmall.Images.Add("Running_2", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("iconRunning2_2.png")));
			ilTreeSmall.Images.Add("Running_3", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("iconRunning2_3.png")));
			ilTreeSmall.Images.Add("Running_4", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("iconRunning2_4.png")));
			ilTreeSmall.Images.Add("Running_5", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("iconRunning2_5.png")));
			ilTreeSmall.Images.Add("Running_6", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("iconRunning2_6.png")));
		}

		/// <summary>
		/// Loads the large and small file-list image lists under the same key names, so one
		/// ImageKey on an item resolves in either view. The large list uses the plain PNGs and the
		/// small list the Small versions that initTreeImageList also loads; the Running keys are
		/// only in the tree list.
		/// </summary>
		public void initFileListImageList(ImageList ilFileListLarge, ImageList imlFileListSmall)
		{
			ilFileListLarge.Images.Clear();

			ilFileListLarge.Images.Add("default", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnThumbDefault.png")));
			ilFileListLarge.Images.Add("dir", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnFolder.png")));
			ilFileListLarge.Images.Add("dir_backup", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnAutoBackupFolder.png")));
			ilFileListLarge.Images.Add("dir_device", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnManualBackupFolder.png")));
			ilFileListLarge.Images.Add("dir_ftpupload", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnFtpUploadFolder.png")));
			ilFileListLarge.Images.Add("dir_group", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnGroupFolder.png")));
			ilFileListLarge.Images.Add("dir_info", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnNoticeFolder.png")));
			ilFileListLarge.Images.Add("dir_mail", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnMailUploadFolder.png")));
			ilFileListLarge.Images.Add("dir_my", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnMyFolder.png")));
			ilFileListLarge.Images.Add("dir_sp", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSmartPhoneFolder.png")));
			ilFileListLarge.Images.Add("dir_transfer", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnTransferFolder.png")));
			ilFileListLarge.Images.Add("dir_sync", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSyncFolderRoot.png")));
			ilFileListLarge.Images.Add("dir_sync_owner", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSyncFolderAuth.png")));
			ilFileListLarge.Images.Add("dir_sync_member", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSyncFolderPart.png")));
			ilFileListLarge.Images.Add("excel", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnExcel.png")));
			ilFileListLarge.Images.Add("file", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnFile.png")));
			ilFileListLarge.Images.Add("image", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnImage.png")));
			ilFileListLarge.Images.Add("movie", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnMovie.png")));
			ilFileListLarge.Images.Add("pdf", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnPdf.png")));
			ilFileListLarge.Images.Add("powerpoint", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnPowerpoint.png")));
			ilFileListLarge.Images.Add("sound", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSound.png")));
			ilFileListLarge.Images.Add("word", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnWord.png")));
			ilFileListLarge.Images.Add("ManualUserFolder", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnManualUserFolder.png")));
			ilFileListLarge.Images.Add("AutoUserFolder", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnAutoUserFolder.png")));
			ilFileListLarge.Images.Add("OnlineStorage", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnOnlineStorage.png")));
			ilFileListLarge.Images.Add("SecurityArea", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSecurityArea.png")));

			// The small list is cleared on its own; clearing only the large list would leave the
			// old small images and repeated keys.
			imlFileListSmall.Images.Clear();

			imlFileListSmall.Images.Add("default", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnThumbDefaultSmall.png")));
			imlFileListSmall.Images.Add("dir", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnFolderSmall.png")));
			imlFileListSmall.Images.Add("dir_backup", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnAutoBackupFolderSmall.png")));
			imlFileListSmall.Images.Add("dir_device", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnManualBackupFolderSmall.png")));
			imlFileListSmall.Images.Add("dir_ftpupload", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnFtpUploadFolderSmall.png")));
			imlFileListSmall.Images.Add("dir_group", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnGroupFolderSmall.png")));
			imlFileListSmall.Images.Add("dir_info", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnNoticeFolderSmall.png")));
			imlFileListSmall.Images.Add("dir_mail", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnMailUploadFolderSmall.png")));
			imlFileListSmall.Images.Add("dir_my", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnMyFolderSmall.png")));
			imlFileListSmall.Images.Add("dir_sp", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSmartPhoneFolderSmall.png")));
			imlFileListSmall.Images.Add("dir_transfer", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnTransferFolderSmall.png")));
			imlFileListSmall.Images.Add("dir_sync", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSyncFolderRootSmall.png")));
			imlFileListSmall.Images.Add("dir_sync_owner", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSyncFolderAuthSmall.png")));
			imlFileListSmall.Images.Add("dir_sync_member", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSyncFolderPartSmall.png")));
			imlFileListSmall.Images.Add("excel", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnExcelSmall.png")));
			imlFileListSmall.Images.Add("file", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnFileSmall.png")));
			imlFileListSmall.Images.Add("image", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnImageSmall.png")));
			imlFileListSmall.Images.Add("movie", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnMovieSmall.png")));
			imlFileListSmall.Images.Add("pdf", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnPdfSmall.png")));
			imlFileListSmall.Images.Add("powerpoint", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnPowerpointSmall.png")));
			imlFileListSmall.Images.Add("sound", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSoundSmall.png")));
			imlFileListSmall.Images.Add("word", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnWordSmall.png")));
			imlFileListSmall.Images.Add("ManualUserFolder", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnManualUserFolderSmall.png")));
			imlFileListSmall.Images.Add("AutoUserFolder", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnAutoUserFolderSmall.png")));
			imlFileListSmall.Images.Add("OnlineStorage", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnOnlineStorageSmall.png")));
			imlFileListSmall.Images.Add("SecurityArea", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSecurityAreaSmall.png")));
		}

		/// <summary>
		/// Delegates to activateModalWindow, so only the dialog chain is activated, not the
		/// property, preview or state windows.
		/// </summary>
		public void activateScreen()
		{
			activateModalWindow();
		}

		/// <summary>
		/// Resets the path bar: blanks the parent label and its tooltip, moves the flow panel to
		/// start at the label's right edge, and hides all six picture and label pairs. The tooltips
		/// of the six entries are left as they are.
		/// </summary>
		public void initPankuzu(Label lblBreadcrumbParent, ToolTip ttBreadcrumbParent, FlowLayoutPanel flpBreadcrumb, PictureBox picBreadcrumb1, VELRINIXLinkLabel lblBreadcrumb1, ToolTip ttBreadcrumb1, PictureBox picBreadcrumb2, VELRINIXLinkLabel lblBreadcrumb2, ToolTip ttBreadcrumb2, PictureBox picBreadcrumb3, VELRINIXLinkLabel lblBreadcrumb3, ToolTip ttBreadcrumb3, PictureBox picBreadcrumb4, VELRINIXLinkLabel lblBreadcrumb4, ToolTip ttBreadcrumb4, PictureBox picBreadcrumb5, VELRINIXLinkLabel lblBreadcrumb5, ToolTip ttBreadcrumb5, PictureBox picBreadcrumb6, Label lblBreadcrumb6, ToolTip ttBreadcrumb6)
		{
			lblBreadcrumbParent.Text = "";
			ttBreadcrumbParent.SetToolTip(lblBreadcrumbParent, "");
			// The panel starts right after the parent label: a label at Left 10 with Width 40 puts
			// the panel at 50.
			flpBreadcrumb.Left = lblBreadcrumbParent.Left + lblBreadcrumbParent.Width;
			picBreadcrumb1.Visible = false;
			lblBreadcrumb1.Visible = false;
			picBreadcrumb2.Visible = false;
			lblBreadcrumb2.Visible = false;
			picBreadcrumb3.Visible = false;
			lblBreadcrumb3.Visible = false;
			picBreadcrumb4.Visible = false;
			lblBreadcrumb4.Visible = false;
			picBreadcrumb5.Visible = false;
			lblBreadcrumb5.Visible = false;
			picBreadcrumb6.Visible = false;
			lblBreadcrumb6.Visible = false;
		}

		/// <summary>
		/// Builds the login label from the nickname in m_p_cLoginData and the connection type in
		/// m_p_cConnectSettings; always returns 0.
		/// </summary>
		public unsafe int dispNickname(Label lblNickname)
		{
			int iRetCode = 0;

			// ログイン中のニックネームと認証方法を表示する
			string sNickname = new String(Module1.getNickname_LoginData(m_p_cLoginData));
			// Names over 15 characters are cut to the first 15 plus an ellipsis, so a 20-character
			// name becomes 16 characters and a 15-character name is kept whole.
			if (15 < sNickname.Length)
			{
				sNickname = sNickname.Substring(0, 15) + "…";
			}

			string sConnectType;
			// Connect type '1' shows 端末認証 (terminal authentication); any other value shows 回線認証
			// (line authentication).
			if ('1' == (char)Module1.getConnectType_ConnectSettings(m_p_cConnectSettings))
			{
				sConnectType = "端末認証";
			}
			else
			{
				sConnectType = "回線認証";
			}
			// Reads as "<name>さんが<type>でログイン中", that is, the user is logged in with that
			// authentication type.
			lblNickname.Text = (sNickname + "さん" + "が" + sConnectType + "で" + "ログイン中");

			return (iRetCode);
		}

		/// <summary>
		/// Re-requests the folder already on screen without adding a history entry; unlike
		/// gotoFileId it leaves the page and file-list mode as they are. When the current folder
		/// record is empty or a dummy item nothing is requested and 0 is returned.
		/// </summary>
		public unsafe int reloadFileList()
		{
			int iRetCode = 0;

			// カレントフォルダを取得できていれば、カレントフォルダ配下のファイルリストを更新する
			if (false == Module1.isNull_FileData(m_p_cFileListFileData) &&
				false == Module1.isDummyItem_FileData(m_p_cFileListFileData))
			{
				// Uses the FileData overload, which passes display mode 0.
				iRetCode = asyncFileList(m_p_cFileListFileData, false);
			}

			return (iRetCode);
		}

		/// <summary>
		/// Selects every list item in index order; always returns 0, also for an empty list.
		/// </summary>
		public int allSelectedFileList(VELRINIXListView lvFileList)
		{
			int j;

			// 先頭アイテムから全てを選択する
			if (0 < lvFileList.Items.Count)
			{
				for (j = 0; j < lvFileList.Items.Count; j++)
				{
					lvFileList.Items[j].Selected = true;
				}
			}

			return 0;
		}

		/// <summary>
		/// Decides whether the dragged or pasted tree nodes and list items may be moved under
		/// p_cToFileData. It returns false for a null item array or a null destination. Each item
		/// must be a VELRINIXTreeNode or a VELRINIXListViewItem. Any other type keeps the previous
		/// item's ID, or null on the first pass.
		/// </summary>
		public unsafe bool checkMovable(object[] items, FileData* p_cToFileData, int iCheckMode)
		{
			// bIsForbidden records that at least one item broke a rule and bHasMovable that at
			// least one passed. Mode 1 fails on the first forbidden item, mode 2 fails only when
			// no item passed, and any other mode returns true after the loop.
			bool bIsMovableTo;
			bool bIsForbidden;
			bool bHasMovable;

			int i;
			string sFromFileId = null;
			string sToFileId;
			string sFromRootFileId = null;
			string sToRootFileId = null;
			string sFromParentFileId;
			Regex reRootFileId;
			Match mRootFileId;
			char chFromKind = '\0';
			char chFromArea = '\0';

			if (null == items)
			{
				return false;
			}

			if (null == p_cToFileData)
			{
				return false;
			}

			// 移動禁止かどうかをチェックする
			bIsForbidden = false;
			bHasMovable = false;
			// Path-style ID of the destination; each source path and the destination root are
			// compared against it below.
			sToFileId = new String(Module1.getFileIdPath_FileData(p_cToFileData));

			// 移動先のルート部分を取得する
			reRootFileId = new Regex("//[^/]+/[^/]+");
			// The root is the first two segments after a leading "//": for "//a/b/c/d" the match
			// is "//a/b". Without a match sToRootFileId stays null.
			mRootFileId = reRootFileId.Match(sToFileId);
			if (true == mRootFileId.Success)
			{
				sToRootFileId = mRootFileId.Value;
			}

			// An empty array skips the loop, and the method then returns true in every mode.
			for (i = 0; i < items.Length; i++)
			{
				// treeNodeからFileDataを取得
				if (typeof(VELRINIXTreeNode) == items[i].GetType())
				{
					sFromFileId = new String(Module1.getFileIdPath_FileData(((VELRINIXTreeNode)items[i]).getFileData()));
					// chFromKind is read from getKind_FileData and chFromArea from
					// getAreaType_FileData.
					chFromKind = Module1.getKind_FileData(((VELRINIXTreeNode)items[i]).getFileData());
					chFromArea = Module1.getAreaType_FileData(((VELRINIXTreeNode)items[i]).getFileData());
				}
				// listViewItemからFileDataを取得
				else if (typeof(VELRINIXListViewItem) == items[i].GetType())
				{
					sFromFileId = new String(Module1.getFileIdPath_FileData(((VELRINIXListViewItem)items[i]).getFileData()));
					chFromKind = Module1.getKind_FileData(((VELRINIXListViewItem)items[i]).getFileData());
					chFromArea = Module1.getAreaType_FileData(((VELRINIXListViewItem)items[i]).getFileData());
				}

				// 移動元の親フォルダのファイルID
				if (34 < sFromFileId.Length)
				{
					// Takes 32 characters ending 33 from the end: for a 100-character path these
					// are indexes 35 to 66, the ID before the last one when IDs are 32 characters
					// joined by '/'. Paths of 34 characters or fewer get "" as parent ID.
					sFromParentFileId = sFromFileId.Substring(sFromFileId.Length - 65, 32);
				}
				else
				{
					sFromParentFileId = "";
				}

				// 1.移動先が移動するフォルダ自身かその配下か
				if (0 <= sToFileId.IndexOf(sFromFileId))
				{
					// Marks the item forbidden; mode 1 returns false at once, any other mode goes
					// on with the next item.
					bIsForbidden = true;
					if (1 == iCheckMode)
					{
						bIsMovableTo = false;
						goto Pt001;
					}
				}
				// 2.移動先が移動元の親フォルダか
				else if (0 == String.Compare(new String(Module1.getFileId_FileData(p_cToFileData)), sFromParentFileId))
				{
					// Moving into the folder the item already sits in is forbidden the same way;
					// the destination's bare file ID is compared with the parent ID cut out above.
					bIsForbidden = true;
					if (1 == iCheckMode)
					{
						bIsMovableTo = false;
						goto Pt001;
					}
				}
				// 3.移動元か移動先が対象領域の場合は、ルートが一致するか
				else if (('d' != chFromKind && '5' == chFromArea) ||
					('d' != Module1.getKind_FileData(p_cToFileData) && '5' == Module1.getAreaType_FileData(p_cToFileData)))
				{
					// Rule 3 applies when either side has a kind other than 'd' with area type
					// '5'. The source root uses the same regex; without a match sFromRootFileId
					// keeps the value from an earlier item, or null for the first.
					mRootFileId = reRootFileId.Match(sFromFileId);
					if (true == mRootFileId.Success)
					{
						sFromRootFileId = mRootFileId.Value;
					}

					// Different roots forbid the item; equal roots, including both null, make it
					// movable.
					if (0 != String.Compare(sFromRootFileId, sToRootFileId))
					{
						bIsForbidden = true;
						if (1 == iCheckMode)
						{
							bIsMovableTo = false;
							goto Pt001;
						}
					}
					else
					{
						bHasMovable = true;
					}
				}
				else
				{
					// An item that meets none of the three rules counts as movable.
					bHasMovable = true;
				}
			}

			// One forbidden and one movable item give false in mode 1 and true in mode 2, since
			// mode 2 fails only when nothing was movable.
			if (1 == iCheckMode)
			{
				if (true == bIsForbidden)
				{
					bIsMovableTo = false;
					goto Pt001;
				}
			}
			else if (2 == iCheckMode)
			{
				if ((true == bIsForbidden) && (false == bHasMovable))
				{
					bIsMovableTo = false;
					goto Pt001;
				}
			}

			bIsMovableTo = true;

		Pt001:
			return (bIsMovableTo);
		}

		/// <summary>
		/// Decides whether items may be copied into p_cToFileData; a null array or destination
		/// gives false. An item is blocked when the destination lies under it. Mode 1 fails if any
		/// item is blocked, mode 2 only if every item is blocked, other modes return true, and an
		/// empty array returns true.
		/// </summary>
		public unsafe bool checkCopyable(object[] items, FileData* p_cToFileData, int iCheckMode)
		{
			bool bIsCopyableTo;
			bool bIsFolder;
			int i;
			string sParentFoldersFileId = null;
			string sToFileId;

			if (null == items)
			{
				bIsCopyableTo = false;
				goto Pt001;
			}

			if (null == p_cToFileData)
			{
				bIsCopyableTo = false;
				goto Pt001;
			}

			// コピー禁止かどうかをチェックする
			bIsFolder = false;
			// Inside the loop bIsCopyableTo means at least one item is not blocked; its final
			// value is set after the loop.
			bIsCopyableTo = false;
			for (i = 0; i < items.Length; i++)
			{
				// treeNodeからFileDataを取得
				if (typeof(VELRINIXTreeNode) == items[i].GetType())
				{
					// The added '/' limits the match to descendants: "//a/b" becomes "//a/b/",
					// which blocks "//a/b/c" but not "//a/bc" nor "//a/b" itself. An item of any
					// other type reuses the previous item's path.
					sParentFoldersFileId = new String(Module1.getFileIdPath_FileData(((VELRINIXTreeNode)items[i]).getFileData())) + "/";
				}
				// listViewItemからFileDataを取得
				else if (typeof(VELRINIXListViewItem) == items[i].GetType())
				{
					sParentFoldersFileId = new String(Module1.getFileIdPath_FileData(((VELRINIXListViewItem)items[i]).getFileData())) + "/";
				}

				// コピー先がコピー元フォルダの配下か
				sToFileId = new String(Module1.getFileIdPath_FileData(p_cToFileData));
				if (0 <= sToFileId.IndexOf(sParentFoldersFileId))
				{
					bIsFolder = true;
					if (1 == iCheckMode)
					{
						bIsCopyableTo = false;
						goto Pt001;
					}
				}
				else
				{
					bIsCopyableTo = true;
				}
			}

			if (1 == iCheckMode)
			{
				if (true == bIsFolder)
				{
					bIsCopyableTo = false;
					goto Pt001;
				}
			}
			else if (2 == iCheckMode)
			{
				// Mode 2 fails only when some item was blocked and none passed.
				if (true == bIsFolder && false == bIsCopyableTo)
				{
					bIsCopyableTo = false;
					goto Pt001;
				}
			}

			bIsCopyableTo = true;

		Pt001:
			return (bIsCopyableTo);
		}

		/// <summary>
		/// Records one online storage tree node as the copy source: source control 1, source type
		/// 2. When CheckConflicting returns non-zero nothing is recorded and the code goes to
		/// CopyErrorHandling. Does nothing for a null node and always returns 0.
		/// </summary>
		public unsafe int copyInOnlineStorage(VELRINIXTreeView treeView, VELRINIXTreeNode treeNode)
		{
			int iRetCode;

			// ツリーが選択された場合
			if (null != treeNode)
			{
				iRetCode = CheckConflicting();
				if (iRetCode == 0)
				{
					// コピー元情報を退避する
					m_iSourceControl = 1;
					// The source parent comes from the node's parent when that has FileData; a
					// node without one clears the parent record instead.
					if (null != treeNode.Parent &&
						null != ((VELRINIXTreeNode)(treeNode.Parent)).getFileData())
					{
						Module1.setFileData_FileData(m_p_cSourceParentFileData, ((VELRINIXTreeNode)(treeNode.Parent)).getFileData());
					}
					else
					{
						Module1.clear_FileData(m_p_cSourceParentFileData);
					}
					m_iSourceType = 2;
					// The old source clones are disposed before the array is replaced, so only the
					// latest copy or cut is kept.
					releaseSourceFileList();
					m_a_oSourceFileList = new object[1];
					// The clone is then given the original node's FileData pointer, so the
					// recorded source points at the same native record as the tree node.
					m_a_oSourceFileList[0] = treeNode.Clone();
					((VELRINIXTreeNode)m_a_oSourceFileList[0]).setFileData(treeNode.getFileData());

					// クリップボードをクリアする
					Module1.clearclipboard();
				}
				else
				{
					CopyErrorHandling(iRetCode);
				}
			}

			return 0;
		}

		/// <summary>
		/// Same as copyInOnlineStorage but records source type 1, the cut case.
		/// </summary>
		public unsafe int cutInOnlineStorage(VELRINIXTreeView treeView, VELRINIXTreeNode treeNode)
		{
			int iRetCode;

			// ツリーが選択された場合
			if (null != treeNode)
			{
				iRetCode = CheckConflicting();
				if (iRetCode == 0)
				{
					// コピー元情報を退避する
					m_iSourceControl = 1;
					if (null != treeNode.Parent &&
						null != ((VELRINIXTreeNode)(treeNode.Parent)).getFileData())
					{
						Module1.setFileData_FileData(m_p_cSourceParentFileData, ((VELRINIXTreeNode)(treeNode.Parent)).getFileData());
					}
					else
					{
						Module1.clear_FileData(m_p_cSourceParentFileData);
					}
					m_iSourceType = 1;
					releaseSourceFileList();
					m_a_oSourceFileList = new object[1];
					m_a_oSourceFileList[0] = treeNode.Clone();
					((VELRINIXTreeNode)m_a_oSourceFileList[0]).setFileData(treeNode.getFileData());

					// クリップボードをクリアする
					Module1.clearclipboard();
				}
				else
				{
					CopyErrorHandling(iRetCode);
				}
			}

			return 0;
		}

		/// <summary>
		/// Records a security space tree node as the copy source: source control 2, source type 2.
		/// </summary>
		public unsafe int copyInSecuritySpace(VELRINIXTreeView treeView, VELRINIXTreeNode treeNode)
		{
			int iRetCode;

			// ツリーが選択された場合
			if (null != treeNode)
			{
				iRetCode = CheckConflicting();
				if (iRetCode == 0)
				{
					// コピー元情報を退避する
					m_iSourceControl = 2;
					if (null != treeNode.Parent &&
						null != ((VELRINIXTreeNode)(treeNode.Parent)).getFileData())
					{
						Module1.setFileData_FileData(m_p_cSourceParentFileData, ((VELRINIXTreeNode)(treeNode.Parent)).getFileData());
					}
					else
					{
						Module1.clear_FileData(m_p_cSourceParentFileData);
					}
					m_iSourceType = 2;
					releaseSourceFileList();
					m_a_oSourceFileList = new object[1];
					m_a_oSourceFileList[0] = treeNode.Clone();
					((VELRINIXTreeNode)m_a_oSourceFileList[0]).setFileData(treeNode.getFileData());

					// クリップボードをクリアする
					Module1.clearclipboard();
				}
				else
				{
					CopyErrorHandling(iRetCode);
				}
			}

			return 0;
		}

		/// <summary>
		/// Security space cut: source control 2, source type 1.
		/// </summary>
		public unsafe int cutInSecuritySpace(VELRINIXTreeView treeView, VELRINIXTreeNode treeNode)
		{
			int iRetCode;

			// ツリーが選択された場合
			if (null != treeNode)
			{
				iRetCode = CheckConflicting();
				if (iRetCode == 0)
				{
					// コピー元情報を退避する
					m_iSourceControl = 2;
					if (null != treeNode.Parent &&
						null != ((VELRINIXTreeNode)(treeNode.Parent)).getFileData())
					{
						Module1.setFileData_FileData(m_p_cSourceParentFileData, ((VELRINIXTreeNode)(treeNode.Parent)).getFileData());
					}
					else
					{
						Module1.clear_FileData(m_p_cSourceParentFileData);
					}
					m_iSourceType = 1;
					releaseSourceFileList();
					m_a_oSourceFileList = new object[1];
					m_a_oSourceFileList[0] = treeNode.Clone();
					((VELRINIXTreeNode)m_a_oSourceFileList[0]).setFileData(treeNode.getFileData());

					// クリップボードをクリアする
					Module1.clearclipboard();
				}
				else
				{
					CopyErrorHandling(iRetCode);
				}
			}

			return 0;
		}

		/// <summary>
		/// Records every selected file-list item as the copy source: source control 3, source type
		/// 2, with the folder on screen as source parent. Does nothing with an empty selection and
		/// always returns 0.
		/// </summary>
		public unsafe int copyInFileList(VELRINIXListView listView)
		{
			int iRetCode;
			int i;

			// リストが選択された場合
			if (0 < listView.SelectedItems.Count)
			{
				iRetCode = CheckConflicting();
				if (iRetCode == 0)
				{
					// コピー元情報を退避する
					m_iSourceControl = 3;
					Module1.setFileData_FileData(m_p_cSourceParentFileData, m_p_cFileListFileData);
					m_iSourceType = 2;
					releaseSourceFileList();
					m_a_oSourceFileList = new object[listView.SelectedItems.Count];
					if (0 < listView.SelectedItems.Count)
					{
						for (i = 0; i < listView.SelectedItems.Count; i++)
						{
							// Each clone keeps the selected item's FileData pointer, in selection
							// order.
							m_a_oSourceFileList[i] = listView.SelectedItems[i].Clone();
							((VELRINIXListViewItem)m_a_oSourceFileList[i]).setFileData(((VELRINIXListViewItem)listView.SelectedItems[i]).getFileData());
						}
					}

					// クリップボードをクリアする
					Module1.clearclipboard();
				}
				else
				{
					CopyErrorHandling(iRetCode);
				}
			}

			return 0;
		}

		/// <summary>
		/// File-list cut: source control 3, source type 1, otherwise the same as copyInFileList.
		/// </summary>
		public unsafe int cutInFileList(VELRINIXListView listView)
		{
			int iRetCode;
			int i;

			// リストが選択された場合
			if (0 < listView.SelectedItems.Count)
			{
				iRetCode = CheckConflicting();
				if (iRetCode == 0)
				{
					// コピー元情報を退避する
					m_iSourceControl = 3;
					Module1.setFileData_FileData(m_p_cSourceParentFileData, m_p_cFileListFileData);
					m_iSourceType = 1;
					releaseSourceFileList();
					m_a_oSourceFileList = new object[listView.SelectedItems.Count];
					if (0 < listView.SelectedItems.Count)
					{
						for (i = 0; i < listView.SelectedItems.Count; i++)
						{
							m_a_oSourceFileList[i] = listView.SelectedItems[i].Clone();
							((VELRINIXListViewItem)m_a_oSourceFileList[i]).setFileData(((VELRINIXListViewItem)listView.SelectedItems[i]).getFileData());
						}
					}

					// クリップボードをクリアする
					Module1.clearclipboard();
				}
				else
				{
					CopyErrorHandling(iRetCode);
				}
			}
			return 0;
		}

		/// <summary>
		/// Opens a preview or detail window for each selected item through openPreviewScreen, which
		/// clones the items first; returns its code, or 0 when nothing is selected.
		/// </summary>
		public int previewInFileList(VELRINIXListView listView)
		{
			int iRetCode = 0;

			// リストが選択された場合
			if (0 < listView.SelectedItems.Count)
			{
				// プレビュー画面を開く
				iRetCode = openPreviewScreen(listView.SelectedItems);
				if (0 != iRetCode)
				{
					goto Pt001;
				}
			}

		Pt001:
			return (iRetCode);
		}

		/// <summary>
		/// Opens the rename screen for the first selected item only, with its current file name and
		/// source control 3.
		/// </summary>
		public unsafe int renameInFileList(VELRINIXListView listView)
		{
			int iRetCode = 0;

			// リストが選択された場合
			if (0 < listView.SelectedItems.Count)
			{
				// 名前変更画面を開く
				iRetCode = openRenameScreen(((VELRINIXListViewItem)listView.SelectedItems[0]),
					new String(Module1.getFileName_FileData(((VELRINIXListViewItem)listView.SelectedItems[0]).getFileData())),
					3);

				if (0 != iRetCode)
				{
					goto Pt001;
				}
			}

		Pt001:
			return (iRetCode);
		}

		/// <summary>
		/// Starts asyncTag for the selection; in this class asyncTag returns 0 without doing
		/// anything.
		/// </summary>
		public int tagSettingsInFileList(VELRINIXListView listView)
		{
			int iRetCode = 0;

			// リストが選択された場合
			if (0 < listView.SelectedItems.Count)
			{
				iRetCode = asyncTag(listView.SelectedItems);
				if (0 != iRetCode)
				{
					goto Pt001;
				}
			}

		Pt001:
			return (iRetCode);
		}

		/// <summary>
		/// Clones the selection and opens the delete confirmation with the folder on screen as
		/// parent and source control 3; returns that screen's code, 0 with no selection.
		/// </summary>
		public unsafe int deleteInFileList(VELRINIXListView listView)
		{
			int iRetCode = 0;
			object[] items;
			int i;

			// リストが選択された場合
			if (0 < listView.SelectedItems.Count)
			{
				items = new object[listView.SelectedItems.Count];
				if (0 < listView.SelectedItems.Count)
				{
					for (i = 0; i < listView.SelectedItems.Count; i++)
					{
						items[i] = listView.SelectedItems[i].Clone();
					}
				}

				// 削除確認画面を開く
				iRetCode = openDeleteConfirmScreen(items, m_p_cFileListFileData, 3);
				if (0 != iRetCode)
				{
					goto Pt001;
				}
			}

		Pt001:
			return (iRetCode);
		}

		/// <summary>
		/// Asks for a local folder and, on OK, hands the selection and that folder to asyncDownload
		/// with "NO_PARAM" as the target date argument; Cancel returns 0 with nothing started.
		/// </summary>
		public unsafe int downloadInFileList(VELRINIXListView listView, FileData* p_cBaseFileData)
		{
			int iRetCode = 0;
			FolderBrowserDialog cDialog;

			// リストが選択された場合
			if (0 < listView.SelectedItems.Count)
			{
				// ダウンロードフォルダ選択ダイアログを生成する
				cDialog = new FolderBrowserDialog();

				// ダイアログの説明文を指定する
				cDialog.Description = "ダウンロード先フォルダを指定してください。";

				// デスクトップフォルダを初期フォルダに設定する
				cDialog.RootFolder = System.Environment.SpecialFolder.Desktop;

				// [新しいフォルダ]ボタンを非表示にする
				cDialog.ShowNewFolderButton = false;

				// Shown with this form as owner, so the dialog is modal to it and returns only
				// after the user closes it.
				if (DialogResult.OK == cDialog.ShowDialog(this))
				{
					// 選択されたフォルダへダウンロードする
					iRetCode = asyncDownload(p_cBaseFileData, listView.SelectedItems, cDialog.SelectedPath, "NO_PARAM");
					if (0 != iRetCode)
					{
						goto Pt001;
					}
				}
			}

		Pt001:
			return (iRetCode);
		}

		/// <summary>
		/// Opens the property screen for the selection; always returns 0, because
		/// openPropertyScreen returns nothing.
		/// </summary>
		public int propertyInFileList(VELRINIXListView listView)
		{
			int iRetCode = 0;

			// リストが選択された場合
			if (0 < listView.SelectedItems.Count)
			{
				// プロパティ画面を開く
				openPropertyScreen(listView.SelectedItems);
			}

			return (iRetCode);
		}

		/// <summary>
		/// Calls asyncLoadRestorePoint with mode 1 for the first selected item;
		/// generationDownloadInFileList makes the same call with mode 2.
		/// </summary>
		public unsafe int restoreInFileList(VELRINIXListView listView)
		{
			int iRetCode = 0;

			// リストが選択された場合
			if (0 < listView.SelectedItems.Count)
			{
				// 単純戻し画面を開く
				iRetCode = asyncLoadRestorePoint(((VELRINIXListViewItem)listView.SelectedItems[0]).getFileData(), 1);
				if (0 != iRetCode)
				{
					goto Pt001;
				}
			}

		Pt001:
			return (iRetCode);
		}

		public unsafe int generationDownloadInFileList(VELRINIXListView listView)
		{
			int iRetCode = 0;

			// リストが選択された場合
			if (0 < listView.SelectedItems.Count)
			{
				iRetCode = asyncLoadRestorePoint(((VELRINIXListViewItem)listView.SelectedItems[0]).getFileData(), 2);
				if (0 != iRetCode)
				{
					goto Pt001;
				}
			}

		Pt001:
			return (iRetCode);
		}

		/// <summary>
		/// Opens the create-folder screen under p_cFileData only when its file ID is non-empty; a
		/// null record or empty ID returns 0 with nothing opened.
		/// </summary>
		public unsafe int createFolderInFileList(FileData* p_cFileData)
		{
			int iRetCode = 0;

			char* pa_chFileId;
			char* p_chFileId;

			if (null != p_cFileData)
			{
				// FileIdが空でない場合のみ登録可能
				p_chFileId = Module1.getFileId_FileData(p_cFileData);
				// Walks the ID as 16-bit characters to its zero terminator, so the pointer
				// difference is the length, e.g. 32 for a 32-character ID and 0 for an empty one.
				for (pa_chFileId = p_chFileId; 0 != *((short*)(pa_chFileId)); pa_chFileId = pa_chFileId + 1) ;
				if (0 < (pa_chFileId - p_chFileId))
				{
					// 新規フォルダ作成画面を開く
					iRetCode = openCreateFolderScreen(p_cFileData, 3);
					if (0 != iRetCode)
					{
						goto Pt001;
					}
				}
			}

		Pt001:
			return (iRetCode);
		}

		/// <summary>
		/// Copies the ListView selection into an object array and calls the object[] overload. A
		/// null folder, selection or info pointer leaves the struct untouched.
		/// </summary>
		public unsafe void checkRightClickMenuEnabled(FileData* p_cParentFolderData, System.Windows.Forms.ListView.SelectedListViewItemCollection selectedItems, S_RIGHT_CLICK_MENU_INFO* p_stRightClickMenuInfo, int iItemType)
		{
			if (null != p_cParentFolderData)
			{
				if (null != selectedItems && null != p_stRightClickMenuInfo)
				{
					int i;

					object[] items = new object[selectedItems.Count];
					if (0 < selectedItems.Count)
					{
						for (i = 0; i < selectedItems.Count; i++)
						{
							// Items are passed as they are, not cloned, unlike the copy and
							// preview paths.
							items[i] = selectedItems[i];
						}
					}

					checkRightClickMenuEnabled(p_cParentFolderData, items, p_stRightClickMenuInfo, iItemType);
				}
			}
		}

		/// <summary>
		/// Sets the file-list menu flags for the selected items (none: the blank area of the
		/// folder). Copy, download and properties need real items; cut, delete, rename, tagging
		/// and folder creation also need a folder that is not view-only; preview, rename and a
		/// generation download take one item; paste needs something copied or cut (or PC files
		/// on the clipboard); restore is for the backup area. The Office, auto-delete and sync
		/// entries are left to their own checks.
		/// </summary>
		public unsafe void checkRightClickMenuEnabled(FileData* p_cParentFolderData, object[] items, S_RIGHT_CLICK_MENU_INFO* p_stRightClickMenuInfo, int iItemType)
		{
			// The struct is reset to its default just below, so every flag this method does not
			// set ends as 0, including the ones the doc leaves to other checks.
			int i;
			int iCount = (null == items) ? 0 : items.Length;
			// A view-only folder, or any view-only item found below, blocks cut, delete, rename,
			// tagging, folder creation and paste.
			bool bViewOnly = (null != p_cParentFolderData) && Module1.isViewOnly_FileData(p_cParentFolderData);
			bool bSecuritySpace = (null != p_cParentFolderData) && Module1.isSecuritySpace_FileData(p_cParentFolderData);
			bool bAllFiles = true;
			bool bAnyVirtual = false;
			// Paste has a source when a copy or cut recorded items, or when PC files are on the
			// clipboard.
			bool bHasSource = (null != m_a_oSourceFileList && 0 < m_a_oSourceFileList.Length) || VELRINIXCommonLib.JSCPB_FileExistOnClipboard();
			FileData* p_cFileData;

			*p_stRightClickMenuInfo = new S_RIGHT_CLICK_MENU_INFO();
			for (i = 0; i < iCount; i++)
			{
				// Anything that is not a VELRINIXTreeNode is cast to VELRINIXListViewItem.
				p_cFileData = (items[i] is VELRINIXTreeNode) ? ((VELRINIXTreeNode)items[i]).getFileData() : ((VELRINIXListViewItem)items[i]).getFileData();
				// File type '1' is the folder type, as addTreeNode's check shows, so one folder in
				// the selection makes bAllFiles false.
				if ('1' == Module1.getFileType_FileData(p_cFileData))
				{
					bAllFiles = false;
				}
				// Virtual and dummy items cannot be copied, cut, deleted, renamed or downloaded.
				if (Module1.isVirtual_FileData(p_cFileData) || Module1.isDummyItem_FileData(p_cFileData))
				{
					bAnyVirtual = true;
				}
				if (Module1.isViewOnly_FileData(p_cFileData))
				{
					bViewOnly = true;
				}
			}

			// Every show flag is set, except restore, which is shown only in the security space.
			p_stRightClickMenuInfo->bCopyShowFlg = 1;
			p_stRightClickMenuInfo->bCutShowFlg = 1;
			p_stRightClickMenuInfo->bPasteShowFlg = 1;
			p_stRightClickMenuInfo->bPreviewShowFlg = 1;
			p_stRightClickMenuInfo->bRenameShowFlg = 1;
			p_stRightClickMenuInfo->bTagSettingShowFlg = 1;
			p_stRightClickMenuInfo->bDeleteShowFlg = 1;
			p_stRightClickMenuInfo->bDownloadShowFlg = 1;
			p_stRightClickMenuInfo->bGenetationDownloadShowFlg = 1;
			p_stRightClickMenuInfo->bPropertyShowFlg = 1;
			p_stRightClickMenuInfo->bCreateFolderShowFlg = 1;
			p_stRightClickMenuInfo->bRestoreShowFlg = (sbyte)(bSecuritySpace ? 1 : 0);

			p_stRightClickMenuInfo->bCreateFolder = (sbyte)(bViewOnly ? 0 : 1);
			// Blank area: only create folder and paste can be enabled; a copied source in a
			// writable folder enables both.
			if (0 == iCount)
			{
				p_stRightClickMenuInfo->bPaste = (sbyte)((bHasSource && !bViewOnly) ? 1 : 0);
				return;
			}
			// Two selected files in a writable folder with nothing copied enable copy, cut,
			// delete, tagging, download and properties; rename, preview, generation download and
			// paste all need exactly one item, and paste also needs that item to be a folder.
			p_stRightClickMenuInfo->bCopy = (sbyte)(bAnyVirtual ? 0 : 1);
			p_stRightClickMenuInfo->bCut = (sbyte)((bAnyVirtual || bViewOnly) ? 0 : 1);
			p_stRightClickMenuInfo->bDelete = (sbyte)((bAnyVirtual || bViewOnly) ? 0 : 1);
			p_stRightClickMenuInfo->bRename = (sbyte)((1 == iCount && !bAnyVirtual && !bViewOnly) ? 1 : 0);
			p_stRightClickMenuInfo->bTagSetting = (sbyte)((bAllFiles && !bViewOnly) ? 1 : 0);
			p_stRightClickMenuInfo->bPreview = (sbyte)((1 == iCount && bAllFiles) ? 1 : 0);
			p_stRightClickMenuInfo->bDownload = (sbyte)(bAnyVirtual ? 0 : 1);
			p_stRightClickMenuInfo->bGenetationDownload = (sbyte)((1 == iCount && bAllFiles) ? 1 : 0);
			p_stRightClickMenuInfo->bProperty = 1;
			p_stRightClickMenuInfo->bPaste = (sbyte)((1 == iCount && !bAllFiles && bHasSource && !bViewOnly) ? 1 : 0);
			p_stRightClickMenuInfo->bRestore = (sbyte)((bSecuritySpace && 1 == iCount) ? 1 : 0);
		}

		/// <summary>
		/// Appends the file ID of p_cFileData as the new current history entry. Entries after the
		/// current index are dropped first, and the oldest entry is dropped when ten are held.
		/// </summary>
		public unsafe void addHistory(FileData* p_cFileData)
		{
			int i;

			// 表示中のヒストリより後ろの履歴は消しておく。
			i = m_pa_historyList.Count - 1;
			// Eight entries with index 3 lose entries 7, 6, 5 and 4, leaving four; the new ID
			// becomes entry 4 and the index 4.
			if (m_iDispHistoryIdx < i)
			{
				for (; m_iDispHistoryIdx < i; i--)
				{
					m_pa_historyList.RemoveAt(i);
				}
			}

			// 10件溜まっていれば、最古を削除する。
			if (10 <= m_pa_historyList.Count)
			{
				// With ten entries, entry 0 goes before the append, so the count never goes past
				// ten and the index ends at 9.
				m_pa_historyList.RemoveAt(0);
			}

			// ファイルＩＤを保存する
			m_pa_historyList.Add(new String(Module1.getFileId_FileData(p_cFileData)));

			// 現在表示中のヒストリは最後に追加したものになる
			m_iDispHistoryIdx = m_pa_historyList.Count - 1;
		}

		/// <summary>
		/// Starts a fresh folder request: sets file-list mode and page to 1, then calls the char*
		/// overload of asyncFileList with display mode 0, passing bAddHistoryFlg through.
		/// </summary>
		public unsafe int gotoFileId(char* pa_chFileId, bool bAddHistoryFlg)
		{
			m_iFileListApiMode = 1;
			m_lCurrentPage = 1;
			return asyncFileList(pa_chFileId, bAddHistoryFlg);
		}


		/// <summary>
		/// Shows the retrieving layer: records which tree or the list had focus, greys the search
		/// box, search panel and both trees, disables the header, body and footer panels and the
		/// list, then shows pnlRetrieving. hideRetrieving with the same controls reverses each
		/// step.
		/// </summary>
		public void dispRetrieving(VELRINIXTreeView tvOnlineStorage,
								   VELRINIXTreeView tvSecuritySpace,
								   VELRINIXListView lvFileList,
								   TextBox txtSearch,
								   Panel pnlSearch,
								   SplitContainer scHeader,
								   SplitContainer scBody,
								   SplitContainer scFooter,
								   Panel pnlRetrieving)
		{
			// 取得中レイヤーを表示する
			if (true == tvOnlineStorage.Focused)
			{
				m_iFocusPos = 1;
			}
			else if (true == tvSecuritySpace.Focused)
			{
				m_iFocusPos = 2;
			}
			else if (true == lvFileList.Focused)
			{
				m_iFocusPos = 3;
			}
			else
			{
				// 0 means none of the three had focus, and hideRetrieving then moves focus
				// nowhere.
				m_iFocusPos = 0;
			}

			// 色を灰色にする
			txtSearch.BackColor = SystemColors.Control;
			pnlSearch.BackColor = SystemColors.Control;
			tvOnlineStorage.BackColor = SystemColors.Control;
			tvSecuritySpace.BackColor = SystemColors.Control;

			scHeader.Panel2.Enabled = false;
			scBody.Panel1.Enabled = false;
			lvFileList.Enabled = false;
			scFooter.Panel2.Enabled = false;

			pnlRetrieving.Visible = true;
		}

		/// <summary>
		/// Restores the window colours, re-enables the panels and the list, hides the layer, and
		/// only then moves focus, since a disabled control cannot take it.
		/// </summary>
		public void hideRetrieving(VELRINIXTreeView tvOnlineStorage,
								   VELRINIXTreeView tvSecuritySpace,
								   VELRINIXListView lvFileList,
								   TextBox txtSearch,
								   Panel pnlSearch,
								   SplitContainer scHeader,
								   SplitContainer scBody,
								   SplitContainer scFooter,
								   Panel pnlRetrieving)
		{
			// 取得中レイヤーを隠す
			// 色を戻す
			txtSearch.BackColor = SystemColors.Window;
			pnlSearch.BackColor = SystemColors.Window;
			tvOnlineStorage.BackColor = SystemColors.Window;
			tvSecuritySpace.BackColor = SystemColors.Window;

			scHeader.Panel2.Enabled = true;
			scBody.Panel1.Enabled = true;
			lvFileList.Enabled = true;
			scFooter.Panel2.Enabled = true;

			pnlRetrieving.Visible = false;

			//フォーカスがあったエリアにフォーカスが戻る
			switch (m_iFocusPos)
			{
				case 1:
					tvOnlineStorage.Focus();
					break;
				case 2:
					tvSecuritySpace.Focus();
					break;
				case 3:
					lvFileList.Focus();
					break;
			}
		}

		/// <summary>
		/// Removes the list item whose file ID equals that of p_cFileData, searching from the last
		/// item backwards; only the first match found is removed.
		/// </summary>
		public unsafe void deleteListViewItem(VELRINIXListView lvFileList, FileData* p_cFileData)
		{
			int i;

			if (null != lvFileList && null != p_cFileData)
			{
				for (i = lvFileList.Items.Count - 1; 0 <= i; i--)
				{
					if (null != ((VELRINIXListViewItem)lvFileList.Items[i]).getFileData())
					{
						char* p_chFileId = Module1.getFileId_FileData(((VELRINIXListViewItem)lvFileList.Items[i]).getFileData());
						char* p_chTargetFileId = Module1.getFileId_FileData(p_cFileData);

						// ファイルIDが一致するか比較する
						while (*((short*)p_chTargetFileId) == *((short*)p_chFileId) && 0 != *((short*)p_chTargetFileId))
						{
							p_chFileId = p_chFileId + 1;
							p_chTargetFileId = p_chTargetFileId + 1;
						}

						// Both strings ended together only when they are equal: "ab" against "abc"
						// stops at the terminator of "ab" while the other still has 'c', so no
						// match.
						if (0 == ((short*)p_chTargetFileId)[0] &&
						0 == ((short*)p_chFileId)[0])
						{
							lvFileList.Items[i].Remove();
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Removes the list items for each tree node or list item in items, using its current or
		/// its old FileData, then restripes the rows in Details view. An item of any other type
		/// reuses the previous item's FileData.
		/// </summary>
		public unsafe void deleteListViewItem(VELRINIXListView lvFileList, object[] items, bool bOldFileData)
		{
			if (null != lvFileList && null != items)
			{
				int i;
				FileData* p_cFileData = null;
				Color bgColor = new Color();

				bgColor = SystemColors.Window;

				for (i = 0; i < items.Length; i++)
				{
					if (typeof(VELRINIXTreeNode) == items[i].GetType())
					{
						if (bOldFileData)
						{
							p_cFileData = ((VELRINIXTreeNode)items[i]).getOldFileData();
						}
						else
						{
							p_cFileData = ((VELRINIXTreeNode)items[i]).getFileData();
						}
					}
					else if (typeof(VELRINIXListViewItem) == items[i].GetType())
					{
						if (bOldFileData)
						{
							p_cFileData = ((VELRINIXListViewItem)items[i]).getOldFileData();
						}
						else
						{
							p_cFileData = ((VELRINIXListViewItem)items[i]).getFileData();
						}
					}

					if (null != p_cFileData)
					{
						deleteListViewItem(lvFileList, p_cFileData);
					}
				}

				// 詳細表示の場合は背景色を塗り直す
				if (View.Details == lvFileList.View)
				{
					// Removing rows shifts the alternation, so every row is recoloured: even rows
					// get BG_COLOR1 and odd rows BG_COLOR2, on the item and all its subitems.
					for (int l = 0; l < lvFileList.Items.Count; l++)
					{
						if (0 == l % 2)
						{
							bgColor = ListviewExtensions.BG_COLOR1;
						}
						else
						{
							bgColor = ListviewExtensions.BG_COLOR2;
						}

						lvFileList.Items[l].BackColor = bgColor;

						for (int j = 0; j < lvFileList.Items[l].SubItems.Count; j++)
						{
							lvFileList.Items[l].SubItems[j].BackColor = bgColor;
						}
					}
				}

			}
		}

		/// <summary>
		/// Adds a folder node for p_cFileData under the node found for p_cParentFileData's client
		/// path; files, and calls with any null argument, are ignored.
		/// </summary>
		public unsafe void addTreeNode(VELRINIXTreeView treeView, FileData* p_cParentFileData, FileData* p_cFileData)
		{
			// ディレクトリ以外はノードを登録しない
			if (null != treeView && null != p_cParentFileData &&
				null != p_cFileData && '1' == Module1.getFileType_FileData(p_cFileData))
			{
				string[] saPath = VELRINIXCommon.convertFilePathToClientPath(p_cParentFileData,
					m_p_cLoginData,
					m_p_cAutobackupfolderList,
					m_p_cManualbackupfolderList);

				// The search starts below the first root node, using the first entry of the
				// converted client path.
				VELRINIXTreeNode parentnode = VELRINIXTreeView.findNode(treeView.Nodes[0].Nodes, saPath[0]);

				// A parent whose children are still the "..." placeholder is left alone.
				if (null != parentnode && false == parentnode.getChildDummyFlg())
				{
					int i;
					char* p_chFileId;
					char* p_chTargetFileId;

					VELRINIXTreeNode cTargetNode;

					for (i = 0; i < parentnode.Nodes.Count; i++)
					{
						p_chFileId = Module1.getFileId_FileData(p_cFileData);
						p_chTargetFileId = Module1.getFileId_FileData(((VELRINIXTreeNode)parentnode.Nodes[i]).getFileData());

						// ファイルIDが一致するか比較する
						while (*((short*)p_chTargetFileId) == *((short*)p_chFileId) && 0 != *((short*)p_chTargetFileId))
						{
							p_chFileId = p_chFileId + 1;
							p_chTargetFileId = p_chTargetFileId + 1;
						}

						// 既に登録済みの場合は追加しない
						if (0 == *((short*)p_chTargetFileId) && 0 == *((short*)p_chFileId))
						{
							// A child with the same file ID means the folder is already shown, so
							// nothing is added.
							return;
						}
					}

					cTargetNode = new VELRINIXTreeNode();
					cTargetNode.Name = "addTreeNode1";

					cTargetNode.Text = new String(Module1.getFileName_FileData(p_cFileData));
					cTargetNode.ImageKey = "dir";
					cTargetNode.SelectedImageKey = cTargetNode.ImageKey;
					cTargetNode.setFileData(p_cFileData);
					// The new node gets the same "..." placeholder and dummy flag, the state that
					// makes this method skip it as a parent.
					cTargetNode.Nodes.Add("...");
					cTargetNode.setChildDummyFlg(true);

					parentnode.Nodes.Add(cTargetNode);
				}
			}

		}

		/// <summary>
		/// Sends each item to the security space tree when its FileData is in the security space
		/// and to the online storage tree otherwise, then adds it under p_cParentFileData.
		/// </summary>
		public unsafe void addTreeNode(VELRINIXTreeView tvOnlineStorage, VELRINIXTreeView tvSecuritySpace, FileData* p_cParentFileData, object[] items)
		{
			if (null != tvOnlineStorage && null != tvSecuritySpace && null != p_cParentFileData &&
				null != items)
			{
				int i;
				FileData* p_cFileData = null;

				for (i = 0; i < items.Length; i++)
				{
					if (typeof(VELRINIXTreeNode) == items[i].GetType())
					{
						p_cFileData = ((VELRINIXTreeNode)items[i]).getFileData();
					}
					else if (typeof(VELRINIXListViewItem) == items[i].GetType())
					{
						p_cFileData = ((VELRINIXListViewItem)items[i]).getFileData();
					}

					if (null != p_cFileData)
					{
						VELRINIXTreeView cTree;
						if (true == Module1.isSecuritySpace_FileData(p_cFileData))
						{
							cTree = tvSecuritySpace;
						}
						else
						{
							cTree = tvOnlineStorage;
						}

						addTreeNode(cTree, p_cParentFileData, p_cFileData);
					}
				}
			}
		}

		/// <summary>
		/// Finds the node for a folder by its converted client path and removes it with all its
		/// children; files, or a path with no node, change nothing.
		/// </summary>
		public unsafe void deleteTreeNode(VELRINIXTreeView treeView, FileData* p_cFileData)
		{
			// ディレクトリ以外はノードを削除しない
			if (null != treeView && null != p_cFileData &&
				'1' == Module1.getFileType_FileData(p_cFileData))
			{
				string[] saPath = VELRINIXCommon.convertFilePathToClientPath(p_cFileData,
					m_p_cLoginData,
					m_p_cAutobackupfolderList,
					m_p_cManualbackupfolderList);

				VELRINIXTreeNode cTargetNode = VELRINIXTreeView.findNode(treeView.Nodes[0].Nodes, saPath[0]);
				if (null != cTargetNode)
				{
					cTargetNode.Remove();
				}
			}
		}

		/// <summary>
		/// Removes the tree nodes for items, choosing the tree per item as addTreeNode does;
		/// bOldFileData selects the old FileData of each item instead of the current one.
		/// </summary>
		public unsafe void deleteTreeNode(VELRINIXTreeView tvOnlineStorage, VELRINIXTreeView tvSecuritySpace, object[] items, bool bOldFileData)
		{
			if (null != tvOnlineStorage && null != tvSecuritySpace && null != items)
			{
				int i;
				FileData* p_cFileData = null;

				for (i = 0; i < items.Length; i++)
				{
					if (typeof(VELRINIXTreeNode) == items[i].GetType())
					{
						if (bOldFileData)
						{
							p_cFileData = ((VELRINIXTreeNode)items[i]).getOldFileData();
						}
						else
						{
							p_cFileData = ((VELRINIXTreeNode)items[i]).getFileData();
						}
					}
					else if (typeof(VELRINIXListViewItem) == items[i].GetType())
					{
						if (bOldFileData)
						{
							p_cFileData = ((VELRINIXListViewItem)items[i]).getOldFileData();
						}
						else
						{
							p_cFileData = ((VELRINIXListViewItem)items[i]).getFileData();
						}
					}

					if (null != p_cFileData)
					{
						VELRINIXTreeView cTree;
						if (true == Module1.isSecuritySpace_FileData(p_cFileData))
						{
							cTree = tvSecuritySpace;
						}
						else
						{
							cTree = tvOnlineStorage;
						}

						deleteTreeNode(cTree, p_cFileData);
					}
				}
			}
		}

		/// <summary>
		/// The async* members from here on are virtual and, in this class, do nothing or return 0,
		/// so the calls above to them report success without doing work unless overridden.
		/// </summary>
		public virtual void asyncLogout()
		{
		}

		public virtual void asyncOnlineStorageFolderList(VELRINIXTreeNode treeNode)
		{
		}

		public virtual void asyncSecuritySpaceFolderList(VELRINIXTreeNode treeNode)
		{
		}

		/// <summary>
		/// The three-argument overloads carry a display mode; the two-argument ones pass 0.
		/// </summary>
		public virtual unsafe int asyncFileList(char* pa_chFileId,
									   bool bAddHistoryFlg,
									   int iNewDispMode)
		{
			return 0;
		}

		public virtual unsafe int asyncFileList(char* pa_chFileId,
									   bool bAddHistoryFlg)
		{
			return (asyncFileList(pa_chFileId, bAddHistoryFlg, 0));
		}

		public virtual unsafe int asyncFileList(FileData* p_cFileData,
											  bool bAddHistoryFlg,
											  int iNewDispMode)
		{
			return 0;
		}

		public virtual unsafe int asyncFileList(FileData* p_cFileData,
											  bool bAddHistoryFlg)
		{
			return (asyncFileList(p_cFileData, bAddHistoryFlg, 0));
		}

		public virtual unsafe int asyncUpload(string[] a_sPathList,
									   FileData* p_cToFileData,
									   string sTags,
									   int iToControl)
		{
			return 0;
		}

		public virtual unsafe int asyncCopy(object[] dropItems, FileData* p_cToFileData, char chOverwriteFlg, int iFromControl, int iToControl, int iEndFlg, bool b_aRecursive)
		{
			return 0;
		}

		/// <summary>
		/// 移動 (切り取り・貼り付け、ドラッグ＆ドロップ) の開始。CBratadexMove / CBratadexDragDropMove が呼ぶ。
		/// </summary>
		public virtual unsafe int asyncMove(object[] items, FileData* p_cToFileData, int iFromControl, int iToControl)
		{
			return 0;
		}

		public virtual unsafe int asyncDelete(object[] items,
									   FileData* p_cParentFileData,
									   int iFromControl)
		{
			return 0;
		}

		public virtual int asyncRename(object item,
									string sFileName,
									int iFromControl)
		{
			return 0;
		}

		public virtual int asyncTagSettings(object[] items,
										 string sTags)
		{
			return 0;
		}

		public virtual unsafe int asyncDownload(int iGenerationIndex,
										 FileData* p_cBaseFileData,
										 System.Windows.Forms.ListView.SelectedListViewItemCollection items,
										 string sDownloadPath,
										 string p_sTargetDate)
		{
			return 0;
		}

		public virtual unsafe int asyncDownload(FileData* p_cBaseFileData,
										 System.Windows.Forms.ListView.SelectedListViewItemCollection items,
										 string sDownloadPath,
										 string p_sTargetDate)
		{
			return 0;
		}

		public virtual unsafe int asyncCreateFolder(FileData* p_cParentFileData,
										   int iFromControl,
										   string sFileName)
		{
			return 0;
		}

		public virtual unsafe int asyncLoadRestorePoint(FileData* p_cFileData,
										 int iProcMode)
		{
			return 0;
		}

		public virtual int asyncSize(System.Windows.Forms.ListView.SelectedListViewItemCollection items)
		{
			return 0;
		}

		/// <summary>
		/// タグ情報取得関数
		/// </summary>
		/// <param name="items"></param>
		/// <returns></returns>
		public virtual int asyncTag(System.Windows.Forms.ListView.SelectedListViewItemCollection items)
		{
			return 0;
		}

		public virtual void asyncFileListThumb(ImageList imlLarge,
											ImageList imlSmall,
											string sFileId,
											int iPage,
											System.Windows.Forms.ListView.ListViewItemCollection items)
		{
		}

		public virtual void asyncEachFileListThumb(ImageList imlLarge,
											ImageList imlSmall,
											string sFileId,
											int iPage,
											VELRINIXListViewItem item,
											bool bRetrieveAll)
		{
		}

		public virtual void asyncThumb(ImageList imlSmall,
									System.Windows.Forms.TreeNodeCollection items)
		{
		}

		public virtual void asyncEachThumb(ImageList imlSmall,
										VELRINIXTreeNode node,
										bool bRetrieveAll)
		{
		}

		public virtual void asyncDispError(int iRC)
		{
		}

		/// <summary>
		/// Dispatches by group: 1 to openFormA, 2 to openFormB, 3 to openFormC, 4 to openFormD
		/// without parameters, any other value to openFormZ; that call's code is returned.
		/// </summary>
		public int openForm(int iFormGroup, int iFormId)
		{
			int iRetCode;

			if (1 == iFormGroup)
			{
				iRetCode = openFormA(iFormId);
				if (0 != iRetCode)
				{
					goto Pt001;
				}
			}
			else if (2 == iFormGroup)
			{
				iRetCode = openFormB(iFormId);
				if (0 != iRetCode)
				{
					goto Pt001;
				}
			}
			else if (3 == iFormGroup)
			{
				iRetCode = openFormC(iFormId);
				if (0 != iRetCode)
				{
					goto Pt001;
				}
			}
			else if (4 == iFormGroup)
			{
				iRetCode = openFormD(iFormId);
				if (0 != iRetCode)
				{
					goto Pt001;
				}
			}
			else
			{
				iRetCode = openFormZ(iFormId);
				if (0 != iRetCode)
				{
					goto Pt001;
				}
			}

		Pt001:
			return (iRetCode);
		}

		/// <summary>
		/// Opens group-A screen iFormId after closing the other group-A screens: 7 About, 1 backup
		/// settings, 2 backup state, 17 notice settings, 22 other settings, 4 restore state, 33
		/// auto delete list, plus two property screens. For 2 and 4 the requested screen is closed
		/// too, so it reopens with the forced ID; other requested screens stay and are activated.
		/// An unknown ID closes everything and opens nothing.
		/// </summary>
		public int openFormA(int iFormId, string p_sForceDisplayClientAutobackupId, string p_sForceDisplayClientRestoreId)
		{
			int iRetCode;

			if (7 != iFormId)
			{
				iRetCode = closeAboutScreen();
				if (0 != iRetCode)
				{
					goto Pt001;
				}
			}
			if (1 != iFormId)
			{
				iRetCode = closeBackupSettingsScreen();
				if (0 != iRetCode)
				{
					goto Pt001;
				}
			}
			// Form 2 closes the backup state screen as well and jumps past the check for 17, so
			// the notice settings screen is still closed.
			if (2 != iFormId)
			{
				iRetCode = closeBackupStateScreen();
				if (0 != iRetCode)
				{
					goto Pt001;
				}
			}
			else
			{
				iRetCode = closeBackupStateScreen();
				if (0 != iRetCode)
				{
					goto Pt001;
				}
				goto Pt002;
			}
			// For 17 the notice settings close is skipped.
			if (17 == iFormId)
			{
				goto Pt003;
			}

		Pt002:
			iRetCode = closeNoticeSettingsScreen();
			if (0 != iRetCode)
			{
				goto Pt001;
			}
		Pt003:
			if (22 != iFormId)
			{
				iRetCode = closeOtherSettingsScreen();
				if (0 != iRetCode)
				{
					goto Pt001;
				}
			}
			if (4 != iFormId)
			{
				iRetCode = closeRestoreStateScreen();
				if (0 != iRetCode)
				{
					goto Pt001;
				}
			}
			else
			{
				// Form 4 closes the restore state screen too and jumps to Pt004, so the auto
				// delete list is still closed.
				iRetCode = closeRestoreStateScreen();
				if (0 != iRetCode)
				{
					goto Pt001;
				}
				goto Pt004;
			}
			// For 33 the auto delete list close at Pt004 is skipped.
			if (33 == iFormId)
			{
				goto Pt005;
			}
		Pt004:
			iRetCode = closeAutoDeleteListScreen();
			if (0 != iRetCode)
			{
				goto Pt001;
			}
		// Reached for every ID; the CMyNumberFormManager screens are closed before any screen
		// opens.
		Pt005:
			new Bratadex.Form.CMyNumberFormManager().CloseAll();

			if (33 != iFormId)
			{
				iRetCode = closeAutoDeleteListScreen();
				if (0 != iRetCode)
				{
					goto Pt001;
				}
			}
			// Forms 2 and 4 pass the caller's forced ID; the other branches ignore both string
			// arguments.
			if (7 == iFormId)
			{
				iRetCode = openAboutScreen();
				if (0 != iRetCode)
				{
					goto Pt001;
				}
			}
			else if (1 == iFormId)
			{
				iRetCode = openBackupSettingsScreen();
				if (0 != iRetCode)
				{
					goto Pt001;
				}
			}
			else if (2 == iFormId)
			{
				iRetCode = openBackupStateScreen(p_sForceDisplayClientAutobackupId);
				if (0 != iRetCode)
				{
					goto Pt001;
				}
			}
			else if (17 == iFormId)
			{
				iRetCode = openNoticeSettingsScreen();
				if (0 != iRetCode)
				{
					goto Pt001;
				}
			}
			else if (22 == iFormId)
			{
				iRetCode = openOtherSettingsScreen();
				if (0 != iRetCode)
				{
					goto Pt001;
				}
			}
			else if (4 == iFormId)
			{
				iRetCode = openRestoreStateScreen(p_sForceDisplayClientRestoreId);
				if (0 != iRetCode)
				{
					goto Pt001;
				}
			}
			else if (33 == iFormId)
			{
				iRetCode = openAutoDeleteListScreen();
				if (0 != iRetCode)
				{
					goto Pt001;
				}
			}
			else if ((int)VELRINIXCommon.ScreenID.SCREEN_ID_PROP0045 == iFormId)
			{
				iRetCode = openMyNumberProp0010Screen();
				if (0 != iRetCode)
				{
					goto Pt001;
				}
			}
			else if (49 == iFormId)
			{
				iRetCode = openMyNumberProp0030Screen();
				if (0 != iRetCode)
				{
					goto Pt001;
				}
			}

			iRetCode = 0;

		Pt001:
			return (iRetCode);
		}

		/// <summary>
		/// Opens a group-A screen with no forced backup or restore ID.
		/// </summary>
		public int openFormA(int iFormId)
		{
			return (openFormA(iFormId, null, null));
		}

		/// <summary>
		/// Closes group B, then opens advanced search for 20; any other ID opens nothing.
		/// closeAllFormB returns 0 here, so an open advanced search window is only activated.
		/// </summary>
		public int openFormB(int iFormId)
		{
			int iRetCode;

			iRetCode = closeAllFormB();
			if (0 != iRetCode)
			{
				goto Pt001;
			}

			if (20 == iFormId)
			{
				iRetCode = openAdvancedSearchScreen();
				if (0 != iRetCode)
				{
					goto Pt001;
				}
			}
			iRetCode = 0;

		Pt001:
			return (iRetCode);
		}

		/// <summary>
		/// Closes group C and returns its code; no screen is opened for any ID.
		/// </summary>
		public int openFormC(int iFormId)
		{
			int iRetCode;

			iRetCode = closeAllFormC();

			return (iRetCode);
		}

		/// <summary>
		/// Closes group D, then opens by ID: 28 reminder with all three parameters, 29 new file
		/// with a parent file ID, 30 exclusive control with file ID and nickname, 34 re-edit and 35
		/// file update with a file ID, 31 file selection and 32 unsupported file with none.
		/// Parameters are cast to string, so they must be strings or null.
		/// </summary>
		public int openFormD(int iFormId, object p_oParam1, object p_oParam2, object p_oParam3)
		{
			int iRetCode;

			iRetCode = closeAllFormD();
			if (0 != iRetCode)
			{
				goto Pt001;
			}

			if (28 == iFormId)
			{
				iRetCode = openOfficeReminderScreen(p_oParam1, p_oParam2, p_oParam3);
				if (0 != iRetCode)
				{
					goto Pt001;
				}
			}
			else if (29 == iFormId)
			{
				iRetCode = openOfficeNewScreen((string)p_oParam1);
				if (0 != iRetCode)
				{
					goto Pt001;
				}
			}
			else if (30 == iFormId)
			{
				iRetCode = openOfficeExclusiveControlScreen((string)p_oParam1, (string)p_oParam2);
				if (0 != iRetCode)
				{
					goto Pt001;
				}
			}
			else if (34 == iFormId)
			{
				iRetCode = openOfficeExclusiveControlReEditScreen((string)p_oParam1);
				if (0 != iRetCode)
				{
					goto Pt001;
				}
			}
			else if (35 == iFormId)
			{
				iRetCode = openOfficeExclusiveControlFileUpdateScreen((string)p_oParam1);
				if (0 != iRetCode)
				{
					goto Pt001;
				}
			}
			else if (31 == iFormId)
			{
				iRetCode = openOfficeFileSelectionScreen();
				if (0 != iRetCode)
				{
					goto Pt001;
				}
			}
			else if (32 == iFormId)
			{
				iRetCode = openOfficeUnsupportedFileScreen();
				if (0 != iRetCode)
				{
					goto Pt001;
				}
			}
			iRetCode = 0;

		Pt001:
			return (iRetCode);
		}

		/// <summary>
		/// The shorter overloads fill the missing parameters with null.
		/// </summary>
		public int openFormD(int iFormId, object p_oParam1, object p_oParam2)
		{
			return (openFormD(iFormId, p_oParam1, p_oParam2, null));
		}

		public int openFormD(int iFormId, object p_oParam1)
		{
			return (openFormD(iFormId, p_oParam1, null, null));
		}

		public int openFormD(int iFormId)
		{
			return (openFormD(iFormId, null, null, null));
		}

		/// <summary>
		/// Closes group Z and returns its code; no screen is opened.
		/// </summary>
		public int openFormZ(int iFormId)
		{
			int iRetCode;

			iRetCode = closeAllFormZ();

			return (iRetCode);
		}

		/// <summary>
		/// Closes the seven group-A screens in order and stops at the first non-zero code; unlike
		/// openFormA it leaves the CMyNumberFormManager screens open.
		/// </summary>
		public int closeAllFormA()
		{
			int iRetCode;

			iRetCode = closeAboutScreen();
			if (0 != iRetCode)
			{
				goto Pt001;
			}
			iRetCode = closeBackupSettingsScreen();
			if (0 != iRetCode)
			{
				goto Pt001;
			}
			iRetCode = closeBackupStateScreen();
			if (0 != iRetCode)
			{
				goto Pt001;
			}
			iRetCode = closeNoticeSettingsScreen();
			if (0 != iRetCode)
			{
				goto Pt001;
			}
			iRetCode = closeOtherSettingsScreen();
			if (0 != iRetCode)
			{
				goto Pt001;
			}
			iRetCode = closeRestoreStateScreen();
			if (0 != iRetCode)
			{
				goto Pt001;
			}
			iRetCode = closeAutoDeleteListScreen();
			if (0 != iRetCode)
			{
				goto Pt001;
			}

		Pt001:
			return (iRetCode);
		}

		/// <summary>
		/// Groups B, C, D and Z have nothing to close in this class and report 0.
		/// </summary>
		public int closeAllFormB()
		{
			return 0;
		}

		public int closeAllFormC()
		{
			return 0;
		}

		public int closeAllFormD()
		{
			return 0;
		}

		public int closeAllFormZ()
		{
			return 0;
		}

		/// <summary>
		/// Creates the About window on the first call and shows it; later calls only activate it.
		/// Always returns 0. The single-window open methods below follow the same steps: subscribe
		/// FormClosed, place, pass the shared objects from the base form, then showSelf.
		/// </summary>
		public unsafe int openAboutScreen()
		{
			if (null == m_p_cAboutScreen)
			{
				m_p_cAboutScreen = new VELRINIXAboutForm();
				m_p_cAboutScreen.FormClosed += new FormClosedEventHandler(closedAboutScreen);

				// With no saved location the window is centered on this form: at (100, 50) with
				// size 800x600 and a 400x300 child, X = 100 + (800 - 400) / 2 = 300 and Y = 50 +
				// (600 - 300) / 2 = 200. A child larger than this form lands left of or above it.
				if (0 == m_pointLocation.X && 0 == m_pointLocation.Y)
				{
					System.Drawing.Point point = new System.Drawing.Point(Location.X + (Size.Width - m_p_cAboutScreen.Size.Width) / 2,Location.Y + (Size.Height - m_p_cAboutScreen.Size.Height) / 2);
					m_p_cAboutScreen.setLocation(point);
				}
				else
				{
					m_p_cAboutScreen.setLocation(m_pointLocation);
				}
				m_p_cAboutScreen.setLoginData(m_p_cLoginData);
				m_p_cAboutScreen.setLoginSettings(m_p_cLoginSettings);
				m_p_cAboutScreen.setBackupSettings(m_p_cBackupSettings);
				m_p_cAboutScreen.setWidgetSettings(m_p_cWidgetSettings);
				m_p_cAboutScreen.setNoticeSettings(m_p_cNoticeSettings);
				m_p_cAboutScreen.setConnectSettings(m_p_cConnectSettings);
				m_p_cAboutScreen.setActiveTime(m_p_cActiveTime);
				m_p_cAboutScreen.setClientData(m_p_cClientData);
				m_p_cAboutScreen.setForceLogout(m_p_bForceLogout);
				m_p_cAboutScreen.setBackupHistoryList(m_p_cBackupHistoryList);
				m_p_cAboutScreen.setRestoreHistoryList(m_p_cRestoreHistoryList);
				m_p_cAboutScreen.setDeleteHistoryList(m_p_cDeleteHistoryList);
				m_p_cAboutScreen.setBackupManagement(m_p_cBackupManagement);
				m_p_cAboutScreen.setRestoreManagement(m_p_cRestoreManagement);
				m_p_cAboutScreen.setTmrBackup(tmrBackup);

				// 作成画面を表示する
				m_p_cAboutScreen.showSelf();
			}

			// 既に表示されている場合は、アクティブにする
			else
			{
				m_p_cAboutScreen.activateSelf();
			}

			return 0;
		}

		/// <summary>
		/// Detaches FormClosed before closeSelf so closedAboutScreen does not run for this close,
		/// then disposes the window and clears the field so the next open builds a new one. Does
		/// nothing when no window is open; always returns 0. The other close methods keep this
		/// order.
		/// </summary>
		public int closeAboutScreen()
		{
			if (null != m_p_cAboutScreen)
			{
				m_p_cAboutScreen.FormClosed -= new FormClosedEventHandler(closedAboutScreen);
				m_p_cAboutScreen.closeSelf();

				if (null != m_p_cAboutScreen)
				{
					m_p_cAboutScreen.Dispose();
					m_p_cAboutScreen = null;
				}
			}

			return 0;
		}

		/// <summary>
		/// Runs when the window closes by itself; in this class it only reads IsDisposed and leaves
		/// the field set. Being virtual, it can be overridden to react to the close.
		/// </summary>
		public virtual void closedAboutScreen(Object sender, FormClosedEventArgs e)
		{
			bool bDisposed = this.IsDisposed;
		}

		/// <summary>
		/// Advanced search window, opened through openFormB with ID 20; same steps as
		/// openAboutScreen.
		/// </summary>
		public unsafe int openAdvancedSearchScreen()
		{
			if (null == m_p_cAdvancedSearchScreen)
			{
				m_p_cAdvancedSearchScreen = new VELRINIXAdvancedSearchForm();
				m_p_cAdvancedSearchScreen.FormClosed += new FormClosedEventHandler(closedAdvancedSearchScreen);

				if (0 == m_pointLocation.X && 0 == m_pointLocation.Y)
				{
					System.Drawing.Point point = new System.Drawing.Point(Location.X + (Size.Width - m_p_cAdvancedSearchScreen.Size.Width) / 2,Location.Y + (Size.Height - m_p_cAdvancedSearchScreen.Size.Height) / 2);
					m_p_cAdvancedSearchScreen.setLocation(point);
				}
				else
				{
					m_p_cAdvancedSearchScreen.setLocation(m_pointLocation);
				}

				m_p_cAdvancedSearchScreen.setLoginData(m_p_cLoginData);
				m_p_cAdvancedSearchScreen.setLoginSettings(m_p_cLoginSettings);
				m_p_cAdvancedSearchScreen.setBackupSettings(m_p_cBackupSettings);
				m_p_cAdvancedSearchScreen.setWidgetSettings(m_p_cWidgetSettings);
				m_p_cAdvancedSearchScreen.setNoticeSettings(m_p_cNoticeSettings);
				m_p_cAdvancedSearchScreen.setConnectSettings(m_p_cConnectSettings);
				m_p_cAdvancedSearchScreen.setActiveTime(m_p_cActiveTime);
				m_p_cAdvancedSearchScreen.setClientData(m_p_cClientData);
				m_p_cAdvancedSearchScreen.setForceLogout(m_p_bForceLogout);
				m_p_cAdvancedSearchScreen.setBackupHistoryList(m_p_cBackupHistoryList);
				m_p_cAdvancedSearchScreen.setRestoreHistoryList(m_p_cRestoreHistoryList);
				m_p_cAdvancedSearchScreen.setDeleteHistoryList(m_p_cDeleteHistoryList);
				m_p_cAdvancedSearchScreen.setBackupManagement(m_p_cBackupManagement);
				m_p_cAdvancedSearchScreen.setRestoreManagement(m_p_cRestoreManagement);
				m_p_cAdvancedSearchScreen.setTmrBackup(tmrBackup);

				// 作成画面を表示する
				m_p_cAdvancedSearchScreen.showSelf();
			}

			// 既に表示されている場合は、アクティブにする
			else
			{
				m_p_cAdvancedSearchScreen.activateSelf();
			}

			return 0;
		}

		public int closeAdvancedSearchScreen()
		{
			if (null != m_p_cAdvancedSearchScreen)
			{
				m_p_cAdvancedSearchScreen.FormClosed -= new FormClosedEventHandler(closedAdvancedSearchScreen);
				m_p_cAdvancedSearchScreen.closeSelf();

				if (null != m_p_cAdvancedSearchScreen)
				{
					m_p_cAdvancedSearchScreen.Dispose();
					m_p_cAdvancedSearchScreen = null;
				}
			}

			return 0;
		}

		public virtual void closedAdvancedSearchScreen(Object sender, FormClosedEventArgs e)
		{
			bool bDisposed = this.IsDisposed;
		}

		/// <summary>
		/// Backup settings window, opened by openFormA with ID 1.
		/// </summary>
		public unsafe int openBackupSettingsScreen()
		{
			if (null == m_p_cBackupSettingsScreen)
			{
				m_p_cBackupSettingsScreen = new VELRINIXBackupSettingsForm();
				m_p_cBackupSettingsScreen.FormClosed += new FormClosedEventHandler(closedBackupSettingsScreen);

				if (0 == m_pointLocation.X && 0 == m_pointLocation.Y)
				{
					System.Drawing.Point point = new System.Drawing.Point(Location.X + (Size.Width - m_p_cBackupSettingsScreen.Size.Width) / 2, Location.Y + (Size.Height - m_p_cBackupSettingsScreen.Size.Height) / 2);
					m_p_cBackupSettingsScreen.setLocation(point);
				}
				else
				{
					m_p_cBackupSettingsScreen.setLocation(m_pointLocation);
				}

				m_p_cBackupSettingsScreen.setLoginData(m_p_cLoginData);
				m_p_cBackupSettingsScreen.setLoginSettings(m_p_cLoginSettings);
				m_p_cBackupSettingsScreen.setBackupSettings(m_p_cBackupSettings);
				m_p_cBackupSettingsScreen.setWidgetSettings(m_p_cWidgetSettings);
				m_p_cBackupSettingsScreen.setNoticeSettings(m_p_cNoticeSettings);
				m_p_cBackupSettingsScreen.setConnectSettings(m_p_cConnectSettings);
				m_p_cBackupSettingsScreen.setActiveTime(m_p_cActiveTime);
				m_p_cBackupSettingsScreen.setClientData(m_p_cClientData);
				m_p_cBackupSettingsScreen.setForceLogout(m_p_bForceLogout);
				m_p_cBackupSettingsScreen.setBackupHistoryList(m_p_cBackupHistoryList);
				m_p_cBackupSettingsScreen.setRestoreHistoryList(m_p_cRestoreHistoryList);
				m_p_cBackupSettingsScreen.setDeleteHistoryList(m_p_cDeleteHistoryList);
				m_p_cBackupSettingsScreen.setBackupManagement(m_p_cBackupManagement);
				m_p_cBackupSettingsScreen.setRestoreManagement(m_p_cRestoreManagement);
				m_p_cBackupSettingsScreen.setTmrBackup(tmrBackup);

				// 作成画面を表示する
				m_p_cBackupSettingsScreen.showSelf();
			}

			// 既に表示されている場合は、アクティブにする
			else
			{
				m_p_cBackupSettingsScreen.activateSelf();
			}

			return 0;
		}

		public int closeBackupSettingsScreen()
		{
			if (null != m_p_cBackupSettingsScreen)
			{
				m_p_cBackupSettingsScreen.FormClosed -= new FormClosedEventHandler(closedBackupSettingsScreen);
				m_p_cBackupSettingsScreen.closeSelf();

				if (null != m_p_cBackupSettingsScreen)
				{
					m_p_cBackupSettingsScreen.Dispose();
					m_p_cBackupSettingsScreen = null;
				}
			}

			return 0;
		}

		public virtual void closedBackupSettingsScreen(Object sender, FormClosedEventArgs e)
		{
			bool bDisposed = this.IsDisposed;
		}

		/// <summary>
		/// Backup state window; a non-null ID is passed to it before showSelf. An existing window
		/// is only activated and gets no ID, which is why openFormA closes it first for form 2.
		/// </summary>
		public unsafe int openBackupStateScreen(string p_sForceDisplayClientAutobackupId)
		{
			if (null == m_p_cBackupStateScreen)
			{
				m_p_cBackupStateScreen = new VELRINIXBackupStateForm();
				m_p_cBackupStateScreen.FormClosed += new FormClosedEventHandler(closedBackupStateScreen);

				if (0 == m_pointLocation.X && 0 == m_pointLocation.Y)
				{
					System.Drawing.Point point = new System.Drawing.Point(Location.X + (Size.Width - m_p_cBackupStateScreen.Size.Width) / 2, Location.Y + (Size.Height - m_p_cBackupStateScreen.Size.Height) / 2);
					m_p_cBackupStateScreen.setLocation(point);
				}
				else
				{
					m_p_cBackupStateScreen.setLocation(m_pointLocation);
				}

				m_p_cBackupStateScreen.setLoginData(m_p_cLoginData);
				m_p_cBackupStateScreen.setLoginSettings(m_p_cLoginSettings);
				m_p_cBackupStateScreen.setBackupSettings(m_p_cBackupSettings);
				m_p_cBackupStateScreen.setWidgetSettings(m_p_cWidgetSettings);
				m_p_cBackupStateScreen.setNoticeSettings(m_p_cNoticeSettings);
				m_p_cBackupStateScreen.setConnectSettings(m_p_cConnectSettings);
				m_p_cBackupStateScreen.setActiveTime(m_p_cActiveTime);
				m_p_cBackupStateScreen.setClientData(m_p_cClientData);
				m_p_cBackupStateScreen.setForceLogout(m_p_bForceLogout);
				m_p_cBackupStateScreen.setBackupHistoryList(m_p_cBackupHistoryList);
				m_p_cBackupStateScreen.setRestoreHistoryList(m_p_cRestoreHistoryList);
				m_p_cBackupStateScreen.setDeleteHistoryList(m_p_cDeleteHistoryList);
				m_p_cBackupStateScreen.setBackupManagement(m_p_cBackupManagement);
				m_p_cBackupStateScreen.setRestoreManagement(m_p_cRestoreManagement);
				m_p_cBackupStateScreen.setTmrBackup(tmrBackup);

				if (null != p_sForceDisplayClientAutobackupId)
				{
					m_p_cBackupStateScreen.setForceDisplayClientAutobackupId(p_sForceDisplayClientAutobackupId);
				}

				// 作成画面を表示する
				m_p_cBackupStateScreen.showSelf();
			}

			// 既に表示されている場合は、アクティブにする
			else
			{
				m_p_cBackupStateScreen.activateSelf();
			}

			return 0;
		}

		/// <summary>
		/// Opens the backup state screen with no forced ID.
		/// </summary>
		public int openBackupStateScreen()
		{
			return (openBackupStateScreen(null));
		}

		public int closeBackupStateScreen()
		{
			if (null != m_p_cBackupStateScreen)
			{
				m_p_cBackupStateScreen.FormClosed -= new FormClosedEventHandler(closedBackupStateScreen);
				m_p_cBackupStateScreen.closeSelf();

				if (null != m_p_cBackupStateScreen)
				{
					m_p_cBackupStateScreen.Dispose();
					m_p_cBackupStateScreen = null;
				}
			}

			return 0;
		}

		public virtual void closedBackupStateScreen(Object sender, FormClosedEventArgs e)
		{
			bool bDisposed = this.IsDisposed;
		}

		/// <summary>
		/// Notice settings window, opened by openFormA with ID 17.
		/// </summary>
		public unsafe int openNoticeSettingsScreen()
		{
			if (null == m_p_cNoticeSettingsScreen)
			{
				m_p_cNoticeSettingsScreen = new VELRINIXNoticeSettingsForm();
				m_p_cNoticeSettingsScreen.FormClosed += new FormClosedEventHandler(closedNoticeSettingsScreen);

				if (0 == m_pointLocation.X && 0 == m_pointLocation.Y)
				{
					System.Drawing.Point point = new System.Drawing.Point(Location.X + (Size.Width - m_p_cNoticeSettingsScreen.Size.Width) / 2,Location.Y + (Size.Height - m_p_cNoticeSettingsScreen.Size.Height) / 2);
					m_p_cNoticeSettingsScreen.setLocation(point);
				}
				else
				{
					m_p_cNoticeSettingsScreen.setLocation(m_pointLocation);
				}

				m_p_cNoticeSettingsScreen.setLoginData(m_p_cLoginData);
				m_p_cNoticeSettingsScreen.setLoginSettings(m_p_cLoginSettings);
				m_p_cNoticeSettingsScreen.setBackupSettings(m_p_cBackupSettings);
				m_p_cNoticeSettingsScreen.setWidgetSettings(m_p_cWidgetSettings);
				m_p_cNoticeSettingsScreen.setNoticeSettings(m_p_cNoticeSettings);
				m_p_cNoticeSettingsScreen.setConnectSettings(m_p_cConnectSettings);
				m_p_cNoticeSettingsScreen.setActiveTime(m_p_cActiveTime);
				m_p_cNoticeSettingsScreen.setClientData(m_p_cClientData);
				m_p_cNoticeSettingsScreen.setForceLogout(m_p_bForceLogout);
				m_p_cNoticeSettingsScreen.setBackupHistoryList(m_p_cBackupHistoryList);
				m_p_cNoticeSettingsScreen.setRestoreHistoryList(m_p_cRestoreHistoryList);
				m_p_cNoticeSettingsScreen.setDeleteHistoryList(m_p_cDeleteHistoryList);
				m_p_cNoticeSettingsScreen.setBackupManagement(m_p_cBackupManagement);
				m_p_cNoticeSettingsScreen.setRestoreManagement(m_p_cRestoreManagement);
				m_p_cNoticeSettingsScreen.setTmrBackup(tmrBackup);

				// 作成画面を表示する
				m_p_cNoticeSettingsScreen.showSelf();
			}

			// 既に表示されている場合は、アクティブにする
			else
			{
				m_p_cNoticeSettingsScreen.activateSelf();
			}

			return 0;
		}

		public int closeNoticeSettingsScreen()
		{
			if (null != m_p_cNoticeSettingsScreen)
			{
				m_p_cNoticeSettingsScreen.FormClosed -= new FormClosedEventHandler(closedNoticeSettingsScreen);
				m_p_cNoticeSettingsScreen.closeSelf();

				if (null != m_p_cNoticeSettingsScreen)
				{
					m_p_cNoticeSettingsScreen.Dispose();
					m_p_cNoticeSettingsScreen = null;
				}
			}

			return 0;
		}

		public virtual void closedNoticeSettingsScreen(Object sender, FormClosedEventArgs e)
		{
			bool bDisposed = this.IsDisposed;
		}

		/// <summary>
		/// Other settings window, opened by openFormA with ID 22.
		/// </summary>
		public unsafe int openOtherSettingsScreen()
		{
			if (null == m_p_cOtherSettingsScreen)
			{
				m_p_cOtherSettingsScreen = new VELRINIXOtherSettingsForm();
				m_p_cOtherSettingsScreen.FormClosed += new FormClosedEventHandler(closedOtherSettingsScreen);

				if (0 == m_pointLocation.X && 0 == m_pointLocation.Y)
				{
					System.Drawing.Point point = new System.Drawing.Point(Location.X + (Size.Width - m_p_cOtherSettingsScreen.Size.Width) / 2,Location.Y + (Size.Height - m_p_cOtherSettingsScreen.Size.Height) / 2);
					m_p_cOtherSettingsScreen.setLocation(point);
				}
				else
				{
					m_p_cOtherSettingsScreen.setLocation(m_pointLocation);
				}

				m_p_cOtherSettingsScreen.setLoginData(m_p_cLoginData);
				m_p_cOtherSettingsScreen.setLoginSettings(m_p_cLoginSettings);
				m_p_cOtherSettingsScreen.setBackupSettings(m_p_cBackupSettings);
				m_p_cOtherSettingsScreen.setWidgetSettings(m_p_cWidgetSettings);
				m_p_cOtherSettingsScreen.setNoticeSettings(m_p_cNoticeSettings);
				m_p_cOtherSettingsScreen.setConnectSettings(m_p_cConnectSettings);
				m_p_cOtherSettingsScreen.setActiveTime(m_p_cActiveTime);
				m_p_cOtherSettingsScreen.setClientData(m_p_cClientData);
				m_p_cOtherSettingsScreen.setForceLogout(m_p_bForceLogout);
				m_p_cOtherSettingsScreen.setBackupHistoryList(m_p_cBackupHistoryList);
				m_p_cOtherSettingsScreen.setRestoreHistoryList(m_p_cRestoreHistoryList);
				m_p_cOtherSettingsScreen.setDeleteHistoryList(m_p_cDeleteHistoryList);
				m_p_cOtherSettingsScreen.setBackupManagement(m_p_cBackupManagement);
				m_p_cOtherSettingsScreen.setRestoreManagement(m_p_cRestoreManagement);
				m_p_cOtherSettingsScreen.setTmrBackup(tmrBackup);

				// 作成画面を表示する
				m_p_cOtherSettingsScreen.showSelf();
			}

			// 既に表示されている場合は、アクティブにする
			else
			{
				m_p_cOtherSettingsScreen.activateSelf();
			}

			return 0;
		}

		public int closeOtherSettingsScreen()
		{
			if (null != m_p_cOtherSettingsScreen)
			{
				m_p_cOtherSettingsScreen.FormClosed -= new FormClosedEventHandler(closedOtherSettingsScreen);
				m_p_cOtherSettingsScreen.closeSelf();

				if (null != m_p_cOtherSettingsScreen)
				{
					m_p_cOtherSettingsScreen.Dispose();
					m_p_cOtherSettingsScreen = null;
				}
			}

			return 0;
		}

		public virtual void closedOtherSettingsScreen(Object sender, FormClosedEventArgs e)
		{
			bool bDisposed = this.IsDisposed;
		}

		/// <summary>
		/// Clones the selected items into an array and calls the array overload; with nothing
		/// selected the array stays null and that overload returns 0.
		/// </summary>
		public int openPreviewScreen(System.Windows.Forms.ListView.SelectedListViewItemCollection selectedItems)
		{
			int iRetCode;
			int i;
			object[] items = null;

			if (0 < selectedItems.Count)
			{
				items = new object[selectedItems.Count];
				if (0 < selectedItems.Count)
				{
					for (i = 0; i < selectedItems.Count; i++)
					{
						items[i] = selectedItems[i].Clone();
					}
				}
			}

			iRetCode = openPreviewScreen(items);

			return (iRetCode);
		}

		/// <summary>
		/// Opens one window per item, keyed by its file ID; a file already shown is only activated.
		/// A file the server can preview opens the preview window (pages), any other the file detail
		/// window (image and tags).
		/// </summary>
		public unsafe int openPreviewScreen(object[] items)
		{
			// Each entry must be a VELRINIXListViewItem; null entries are skipped.
			int i;
			string sScreenKey;
			FileData* p_cFileData;
			VELRINIXExForm cScreen;

			if (null == items)
			{
				return 0;
			}

			for (i = 0; i < items.Length; i++)
			{
				if (null == items[i])
				{
					continue;
				}
				p_cFileData = ((VELRINIXListViewItem)items[i]).getFileData();
				// The file ID is the window key, so one file never gets two windows.
				sScreenKey = new string(Module1.getFileId_FileData(p_cFileData));

				// ハッシュテーブルにファイルIDが存在する場合は、アクティブにする
				if (m_pa_htPreviewScreenList.ContainsKey(sScreenKey))
				{
					((VELRINIXExForm)m_pa_htPreviewScreenList[sScreenKey]).activateSelf();
					continue;
				}

				// FileDataAccessor.GetPreviewSupportFile chooses the class; both go into the same
				// table, which is why readers of the table check the exact type.
				if (FileDataAccessor.GetPreviewSupportFile(p_cFileData))
				{
					VELRINIXPreviewForm cPreviewScreen = new VELRINIXPreviewForm();
					cPreviewScreen.setScreenKey(sScreenKey);
					cPreviewScreen.setItem(items[i]);
					cScreen = cPreviewScreen;
				}
				else
				{
					VELRINIXFileDetailForm cFileDetailScreen = new VELRINIXFileDetailForm();
					cFileDetailScreen.setScreenKey(sScreenKey);
					cFileDetailScreen.setItem(items[i]);
					cScreen = cFileDetailScreen;
				}
				// The handler is attached after the choice so either class reports to
				// closedPreviewScreen.
				cScreen.FormClosed += new FormClosedEventHandler(closedPreviewScreen);

				if (0 == m_pointLocation.X && 0 == m_pointLocation.Y)
				{
					System.Drawing.Point point = new System.Drawing.Point(Location.X + (Size.Width - cScreen.Size.Width) / 2,Location.Y + (Size.Height - cScreen.Size.Height) / 2);
					cScreen.setLocation(point);
				}
				else
				{
					cScreen.setLocation(m_pointLocation);
				}

				cScreen.setLoginData(m_p_cLoginData);
				cScreen.setLoginSettings(m_p_cLoginSettings);
				cScreen.setBackupSettings(m_p_cBackupSettings);
				cScreen.setWidgetSettings(m_p_cWidgetSettings);
				cScreen.setNoticeSettings(m_p_cNoticeSettings);
				cScreen.setConnectSettings(m_p_cConnectSettings);
				cScreen.setActiveTime(m_p_cActiveTime);
				cScreen.setClientData(m_p_cClientData);
				cScreen.setForceLogout(m_p_bForceLogout);
				cScreen.setBackupHistoryList(m_p_cBackupHistoryList);
				cScreen.setRestoreHistoryList(m_p_cRestoreHistoryList);
				cScreen.setDeleteHistoryList(m_p_cDeleteHistoryList);
				cScreen.setBackupManagement(m_p_cBackupManagement);
				cScreen.setRestoreManagement(m_p_cRestoreManagement);
				cScreen.setTmrBackup(tmrBackup);

				// 作成画面を表示する
				cScreen.showSelf();

				// Stored only after showSelf returns, so an exception while building leaves
				// nothing in the table.
				m_pa_htPreviewScreenList[sScreenKey] = cScreen;
			}

			return 0;
		}

		/// <summary>
		/// Closes and disposes the window under sScreenKey, detaching the handler first, then
		/// removes the key; an unknown key does nothing. Only the two known classes are closed, but
		/// any entry is disposed.
		/// </summary>
		public int closePreviewScreen(string sScreenKey)
		{
			if (m_pa_htPreviewScreenList.ContainsKey(sScreenKey))
			{
				if (typeof(VELRINIXPreviewForm) == m_pa_htPreviewScreenList[sScreenKey].GetType())
				{
					((VELRINIXPreviewForm)m_pa_htPreviewScreenList[sScreenKey]).FormClosed -= new FormClosedEventHandler(closedPreviewScreen);
					((VELRINIXPreviewForm)m_pa_htPreviewScreenList[sScreenKey]).closeSelf();
				}
				else if (typeof(VELRINIXFileDetailForm) == m_pa_htPreviewScreenList[sScreenKey].GetType())
				{
					((VELRINIXFileDetailForm)m_pa_htPreviewScreenList[sScreenKey]).FormClosed -= new FormClosedEventHandler(closedPreviewScreen);
					((VELRINIXFileDetailForm)m_pa_htPreviewScreenList[sScreenKey]).closeSelf();
				}


				if (null != m_pa_htPreviewScreenList[sScreenKey])
				{
					IDisposable changeType = m_pa_htPreviewScreenList[sScreenKey] as IDisposable;
					if (changeType != null)
					{
						changeType.Dispose();
					}
					m_pa_htPreviewScreenList[sScreenKey] = null;
				}

				m_pa_htPreviewScreenList.Remove(sScreenKey);
			}

			return 0;
		}

		public virtual void closedPreviewScreen(Object sender, FormClosedEventArgs e)
		{
			bool bDisposed = this.IsDisposed;
		}

		/// <summary>
		/// Builds the restore settings window from the file's ID, path and type and the restore
		/// point list; an existing window is only activated and keeps the file it was opened with.
		/// </summary>
		public unsafe void openRestoreSettings2Screen(FileData* p_cFileData, RestorePointList* p_cRestorePointList)
		{
			if (null == m_p_cRestoreSettings2Screen)
			{
				m_p_cRestoreSettings2Screen = new VELRINIXRestoreSettings2Form(new String(Module1.getFileId_FileData(p_cFileData)),
																		new String(Module1.getFilePath_FileData(p_cFileData)),
																		Module1.getFileType_FileData(p_cFileData),
																		p_cRestorePointList);
				m_p_cRestoreSettings2Screen.FormClosed += new FormClosedEventHandler(closedRestoreSettings2Screen);

				if (0 == m_pointLocation.X && 0 == m_pointLocation.Y)
				{
					System.Drawing.Point point = new System.Drawing.Point(Location.X + (Size.Width - m_p_cRestoreSettings2Screen.Size.Width) / 2,Location.Y + (Size.Height - m_p_cRestoreSettings2Screen.Size.Height) / 2);
					m_p_cRestoreSettings2Screen.setLocation(point);
				}
				else
				{
					m_p_cRestoreSettings2Screen.setLocation(m_pointLocation);
				}

				m_p_cRestoreSettings2Screen.setLoginData(m_p_cLoginData);
				m_p_cRestoreSettings2Screen.setLoginSettings(m_p_cLoginSettings);
				m_p_cRestoreSettings2Screen.setBackupSettings(m_p_cBackupSettings);
				m_p_cRestoreSettings2Screen.setWidgetSettings(m_p_cWidgetSettings);
				m_p_cRestoreSettings2Screen.setNoticeSettings(m_p_cNoticeSettings);
				m_p_cRestoreSettings2Screen.setConnectSettings(m_p_cConnectSettings);
				m_p_cRestoreSettings2Screen.setActiveTime(m_p_cActiveTime);
				m_p_cRestoreSettings2Screen.setClientData(m_p_cClientData);
				m_p_cRestoreSettings2Screen.setForceLogout(m_p_bForceLogout);
				m_p_cRestoreSettings2Screen.setBackupHistoryList(m_p_cBackupHistoryList);
				m_p_cRestoreSettings2Screen.setRestoreHistoryList(m_p_cRestoreHistoryList);
				m_p_cRestoreSettings2Screen.setDeleteHistoryList(m_p_cDeleteHistoryList);
				m_p_cRestoreSettings2Screen.setBackupManagement(m_p_cBackupManagement);
				m_p_cRestoreSettings2Screen.setRestoreManagement(m_p_cRestoreManagement);
				m_p_cRestoreSettings2Screen.setTmrBackup(tmrBackup);

				// 作成画面を表示する
				m_p_cRestoreSettings2Screen.showSelf();
			}

			// 既に表示されている場合は、アクティブにする
			else
			{
				m_p_cRestoreSettings2Screen.activateSelf();
			}
		}

		public int closeRestoreSettings2Screen()
		{
			if (null != m_p_cRestoreSettings2Screen)
			{
				m_p_cRestoreSettings2Screen.FormClosed -= new FormClosedEventHandler(closedRestoreSettings2Screen);
				m_p_cRestoreSettings2Screen.closeSelf();

				if (null != m_p_cRestoreSettings2Screen)
				{
					m_p_cRestoreSettings2Screen.Dispose();
					m_p_cRestoreSettings2Screen = null;
				}
			}

			return 0;
		}

		public virtual void closedRestoreSettings2Screen(Object sender, FormClosedEventArgs e)
		{
			bool bDisposed = this.IsDisposed;
		}

		/// <summary>
		/// Opens the generation download window with the file's ID, the first entry of its client
		/// path, its type and the restore point list; an existing window is activated and keeps its
		/// first file.
		/// </summary>
		public unsafe void openGenerationDownloadSettingsScreen(FileData* p_cFileData, RestorePointList* p_cRestorePointList)
		{
			string[] saPath = VELRINIXCommon.convertFilePathToClientPath(p_cFileData,
				m_p_cLoginData,
				m_p_cAutobackupfolderList,
				m_p_cManualbackupfolderList);

			if (null == m_p_cGenerationDownloadSettingsScreen)
			{
				m_p_cGenerationDownloadSettingsScreen = new VELRINIXGenerationDownloadSettingsForm();
				m_p_cGenerationDownloadSettingsScreen.FormClosed += new FormClosedEventHandler(closedGenerationDownloadSettingsScreen);

				if (0 == m_pointLocation.X && 0 == m_pointLocation.Y)
				{
					System.Drawing.Point point = new System.Drawing.Point(Location.X + (Size.Width - m_p_cGenerationDownloadSettingsScreen.Size.Width) / 2,Location.Y + (Size.Height - m_p_cGenerationDownloadSettingsScreen.Size.Height) / 2);
					m_p_cGenerationDownloadSettingsScreen.setLocation(point);
				}
				else
				{
					m_p_cGenerationDownloadSettingsScreen.setLocation(m_pointLocation);
				}

				m_p_cGenerationDownloadSettingsScreen.setLoginData(m_p_cLoginData);
				m_p_cGenerationDownloadSettingsScreen.setLoginSettings(m_p_cLoginSettings);
				m_p_cGenerationDownloadSettingsScreen.setBackupSettings(m_p_cBackupSettings);
				m_p_cGenerationDownloadSettingsScreen.setWidgetSettings(m_p_cWidgetSettings);
				m_p_cGenerationDownloadSettingsScreen.setNoticeSettings(m_p_cNoticeSettings);
				m_p_cGenerationDownloadSettingsScreen.setConnectSettings(m_p_cConnectSettings);
				m_p_cGenerationDownloadSettingsScreen.setActiveTime(m_p_cActiveTime);
				m_p_cGenerationDownloadSettingsScreen.setClientData(m_p_cClientData);
				m_p_cGenerationDownloadSettingsScreen.setForceLogout(m_p_bForceLogout);
				m_p_cGenerationDownloadSettingsScreen.setBackupHistoryList(m_p_cBackupHistoryList);
				m_p_cGenerationDownloadSettingsScreen.setRestoreHistoryList(m_p_cRestoreHistoryList);
				m_p_cGenerationDownloadSettingsScreen.setDeleteHistoryList(m_p_cDeleteHistoryList);
				m_p_cGenerationDownloadSettingsScreen.setBackupManagement(m_p_cBackupManagement);
				m_p_cGenerationDownloadSettingsScreen.setRestoreManagement(m_p_cRestoreManagement);
				m_p_cGenerationDownloadSettingsScreen.setTmrBackup(tmrBackup);
				m_p_cGenerationDownloadSettingsScreen.setFromFileId(new String(Module1.getFileId_FileData(p_cFileData)));
				m_p_cGenerationDownloadSettingsScreen.setFromFilePath(saPath[0]);
				m_p_cGenerationDownloadSettingsScreen.setFolderFlg(Module1.getFileType_FileData(p_cFileData));
				m_p_cGenerationDownloadSettingsScreen.setRestorePointList(p_cRestorePointList);

				// 作成画面を表示する
				m_p_cGenerationDownloadSettingsScreen.showSelf();
			}

			// 既に表示されている場合は、アクティブにする
			else
			{
				m_p_cGenerationDownloadSettingsScreen.activateSelf();
			}
		}

		public int closeGenerationDownloadSettingsScreen()
		{
			if (null != m_p_cGenerationDownloadSettingsScreen)
			{
				m_p_cGenerationDownloadSettingsScreen.FormClosed -= new FormClosedEventHandler(closedGenerationDownloadSettingsScreen);
				m_p_cGenerationDownloadSettingsScreen.closeSelf();

				if (null != m_p_cGenerationDownloadSettingsScreen)
				{
					m_p_cGenerationDownloadSettingsScreen.Dispose();
					m_p_cGenerationDownloadSettingsScreen = null;
				}
			}

			return 0;
		}

		public virtual void closedGenerationDownloadSettingsScreen(Object sender, FormClosedEventArgs e)
		{
			bool bDisposed = this.IsDisposed;
		}

		/// <summary>
		/// Restore state window; the forced restore ID is passed only when the window is created.
		/// </summary>
		public unsafe int openRestoreStateScreen(string p_sForceDisplayClientRestoreId)
		{
			if (null == m_p_cRestoreStateScreen)
			{
				m_p_cRestoreStateScreen = new VELRINIXRestoreStateForm();
				m_p_cRestoreStateScreen.FormClosed += new FormClosedEventHandler(closedRestoreStateScreen);

				if (0 == m_pointLocation.X && 0 == m_pointLocation.Y)
				{
					System.Drawing.Point point = new System.Drawing.Point(Location.X + (Size.Width - m_p_cRestoreStateScreen.Size.Width) / 2,Location.Y + (Size.Height - m_p_cRestoreStateScreen.Size.Height) / 2);
					m_p_cRestoreStateScreen.setLocation(point);
				}
				else
				{
					m_p_cRestoreStateScreen.setLocation(m_pointLocation);
				}

				m_p_cRestoreStateScreen.setLoginData(m_p_cLoginData);
				m_p_cRestoreStateScreen.setLoginSettings(m_p_cLoginSettings);
				m_p_cRestoreStateScreen.setBackupSettings(m_p_cBackupSettings);
				m_p_cRestoreStateScreen.setWidgetSettings(m_p_cWidgetSettings);
				m_p_cRestoreStateScreen.setNoticeSettings(m_p_cNoticeSettings);
				m_p_cRestoreStateScreen.setConnectSettings(m_p_cConnectSettings);
				m_p_cRestoreStateScreen.setActiveTime(m_p_cActiveTime);
				m_p_cRestoreStateScreen.setClientData(m_p_cClientData);
				m_p_cRestoreStateScreen.setForceLogout(m_p_bForceLogout);
				m_p_cRestoreStateScreen.setBackupHistoryList(m_p_cBackupHistoryList);
				m_p_cRestoreStateScreen.setRestoreHistoryList(m_p_cRestoreHistoryList);
				m_p_cRestoreStateScreen.setDeleteHistoryList(m_p_cDeleteHistoryList);
				m_p_cRestoreStateScreen.setBackupManagement(m_p_cBackupManagement);
				m_p_cRestoreStateScreen.setRestoreManagement(m_p_cRestoreManagement);
				m_p_cRestoreStateScreen.setTmrBackup(tmrBackup);

				if (null != p_sForceDisplayClientRestoreId)
				{
					m_p_cRestoreStateScreen.setForceDisplayClientRestoreId(p_sForceDisplayClientRestoreId);
				}

				// 作成画面を表示する
				m_p_cRestoreStateScreen.showSelf();
			}

			// 既に表示されている場合は、アクティブにする
			else
			{
				m_p_cRestoreStateScreen.activateSelf();
			}

			return 0;
		}

		/// <summary>
		/// Opens the restore state screen with no forced ID.
		/// </summary>
		public int openRestoreStateScreen()
		{
			return (openRestoreStateScreen(null));
		}

		public int closeRestoreStateScreen()
		{
			if (null != m_p_cRestoreStateScreen)
			{
				m_p_cRestoreStateScreen.FormClosed -= new FormClosedEventHandler(closedRestoreStateScreen);
				m_p_cRestoreStateScreen.closeSelf();

				if (null != m_p_cRestoreStateScreen)
				{
					m_p_cRestoreStateScreen.Dispose();
					m_p_cRestoreStateScreen = null;
				}
			}

			return 0;
		}

		public virtual void closedRestoreStateScreen(Object sender, FormClosedEventArgs e)
		{
			bool bDisposed = this.IsDisposed;
		}

		/// <summary>
		/// Auto delete list window, opened by openFormA with ID 33; besides the usual objects it
		/// gets the my, group, backup and sync folder records and both backup folder lists.
		/// </summary>
		public unsafe int openAutoDeleteListScreen()
		{
			if (null == m_p_cAutoDeleteListScreen)
			{
				m_p_cAutoDeleteListScreen = new VELRINIXAutoDeleteListForm();
				m_p_cAutoDeleteListScreen.FormClosed += new System.Windows.Forms.FormClosedEventHandler(closedAutoDeleteListScreen);

				if (0 == m_pointLocation.X && 0 == m_pointLocation.Y)
				{
					System.Drawing.Point point = new System.Drawing.Point(Location.X + (Size.Width - m_p_cAutoDeleteListScreen.Size.Width) / 2,Location.Y + (Size.Height - m_p_cAutoDeleteListScreen.Size.Height) / 2);
					m_p_cAutoDeleteListScreen.setLocation(point);
				}
				else
				{
					m_p_cAutoDeleteListScreen.setLocation(m_pointLocation);
				}

				m_p_cAutoDeleteListScreen.setLoginData(m_p_cLoginData);
				m_p_cAutoDeleteListScreen.setLoginSettings(m_p_cLoginSettings);
				m_p_cAutoDeleteListScreen.setBackupSettings(m_p_cBackupSettings);
				m_p_cAutoDeleteListScreen.setWidgetSettings(m_p_cWidgetSettings);
				m_p_cAutoDeleteListScreen.setNoticeSettings(m_p_cNoticeSettings);
				m_p_cAutoDeleteListScreen.setConnectSettings(m_p_cConnectSettings);
				m_p_cAutoDeleteListScreen.setActiveTime(m_p_cActiveTime);
				m_p_cAutoDeleteListScreen.setClientData(m_p_cClientData);
				m_p_cAutoDeleteListScreen.setForceLogout(m_p_bForceLogout);
				m_p_cAutoDeleteListScreen.setBackupHistoryList(m_p_cBackupHistoryList);
				m_p_cAutoDeleteListScreen.setRestoreHistoryList(m_p_cRestoreHistoryList);
				m_p_cAutoDeleteListScreen.setMyfolderData(m_p_cMyfolderData);
				m_p_cAutoDeleteListScreen.setGroupfolderData(m_p_cGroupfolderData);
				m_p_cAutoDeleteListScreen.setAutobackupfolderData(m_p_cAutobackupfolderData);
				m_p_cAutoDeleteListScreen.setManualbackupfolderData(m_p_cManualbackupfolderData);
				m_p_cAutoDeleteListScreen.setAutobackupfolderList(m_p_cAutobackupfolderList);
				m_p_cAutoDeleteListScreen.setDeleteHistoryList(m_p_cDeleteHistoryList);
				m_p_cAutoDeleteListScreen.setBackupManagement(m_p_cBackupManagement);
				m_p_cAutoDeleteListScreen.setRestoreManagement(m_p_cRestoreManagement);
				m_p_cAutoDeleteListScreen.setTmrBackup(tmrBackup);
				m_p_cAutoDeleteListScreen.setAutobackupfolderList(m_p_cAutobackupfolderList);
				m_p_cAutoDeleteListScreen.setManualbackupfolderList(m_p_cManualbackupfolderList);
				m_p_cAutoDeleteListScreen.setSyncfolderData(m_p_cSyncfolderData);

				// 作成画面を表示する
				m_p_cAutoDeleteListScreen.showSelf();
			}

			// 既に表示されている場合は、アクティブにする
			else
			{
				m_p_cAutoDeleteListScreen.activateSelf();
			}

			return 0;
		}

		public int closeAutoDeleteListScreen()
		{
			if (null != m_p_cAutoDeleteListScreen)
			{
				m_p_cAutoDeleteListScreen.FormClosed -= new System.Windows.Forms.FormClosedEventHandler(closedAutoDeleteListScreen);
				m_p_cAutoDeleteListScreen.closeSelf();

				if (null != m_p_cAutoDeleteListScreen)
				{
					m_p_cAutoDeleteListScreen.Dispose();
					m_p_cAutoDeleteListScreen = null;
				}
			}

			return 0;
		}

		public virtual void closedAutoDeleteListScreen(Object sender, FormClosedEventArgs e)
		{
			bool bDisposed = this.IsDisposed;
		}

		/// <summary>
		/// Opens tag input either for an upload (path list and destination, no items, mode 1) or
		/// for editing tags of existing items (mode 2). An open window is only activated and keeps
		/// the arguments it was created with.
		/// </summary>
		public unsafe void openTagInputScreen(string[] a_sPathList, FileData* p_cToFileData, object[] items, string sTags, int iToControl)
		{
			if (null == m_p_cTagInputScreen)
			{
				m_p_cTagInputScreen = new VELRINIXTagInputForm();
				m_p_cTagInputScreen.FormClosed += new FormClosedEventHandler(closedTagInputScreen);

				if (0 == m_pointLocation.X && 0 == m_pointLocation.Y)
				{
					System.Drawing.Point point = new System.Drawing.Point(Location.X + (Size.Width - m_p_cTagInputScreen.Size.Width) / 2,Location.Y + (Size.Height - m_p_cTagInputScreen.Size.Height) / 2);
					m_p_cTagInputScreen.setLocation(point);
				}
				else
				{
					m_p_cTagInputScreen.setLocation(m_pointLocation);
				}

				m_p_cTagInputScreen.setLoginData(m_p_cLoginData);
				m_p_cTagInputScreen.setLoginSettings(m_p_cLoginSettings);
				m_p_cTagInputScreen.setBackupSettings(m_p_cBackupSettings);
				m_p_cTagInputScreen.setWidgetSettings(m_p_cWidgetSettings);
				m_p_cTagInputScreen.setNoticeSettings(m_p_cNoticeSettings);
				m_p_cTagInputScreen.setConnectSettings(m_p_cConnectSettings);
				m_p_cTagInputScreen.setActiveTime(m_p_cActiveTime);
				m_p_cTagInputScreen.setClientData(m_p_cClientData);
				m_p_cTagInputScreen.setForceLogout(m_p_bForceLogout);
				m_p_cTagInputScreen.setBackupHistoryList(m_p_cBackupHistoryList);
				m_p_cTagInputScreen.setRestoreHistoryList(m_p_cRestoreHistoryList);
				m_p_cTagInputScreen.setDeleteHistoryList(m_p_cDeleteHistoryList);
				m_p_cTagInputScreen.setBackupManagement(m_p_cBackupManagement);
				m_p_cTagInputScreen.setRestoreManagement(m_p_cRestoreManagement);
				m_p_cTagInputScreen.setTmrBackup(tmrBackup);

				// アイテム指定がなければ追加モード、あれば編集モード
				if (null == items)
				{
					m_p_cTagInputScreen.setMode(1);
				}
				else
				{
					m_p_cTagInputScreen.setMode(2);
				}
				m_p_cTagInputScreen.setPathList(a_sPathList);
				m_p_cTagInputScreen.setFileData(p_cToFileData);
				m_p_cTagInputScreen.setItems(items);
				m_p_cTagInputScreen.setTags(sTags);
				m_p_cTagInputScreen.setToControl(iToControl);

				// 作成画面を表示する
				m_p_cTagInputScreen.showSelf();
			}

			// 既に表示されている場合は、アクティブにする
			else
			{
				m_p_cTagInputScreen.activateSelf();
			}
		}

		/// <summary>
		/// Edit form: no path list or destination.
		/// </summary>
		public unsafe void openTagInputScreen(object[] items, string sTags, int iToControl)
		{
			openTagInputScreen(null, default(FileData*), items, sTags, iToControl);
		}

		/// <summary>
		/// Add form: no items or preset tags, so mode 1.
		/// </summary>
		public unsafe void openTagInputScreen(string[] a_sPathList, FileData* p_cToFileData, int iToControl)
		{
			openTagInputScreen(a_sPathList, p_cToFileData, null, null, iToControl);
		}

		public int closeTagInputScreen()
		{
			if (null != m_p_cTagInputScreen)
			{
				m_p_cTagInputScreen.FormClosed -= new FormClosedEventHandler(closedTagInputScreen);
				m_p_cTagInputScreen.closeSelf();

				if (null != m_p_cTagInputScreen)
				{
					m_p_cTagInputScreen.Dispose();
					m_p_cTagInputScreen = null;
				}
			}

			return 0;
		}

		public virtual void closedTagInputScreen(Object sender, FormClosedEventArgs e)
		{
			bool bDisposed = this.IsDisposed;
		}

		/// <summary>
		/// Rename window for one item with its current name; iFromControl says which control the
		/// item came from, and the file list passes 3.
		/// </summary>
		public unsafe int openRenameScreen(object item, string sFileName, int iFromControl)
		{
			if (null == m_p_cRenameScreen)
			{
				m_p_cRenameScreen = new VELRINIXRenameForm();
				m_p_cRenameScreen.FormClosed += new FormClosedEventHandler(closedRenameScreen);

				if (0 == m_pointLocation.X && 0 == m_pointLocation.Y)
				{
					System.Drawing.Point point = new System.Drawing.Point(Location.X + (Size.Width - m_p_cRenameScreen.Size.Width) / 2,Location.Y + (Size.Height - m_p_cRenameScreen.Size.Height) / 2);
					m_p_cRenameScreen.setLocation(point);
				}
				else
				{
					m_p_cRenameScreen.setLocation(m_pointLocation);
				}

				m_p_cRenameScreen.setLoginData(m_p_cLoginData);
				m_p_cRenameScreen.setLoginSettings(m_p_cLoginSettings);
				m_p_cRenameScreen.setBackupSettings(m_p_cBackupSettings);
				m_p_cRenameScreen.setWidgetSettings(m_p_cWidgetSettings);
				m_p_cRenameScreen.setNoticeSettings(m_p_cNoticeSettings);
				m_p_cRenameScreen.setConnectSettings(m_p_cConnectSettings);
				m_p_cRenameScreen.setActiveTime(m_p_cActiveTime);
				m_p_cRenameScreen.setClientData(m_p_cClientData);
				m_p_cRenameScreen.setForceLogout(m_p_bForceLogout);
				m_p_cRenameScreen.setBackupHistoryList(m_p_cBackupHistoryList);
				m_p_cRenameScreen.setRestoreHistoryList(m_p_cRestoreHistoryList);
				m_p_cRenameScreen.setDeleteHistoryList(m_p_cDeleteHistoryList);
				m_p_cRenameScreen.setBackupManagement(m_p_cBackupManagement);
				m_p_cRenameScreen.setRestoreManagement(m_p_cRestoreManagement);
				m_p_cRenameScreen.setTmrBackup(tmrBackup);
				m_p_cRenameScreen.setItem(item);
				m_p_cRenameScreen.setFileName(sFileName);
				m_p_cRenameScreen.setFromControl(iFromControl);

				// 作成画面を表示する
				m_p_cRenameScreen.showSelf();
			}

			// 既に表示されている場合は、アクティブにする
			else
			{
				m_p_cRenameScreen.activateSelf();
			}

			return 0;
		}

		public int closeRenameScreen()
		{
			if (null != m_p_cRenameScreen)
			{
				m_p_cRenameScreen.FormClosed -= new FormClosedEventHandler(closedRenameScreen);
				m_p_cRenameScreen.closeSelf();

				if (null != m_p_cRenameScreen)
				{
					m_p_cRenameScreen.Dispose();
					m_p_cRenameScreen = null;
				}
			}

			return 0;
		}

		public virtual void closedRenameScreen(Object sender, FormClosedEventArgs e)
		{
			bool bDisposed = this.IsDisposed;
		}

		/// <summary>
		/// Create-folder window under p_cParentFileData; createFolderInFileList calls it only for a
		/// non-empty file ID.
		/// </summary>
		public unsafe int openCreateFolderScreen(FileData* p_cParentFileData, int iFromControl)
		{
			if (null == m_p_cCreateFolderScreen)
			{
				m_p_cCreateFolderScreen = new VELRINIXCreateFolderForm();
				m_p_cCreateFolderScreen.FormClosed += new FormClosedEventHandler(closedCreateFolderScreen);

				if (0 == m_pointLocation.X && 0 == m_pointLocation.Y)
				{
					System.Drawing.Point point = new System.Drawing.Point(Location.X + (Size.Width - m_p_cCreateFolderScreen.Size.Width) / 2,Location.Y + (Size.Height - m_p_cCreateFolderScreen.Size.Height) / 2);
					m_p_cCreateFolderScreen.setLocation(point);
				}
				else
				{
					m_p_cCreateFolderScreen.setLocation(m_pointLocation);
				}

				m_p_cCreateFolderScreen.setLoginData(m_p_cLoginData);
				m_p_cCreateFolderScreen.setLoginSettings(m_p_cLoginSettings);
				m_p_cCreateFolderScreen.setBackupSettings(m_p_cBackupSettings);
				m_p_cCreateFolderScreen.setWidgetSettings(m_p_cWidgetSettings);
				m_p_cCreateFolderScreen.setNoticeSettings(m_p_cNoticeSettings);
				m_p_cCreateFolderScreen.setConnectSettings(m_p_cConnectSettings);
				m_p_cCreateFolderScreen.setActiveTime(m_p_cActiveTime);
				m_p_cCreateFolderScreen.setClientData(m_p_cClientData);
				m_p_cCreateFolderScreen.setForceLogout(m_p_bForceLogout);
				m_p_cCreateFolderScreen.setBackupHistoryList(m_p_cBackupHistoryList);
				m_p_cCreateFolderScreen.setRestoreHistoryList(m_p_cRestoreHistoryList);
				m_p_cCreateFolderScreen.setDeleteHistoryList(m_p_cDeleteHistoryList);
				m_p_cCreateFolderScreen.setBackupManagement(m_p_cBackupManagement);
				m_p_cCreateFolderScreen.setRestoreManagement(m_p_cRestoreManagement);
				m_p_cCreateFolderScreen.setTmrBackup(tmrBackup);
				m_p_cCreateFolderScreen.setParentFileData(p_cParentFileData);
				m_p_cCreateFolderScreen.setFromControl(iFromControl);

				// 作成画面を表示する
				m_p_cCreateFolderScreen.showSelf();
			}

			// 既に表示されている場合は、アクティブにする
			else
			{
				m_p_cCreateFolderScreen.activateSelf();
			}

			return 0;
		}

		public int closeCreateFolderScreen()
		{
			if (null != m_p_cCreateFolderScreen)
			{
				m_p_cCreateFolderScreen.FormClosed -= new FormClosedEventHandler(closedCreateFolderScreen);
				m_p_cCreateFolderScreen.closeSelf();

				if (null != m_p_cCreateFolderScreen)
				{
					m_p_cCreateFolderScreen.Dispose();
					m_p_cCreateFolderScreen = null;
				}
			}

			return 0;
		}

		public virtual void closedCreateFolderScreen(Object sender, FormClosedEventArgs e)
		{
			bool bDisposed = this.IsDisposed;
		}

		/// <summary>
		/// Delete confirmation for the items under p_cParentFileData with the source control; an
		/// open window is activated and keeps its first items.
		/// </summary>
		public unsafe int openDeleteConfirmScreen(object[] items, FileData* p_cParentFileData, int iFromControl)
		{
			if (null == m_p_cDeleteConfirmScreen)
			{
				m_p_cDeleteConfirmScreen = new VELRINIXDeleteConfirmForm();
				m_p_cDeleteConfirmScreen.FormClosed += new FormClosedEventHandler(closedDeleteConfirmScreen);

				if (0 == m_pointLocation.X && 0 == m_pointLocation.Y)
				{
					System.Drawing.Point point = new System.Drawing.Point(Location.X + (Size.Width - m_p_cDeleteConfirmScreen.Size.Width) / 2,Location.Y + (Size.Height - m_p_cDeleteConfirmScreen.Size.Height) / 2);
					m_p_cDeleteConfirmScreen.setLocation(point);
				}
				else
				{
					m_p_cDeleteConfirmScreen.setLocation(m_pointLocation);
				}

				m_p_cDeleteConfirmScreen.setLoginData(m_p_cLoginData);
				m_p_cDeleteConfirmScreen.setLoginSettings(m_p_cLoginSettings);
				m_p_cDeleteConfirmScreen.setBackupSettings(m_p_cBackupSettings);
				m_p_cDeleteConfirmScreen.setWidgetSettings(m_p_cWidgetSettings);
				m_p_cDeleteConfirmScreen.setNoticeSettings(m_p_cNoticeSettings);
				m_p_cDeleteConfirmScreen.setConnectSettings(m_p_cConnectSettings);
				m_p_cDeleteConfirmScreen.setActiveTime(m_p_cActiveTime);
				m_p_cDeleteConfirmScreen.setClientData(m_p_cClientData);
				m_p_cDeleteConfirmScreen.setForceLogout(m_p_bForceLogout);
				m_p_cDeleteConfirmScreen.setBackupHistoryList(m_p_cBackupHistoryList);
				m_p_cDeleteConfirmScreen.setRestoreHistoryList(m_p_cRestoreHistoryList);
				m_p_cDeleteConfirmScreen.setDeleteHistoryList(m_p_cDeleteHistoryList);
				m_p_cDeleteConfirmScreen.setBackupManagement(m_p_cBackupManagement);
				m_p_cDeleteConfirmScreen.setRestoreManagement(m_p_cRestoreManagement);
				m_p_cDeleteConfirmScreen.setTmrBackup(tmrBackup);
				m_p_cDeleteConfirmScreen.setItems(items);
				m_p_cDeleteConfirmScreen.setParentFileData(p_cParentFileData);
				m_p_cDeleteConfirmScreen.setFromControl(iFromControl);

				// 作成画面を表示する
				m_p_cDeleteConfirmScreen.showSelf();
			}

			// 既に表示されている場合は、アクティブにする
			else
			{
				m_p_cDeleteConfirmScreen.activateSelf();
			}

			return 0;
		}

		public int closeDeleteConfirmScreen()
		{
			if (null != m_p_cDeleteConfirmScreen)
			{
				m_p_cDeleteConfirmScreen.FormClosed -= new FormClosedEventHandler(closedDeleteConfirmScreen);
				m_p_cDeleteConfirmScreen.closeSelf();

				if (null != m_p_cDeleteConfirmScreen)
				{
					m_p_cDeleteConfirmScreen.Dispose();
					m_p_cDeleteConfirmScreen = null;
				}
			}

			return 0;
		}

		public virtual void closedDeleteConfirmScreen(Object sender, FormClosedEventArgs e)
		{
			bool bDisposed = this.IsDisposed;
		}

		/// <summary>
		/// Creates the move window with target form, paste control, destination, move settings and
		/// move helper, shows it, then calls AfterCutPasteMoveClosed, which pumps messages until
		/// the window is disposed. The method returns only after that window is gone, also when an
		/// existing one was just activated.
		/// </summary>
		public unsafe int openCutPasteMoveScreen(Form frmTarget, int nPasteTargetCtrl,
			FileData* pToFileData, FileMoveSettings* pFileMoveSettings, CBratadexMove m_aMove)
		{
			if (null == m_p_cCutPasteMoveScreen)
			{
				// 移動画面を生成する
				m_p_cCutPasteMoveScreen = new VELRINIXCutPasteMoveForm(frmTarget, nPasteTargetCtrl,
					pToFileData, pFileMoveSettings, m_aMove);

				m_p_cCutPasteMoveScreen.FormClosed += new FormClosedEventHandler(closedCutPasteMoveScreen);

				if (0 == m_pointLocation.X && 0 == m_pointLocation.Y)
				{
					System.Drawing.Point point = new System.Drawing.Point(Location.X + (Size.Width - m_p_cCutPasteMoveScreen.Size.Width) / 2,Location.Y + (Size.Height - m_p_cCutPasteMoveScreen.Size.Height) / 2);
					m_p_cCutPasteMoveScreen.setLocation(point);
				}
				else
				{
					m_p_cCutPasteMoveScreen.setLocation(m_pointLocation);
				}

				m_p_cCutPasteMoveScreen.setLoginData(m_p_cLoginData);
				m_p_cCutPasteMoveScreen.setLoginSettings(m_p_cLoginSettings);
				m_p_cCutPasteMoveScreen.setBackupSettings(m_p_cBackupSettings);
				m_p_cCutPasteMoveScreen.setWidgetSettings(m_p_cWidgetSettings);
				m_p_cCutPasteMoveScreen.setNoticeSettings(m_p_cNoticeSettings);
				m_p_cCutPasteMoveScreen.setConnectSettings(m_p_cConnectSettings);
				m_p_cCutPasteMoveScreen.setActiveTime(m_p_cActiveTime);
				m_p_cCutPasteMoveScreen.setClientData(m_p_cClientData);
				m_p_cCutPasteMoveScreen.setForceLogout(m_p_bForceLogout);
				m_p_cCutPasteMoveScreen.setBackupHistoryList(m_p_cBackupHistoryList);
				m_p_cCutPasteMoveScreen.setRestoreHistoryList(m_p_cRestoreHistoryList);
				m_p_cCutPasteMoveScreen.setDeleteHistoryList(m_p_cDeleteHistoryList);
				m_p_cCutPasteMoveScreen.setBackupManagement(m_p_cBackupManagement);
				m_p_cCutPasteMoveScreen.setRestoreManagement(m_p_cRestoreManagement);
				m_p_cCutPasteMoveScreen.setTmrBackup(tmrBackup);

				// 作成画面を表示する
				m_p_cCutPasteMoveScreen.showSelf();
			}

			// 既に表示されている場合は、アクティブにする
			else
			{
				m_p_cCutPasteMoveScreen.activateSelf();
			}

			AfterCutPasteMoveClosed();

			return 0;
		}

		public virtual void closedCutPasteMoveScreen(object sender, FormClosedEventArgs e)
		{
			bool bDisposed = this.IsDisposed;
		}

		/// <summary>
		/// Copy settings window for the items, destination and both controls; an open window is
		/// activated and keeps its first arguments.
		/// </summary>
		public unsafe int openCopySettingsScreen(object[] items, FileData* p_cToFileData, int iFromControl, int iToControl)
		{
			if (null == m_p_cCopySettingsScreen)
			{
				m_p_cCopySettingsScreen = new VELRINIXCopySettingsForm();
				m_p_cCopySettingsScreen.FormClosed += new FormClosedEventHandler(closedCopySettingsScreen);

				if (0 == m_pointLocation.X && 0 == m_pointLocation.Y)
				{
					System.Drawing.Point point = new System.Drawing.Point(Location.X + (Size.Width - m_p_cCopySettingsScreen.Size.Width) / 2,
						Location.Y + (Size.Height - m_p_cCopySettingsScreen.Size.Height) / 2);
					m_p_cCopySettingsScreen.setLocation(point);
				}
				else
				{
					m_p_cCopySettingsScreen.setLocation(m_pointLocation);
				}

				m_p_cCopySettingsScreen.setLoginData(m_p_cLoginData);
				m_p_cCopySettingsScreen.setLoginSettings(m_p_cLoginSettings);
				m_p_cCopySettingsScreen.setBackupSettings(m_p_cBackupSettings);
				m_p_cCopySettingsScreen.setWidgetSettings(m_p_cWidgetSettings);
				m_p_cCopySettingsScreen.setNoticeSettings(m_p_cNoticeSettings);
				m_p_cCopySettingsScreen.setConnectSettings(m_p_cConnectSettings);
				m_p_cCopySettingsScreen.setActiveTime(m_p_cActiveTime);
				m_p_cCopySettingsScreen.setClientData(m_p_cClientData);
				m_p_cCopySettingsScreen.setForceLogout(m_p_bForceLogout);
				m_p_cCopySettingsScreen.setBackupHistoryList(m_p_cBackupHistoryList);
				m_p_cCopySettingsScreen.setRestoreHistoryList(m_p_cRestoreHistoryList);
				m_p_cCopySettingsScreen.setDeleteHistoryList(m_p_cDeleteHistoryList);
				m_p_cCopySettingsScreen.setBackupManagement(m_p_cBackupManagement);
				m_p_cCopySettingsScreen.setRestoreManagement(m_p_cRestoreManagement);
				m_p_cCopySettingsScreen.setTmrBackup(tmrBackup);
				m_p_cCopySettingsScreen.setItems(items);
				m_p_cCopySettingsScreen.setFileData(p_cToFileData);
				m_p_cCopySettingsScreen.setFromControl(iFromControl);
				m_p_cCopySettingsScreen.setToControl(iToControl);

				// 作成画面を表示する
				m_p_cCopySettingsScreen.showSelf();
			}

			// 既に表示されている場合は、アクティブにする
			else
			{
				m_p_cCopySettingsScreen.activateSelf();
			}

			return 0;
		}

		public virtual void closedCopySettingsScreen(Object sender, FormClosedEventArgs e)
		{
			bool bDisposed = this.IsDisposed;
		}

		/// <summary>
		/// One selected item reuses a single property window keyed by its file ID, and opening the
		/// same file again only activates it. Several items get a fresh GUID key, so each
		/// multi-selection opens a new window. Items must be VELRINIXListViewItem and the array
		/// must be non-null and non-empty. The single-item case reads items[0] before anything
		/// else.
		/// </summary>
		public unsafe void openPropertyScreen(object[] items)
		{
			VELRINIXPropertyForm cPropertyScreen;
			string sScreenKey;

			if (1 == items.Length)
			{
				sScreenKey = new string(Module1.getFileId_FileData(((VELRINIXListViewItem)items[0]).getFileData()));
			}
			else
			{
				// 画面キーの生成
				Guid guid = Guid.NewGuid();
				sScreenKey = guid.ToString();
			}

			// ハッシュテーブルにファイルIDが存在しない場合は、新規作成する
			if (false == m_pa_htPropertyScreenList.ContainsKey(sScreenKey))
			{
				// The table must exist at this point; it is null after construction.
				cPropertyScreen = new VELRINIXPropertyForm();
				cPropertyScreen.FormClosed += new FormClosedEventHandler(closedPropertyScreen);

				if (0 == m_pointLocation.X && 0 == m_pointLocation.Y)
				{
					System.Drawing.Point point = new System.Drawing.Point(Location.X + (Size.Width - cPropertyScreen.Size.Width) / 2,Location.Y + (Size.Height - cPropertyScreen.Size.Height) / 2);
					cPropertyScreen.setLocation(point);
				}
				else
				{
					cPropertyScreen.setLocation(m_pointLocation);
				}

				cPropertyScreen.setLoginData(m_p_cLoginData);
				cPropertyScreen.setLoginSettings(m_p_cLoginSettings);
				cPropertyScreen.setBackupSettings(m_p_cBackupSettings);
				cPropertyScreen.setWidgetSettings(m_p_cWidgetSettings);
				cPropertyScreen.setNoticeSettings(m_p_cNoticeSettings);
				cPropertyScreen.setConnectSettings(m_p_cConnectSettings);
				cPropertyScreen.setActiveTime(m_p_cActiveTime);
				cPropertyScreen.setClientData(m_p_cClientData);
				cPropertyScreen.setForceLogout(m_p_bForceLogout);
				cPropertyScreen.setBackupHistoryList(m_p_cBackupHistoryList);
				cPropertyScreen.setRestoreHistoryList(m_p_cRestoreHistoryList);
				cPropertyScreen.setDeleteHistoryList(m_p_cDeleteHistoryList);
				cPropertyScreen.setBackupManagement(m_p_cBackupManagement);
				cPropertyScreen.setRestoreManagement(m_p_cRestoreManagement);
				cPropertyScreen.setTmrBackup(tmrBackup);
				cPropertyScreen.setScreenKey(sScreenKey);
				cPropertyScreen.setItems(items);

				// 作成画面を表示する
				cPropertyScreen.showSelf();

				// Stored after showSelf under the key that closePropertyScreen later removes.
				m_pa_htPropertyScreenList[sScreenKey] = cPropertyScreen;
			}

			// ハッシュテーブルにファイルIDが存在する場合は、アクティブにする
			else
			{
				((VELRINIXPropertyForm)m_pa_htPropertyScreenList[sScreenKey]).activateSelf();
			}
		}

		/// <summary>
		/// Clones the selection into an array; with nothing selected it passes null to the array
		/// overload.
		/// </summary>
		public void openPropertyScreen(System.Windows.Forms.ListView.SelectedListViewItemCollection selectedItems)
		{
			int i;
			object[] items = null;

			if (0 < selectedItems.Count)
			{
				items = new object[selectedItems.Count];
				if (0 < selectedItems.Count)
				{
					for (i = 0; i < selectedItems.Count; i++)
					{
						items[i] = selectedItems[i].Clone();
					}
				}
			}

			openPropertyScreen(items);
		}

		/// <summary>
		/// Detaches, closes, disposes and removes the property window under sScreenKey; the value
		/// is cast without a type check, and an unknown key does nothing.
		/// </summary>
		public int closePropertyScreen(string sScreenKey)
		{
			if (m_pa_htPropertyScreenList.ContainsKey(sScreenKey))
			{

				((VELRINIXPropertyForm)m_pa_htPropertyScreenList[sScreenKey]).FormClosed -= new FormClosedEventHandler(closedPropertyScreen);
				((VELRINIXPropertyForm)m_pa_htPropertyScreenList[sScreenKey]).closeSelf();

				if (null != m_pa_htPropertyScreenList[sScreenKey])
				{
					IDisposable changeType = m_pa_htPropertyScreenList[sScreenKey] as IDisposable;
					if (changeType != null)
					{
						changeType.Dispose();
					}
					m_pa_htPropertyScreenList[sScreenKey] = null;
				}

				m_pa_htPropertyScreenList.Remove(sScreenKey);
			}

			return 0;
		}

		public virtual void closedPropertyScreen(Object sender, FormClosedEventArgs e)
		{
			bool bDisposed = this.IsDisposed;
		}

		/// <summary>
		/// Returns the largest key that parses as an int, or -1 for an empty table or one without
		/// numeric keys; keys "0" and "2" give 2. The table must not be null.
		/// </summary>
		private int getLastDownloadingScreenNo()
		{
			int iLastNo = -1;
			int iNo;

			foreach (object oKey in m_pa_htDownloadingScreenList.Keys)
			{
				if (int.TryParse(Convert.ToString(oKey), out iNo) && iLastNo < iNo)
				{
					iLastNo = iNo;
				}
			}

			return iLastNo;
		}

		/// <summary>
		/// Opens a new downloading window under the key one above the largest: "0" first, then "1".
		/// After "1" of "0", "1", "2" closes, the next key is "3"; after "2" closes, the next is
		/// "2" again.
		/// </summary>
		public unsafe int openDownloadingScreen()
		{
			VELRINIXDownloadingForm cDownloadingScreen;
			string sScreenKey;

			// 画面キーの生成
			sScreenKey = Convert.ToString(getLastDownloadingScreenNo() + 1);

			// ハッシュテーブルに画面キーが存在しない場合は、新規作成する
			if (false == m_pa_htDownloadingScreenList.ContainsKey(sScreenKey))
			{
				cDownloadingScreen = new VELRINIXDownloadingForm();
				cDownloadingScreen.FormClosed += new FormClosedEventHandler(closedDownloadingScreen);

				if (0 == m_pointLocation.X && 0 == m_pointLocation.Y)
				{
					System.Drawing.Point point = new System.Drawing.Point(Location.X + (Size.Width - cDownloadingScreen.Size.Width) / 2,Location.Y + (Size.Height - cDownloadingScreen.Size.Height) / 2);
					cDownloadingScreen.setLocation(point);
				}
				else
				{
					cDownloadingScreen.setLocation(m_pointLocation);
				}

				cDownloadingScreen.setLoginData(m_p_cLoginData);
				cDownloadingScreen.setLoginSettings(m_p_cLoginSettings);
				cDownloadingScreen.setBackupSettings(m_p_cBackupSettings);
				cDownloadingScreen.setWidgetSettings(m_p_cWidgetSettings);
				cDownloadingScreen.setNoticeSettings(m_p_cNoticeSettings);
				cDownloadingScreen.setConnectSettings(m_p_cConnectSettings);
				cDownloadingScreen.setActiveTime(m_p_cActiveTime);
				cDownloadingScreen.setClientData(m_p_cClientData);
				cDownloadingScreen.setForceLogout(m_p_bForceLogout);
				cDownloadingScreen.setBackupHistoryList(m_p_cBackupHistoryList);
				cDownloadingScreen.setRestoreHistoryList(m_p_cRestoreHistoryList);
				cDownloadingScreen.setDeleteHistoryList(m_p_cDeleteHistoryList);
				cDownloadingScreen.setBackupManagement(m_p_cBackupManagement);
				cDownloadingScreen.setRestoreManagement(m_p_cRestoreManagement);
				cDownloadingScreen.setTmrBackup(tmrBackup);
				cDownloadingScreen.setScreenKey(sScreenKey);

				// 作成画面を表示する
				cDownloadingScreen.showSelf();

				// Added after showSelf under the key that changeDownloadingScreen and
				// closeDownloadingScreen use.
				m_pa_htDownloadingScreenList[sScreenKey] = cDownloadingScreen;
			}

			// ハッシュテーブルに画面キーが存在する場合は、アクティブにする
			else
			{
				((VELRINIXDownloadingForm)m_pa_htDownloadingScreenList[sScreenKey]).activateSelf();
			}

			return 0;
		}

		/// <summary>
		/// Detaches, closes, disposes and removes the downloading window under sScreenKey; an
		/// unknown key does nothing.
		/// </summary>
		public int closeDownloadingScreen(string sScreenKey)
		{
			if (m_pa_htDownloadingScreenList.ContainsKey(sScreenKey))
			{
				((VELRINIXDownloadingForm)m_pa_htDownloadingScreenList[sScreenKey]).FormClosed -= new FormClosedEventHandler(closedDownloadingScreen);
				((VELRINIXDownloadingForm)m_pa_htDownloadingScreenList[sScreenKey]).closeSelf();

				if (null != m_pa_htDownloadingScreenList[sScreenKey])
				{
					IDisposable changeType = m_pa_htDownloadingScreenList[sScreenKey] as IDisposable;
					if (changeType != null)
					{
						changeType.Dispose();
					}
					m_pa_htDownloadingScreenList[sScreenKey] = null;
				}

				m_pa_htDownloadingScreenList.Remove(sScreenKey);
			}

			return 0;
		}

		public virtual void closedDownloadingScreen(Object sender, FormClosedEventArgs e)
		{
			bool bDisposed = this.IsDisposed;
		}

		/// <summary>
		/// Updates the newest downloading window with a download result: restores it if minimized,
		/// activates it, and switches it to screen 3 for mixed results, 4 when all failed, 2
		/// otherwise. Does nothing when the table is null or empty.
		/// </summary>
		public void changeDownloadingScreen(long llDownloadSucceededCount, long llDownloadFailedCount)
		{
			if (null != m_pa_htDownloadingScreenList && 0 < m_pa_htDownloadingScreenList.Count)
			{
				// The newest downloading screen has the largest numeric key.
				VELRINIXDownloadingForm cTargetDownloadingScreen = (VELRINIXDownloadingForm)m_pa_htDownloadingScreenList[Convert.ToString(getLastDownloadingScreenNo())];
				if (System.Windows.Forms.FormWindowState.Minimized == cTargetDownloadingScreen.WindowState)
				{
					cTargetDownloadingScreen.WindowState = System.Windows.Forms.FormWindowState.Normal;
				}
				cTargetDownloadingScreen.activateSelf();
				// Examples of (succeeded, failed): (3, 2) gives 3, (0, 4) gives 4, (5, 0) and (0,
				// 0) give 2.
				if ((0 < llDownloadSucceededCount) && (0 < llDownloadFailedCount))
				{
					// 成功と失敗が混在
					cTargetDownloadingScreen.changeScreen(3);
				}
				else if ((1 > llDownloadSucceededCount) && (0 < llDownloadFailedCount))
				{
					// 全て失敗
					cTargetDownloadingScreen.changeScreen(4);
				}
				else
				{
					// 全て成功
					cTargetDownloadingScreen.changeScreen(2);
				}
			}
		}

		/// <summary>
		/// Reminder window, opened by openFormD with ID 28; the three parameters are passed on
		/// unchanged.
		/// </summary>
		public unsafe int openOfficeReminderScreen(object p_oParam1, object p_oParam2, object p_oParam3)
		{
			if (null == m_p_cOfficeReminderScreen)
			{
				m_p_cOfficeReminderScreen = new VELRINIXOfficeReminderForm();
				m_p_cOfficeReminderScreen.FormClosed += new FormClosedEventHandler(closedOfficeReminderScreen);

				if (0 == m_pointLocation.X && 0 == m_pointLocation.Y)
				{
					System.Drawing.Point point = new System.Drawing.Point(Location.X + (Size.Width - m_p_cOfficeReminderScreen.Size.Width) / 2,Location.Y + (Size.Height - m_p_cOfficeReminderScreen.Size.Height) / 2);
					m_p_cOfficeReminderScreen.setLocation(point);
				}
				else
				{
					m_p_cOfficeReminderScreen.setLocation(m_pointLocation);
				}

				m_p_cOfficeReminderScreen.setLoginData(m_p_cLoginData);
				m_p_cOfficeReminderScreen.setLoginSettings(m_p_cLoginSettings);
				m_p_cOfficeReminderScreen.setBackupSettings(m_p_cBackupSettings);
				m_p_cOfficeReminderScreen.setWidgetSettings(m_p_cWidgetSettings);
				m_p_cOfficeReminderScreen.setNoticeSettings(m_p_cNoticeSettings);
				m_p_cOfficeReminderScreen.setConnectSettings(m_p_cConnectSettings);
				m_p_cOfficeReminderScreen.setActiveTime(m_p_cActiveTime);
				m_p_cOfficeReminderScreen.setClientData(m_p_cClientData);
				m_p_cOfficeReminderScreen.setForceLogout(m_p_bForceLogout);
				m_p_cOfficeReminderScreen.setBackupHistoryList(m_p_cBackupHistoryList);
				m_p_cOfficeReminderScreen.setRestoreHistoryList(m_p_cRestoreHistoryList);
				m_p_cOfficeReminderScreen.setDeleteHistoryList(m_p_cDeleteHistoryList);
				m_p_cOfficeReminderScreen.setBackupManagement(m_p_cBackupManagement);
				m_p_cOfficeReminderScreen.setRestoreManagement(m_p_cRestoreManagement);
				m_p_cOfficeReminderScreen.setTmrBackup(tmrBackup);
				m_p_cOfficeReminderScreen.setParam1(p_oParam1);
				m_p_cOfficeReminderScreen.setParam2(p_oParam2);
				m_p_cOfficeReminderScreen.setParam3(p_oParam3);

				// 作成画面を表示する
				m_p_cOfficeReminderScreen.showSelf();
			}

			// 既に表示されている場合は、アクティブにする
			else
			{
				m_p_cOfficeReminderScreen.activateSelf();
			}

			return 0;
		}

		public int closeOfficeReminderScreen()
		{
			if (null != m_p_cOfficeReminderScreen)
			{
				m_p_cOfficeReminderScreen.FormClosed -= new FormClosedEventHandler(closedOfficeReminderScreen);
				m_p_cOfficeReminderScreen.closeSelf();

				if (null != m_p_cOfficeReminderScreen)
				{
					m_p_cOfficeReminderScreen.Dispose();
					m_p_cOfficeReminderScreen = null;
				}
			}

			return 0;
		}

		public virtual void closedOfficeReminderScreen(Object sender, FormClosedEventArgs e)
		{
			bool bDisposed = this.IsDisposed;
		}

		/// <summary>
		/// New-file window, opened by openFormD with ID 29, for the parent file ID.
		/// </summary>
		public unsafe int openOfficeNewScreen(string p_sParentFileId)
		{
			if (null == m_p_cOfficeNewScreen)
			{
				m_p_cOfficeNewScreen = new VELRINIXOfficeNewForm();
				m_p_cOfficeNewScreen.FormClosed += new FormClosedEventHandler(closedOfficeNewScreen);

				if (0 == m_pointLocation.X && 0 == m_pointLocation.Y)
				{
					System.Drawing.Point point = new System.Drawing.Point(Location.X + (Size.Width - m_p_cOfficeNewScreen.Size.Width) / 2,Location.Y + (Size.Height - m_p_cOfficeNewScreen.Size.Height) / 2);
					m_p_cOfficeNewScreen.setLocation(point);
				}
				else
				{
					m_p_cOfficeNewScreen.setLocation(m_pointLocation);
				}

				m_p_cOfficeNewScreen.setLoginData(m_p_cLoginData);
				m_p_cOfficeNewScreen.setLoginSettings(m_p_cLoginSettings);
				m_p_cOfficeNewScreen.setBackupSettings(m_p_cBackupSettings);
				m_p_cOfficeNewScreen.setWidgetSettings(m_p_cWidgetSettings);
				m_p_cOfficeNewScreen.setNoticeSettings(m_p_cNoticeSettings);
				m_p_cOfficeNewScreen.setConnectSettings(m_p_cConnectSettings);
				m_p_cOfficeNewScreen.setActiveTime(m_p_cActiveTime);
				m_p_cOfficeNewScreen.setClientData(m_p_cClientData);
				m_p_cOfficeNewScreen.setForceLogout(m_p_bForceLogout);
				m_p_cOfficeNewScreen.setBackupHistoryList(m_p_cBackupHistoryList);
				m_p_cOfficeNewScreen.setRestoreHistoryList(m_p_cRestoreHistoryList);
				m_p_cOfficeNewScreen.setDeleteHistoryList(m_p_cDeleteHistoryList);
				m_p_cOfficeNewScreen.setBackupManagement(m_p_cBackupManagement);
				m_p_cOfficeNewScreen.setRestoreManagement(m_p_cRestoreManagement);
				m_p_cOfficeNewScreen.setTmrBackup(tmrBackup);
				m_p_cOfficeNewScreen.setParentFileId(p_sParentFileId);

				// 作成画面を表示する
				m_p_cOfficeNewScreen.showSelf();
			}

			// 既に表示されている場合は、アクティブにする
			else
			{
				m_p_cOfficeNewScreen.activateSelf();
			}

			return 0;
		}

		public int closeOfficeNewScreen()
		{
			if (null != m_p_cOfficeNewScreen)
			{
				m_p_cOfficeNewScreen.FormClosed -= new FormClosedEventHandler(closedOfficeNewScreen);
				m_p_cOfficeNewScreen.closeSelf();

				if (null != m_p_cOfficeNewScreen)
				{
					m_p_cOfficeNewScreen.Dispose();
					m_p_cOfficeNewScreen = null;
				}
			}

			return 0;
		}

		public virtual void closedOfficeNewScreen(Object sender, FormClosedEventArgs e)
		{
			bool bDisposed = this.IsDisposed;
		}


		/// <summary>
		/// Returns 0 without doing anything in this class; closedBrowser, like the other closed
		/// handlers, only reads IsDisposed.
		/// </summary>
		public unsafe int closeBrowser(BrowserData* p_cBrowserData)
		{
			return 0;
		}

		public virtual unsafe void closedBrowser(BrowserData* p_cBrowserData)
		{
			bool bDisposed = this.IsDisposed;
		}

		/// <summary>
		/// Exclusive control window, openFormD ID 30, with the file ID and nickname.
		/// </summary>
		public unsafe int openOfficeExclusiveControlScreen(string p_sFileId, string p_sNickname)
		{
			if (null == m_p_cOfficeExclusiveControlScreen)
			{
				m_p_cOfficeExclusiveControlScreen = new VELRINIXOfficeExclusiveControlForm();
				m_p_cOfficeExclusiveControlScreen.FormClosed += new FormClosedEventHandler(closedOfficeExclusiveControlScreen);

				if (0 == m_pointLocation.X && 0 == m_pointLocation.Y)
				{
					System.Drawing.Point point = new System.Drawing.Point(Location.X + (Size.Width - m_p_cOfficeExclusiveControlScreen.Size.Width) / 2,Location.Y + (Size.Height - m_p_cOfficeExclusiveControlScreen.Size.Height) / 2);
					m_p_cOfficeExclusiveControlScreen.setLocation(point);
				}
				else
				{
					m_p_cOfficeExclusiveControlScreen.setLocation(m_pointLocation);
				}

				m_p_cOfficeExclusiveControlScreen.setLoginData(m_p_cLoginData);
				m_p_cOfficeExclusiveControlScreen.setLoginSettings(m_p_cLoginSettings);
				m_p_cOfficeExclusiveControlScreen.setBackupSettings(m_p_cBackupSettings);
				m_p_cOfficeExclusiveControlScreen.setWidgetSettings(m_p_cWidgetSettings);
				m_p_cOfficeExclusiveControlScreen.setNoticeSettings(m_p_cNoticeSettings);
				m_p_cOfficeExclusiveControlScreen.setConnectSettings(m_p_cConnectSettings);
				m_p_cOfficeExclusiveControlScreen.setActiveTime(m_p_cActiveTime);
				m_p_cOfficeExclusiveControlScreen.setClientData(m_p_cClientData);
				m_p_cOfficeExclusiveControlScreen.setForceLogout(m_p_bForceLogout);
				m_p_cOfficeExclusiveControlScreen.setBackupHistoryList(m_p_cBackupHistoryList);
				m_p_cOfficeExclusiveControlScreen.setRestoreHistoryList(m_p_cRestoreHistoryList);
				m_p_cOfficeExclusiveControlScreen.setDeleteHistoryList(m_p_cDeleteHistoryList);
				m_p_cOfficeExclusiveControlScreen.setBackupManagement(m_p_cBackupManagement);
				m_p_cOfficeExclusiveControlScreen.setRestoreManagement(m_p_cRestoreManagement);
				m_p_cOfficeExclusiveControlScreen.setTmrBackup(tmrBackup);
				m_p_cOfficeExclusiveControlScreen.setFileId(p_sFileId);
				m_p_cOfficeExclusiveControlScreen.setNickname(p_sNickname);

				// 作成画面を表示する
				m_p_cOfficeExclusiveControlScreen.showSelf();
			}

			// 既に表示されている場合は、アクティブにする
			else
			{
				m_p_cOfficeExclusiveControlScreen.activateSelf();
			}

			return 0;
		}

		public int closeOfficeExclusiveControlScreen()
		{
			if (null != m_p_cOfficeExclusiveControlScreen)
			{
				m_p_cOfficeExclusiveControlScreen.FormClosed -= new FormClosedEventHandler(closedOfficeExclusiveControlScreen);
				m_p_cOfficeExclusiveControlScreen.closeSelf();

				if (null != m_p_cOfficeExclusiveControlScreen)
				{
					m_p_cOfficeExclusiveControlScreen.Dispose();
					m_p_cOfficeExclusiveControlScreen = null;
				}
			}

			return 0;
		}

		public virtual void closedOfficeExclusiveControlScreen(Object sender, FormClosedEventArgs e)
		{
			bool bDisposed = this.IsDisposed;
		}

		/// <summary>
		/// Re-edit window, openFormD ID 34, for the file ID.
		/// </summary>
		public unsafe int openOfficeExclusiveControlReEditScreen(string p_sFileId)
		{
			if (null == m_p_cOfficeExclusiveControlReEditScreen)
			{
				m_p_cOfficeExclusiveControlReEditScreen = new VELRINIXOfficeExclusiveControlReEditForm();
				m_p_cOfficeExclusiveControlReEditScreen.FormClosed += new FormClosedEventHandler(closedOfficeExclusiveControlReEditScreen);

				if (0 == m_pointLocation.X && 0 == m_pointLocation.Y)
				{
					System.Drawing.Point point = new System.Drawing.Point(Location.X + (Size.Width - m_p_cOfficeExclusiveControlReEditScreen.Size.Width) / 2,Location.Y + (Size.Height - m_p_cOfficeExclusiveControlReEditScreen.Size.Height) / 2);
					m_p_cOfficeExclusiveControlReEditScreen.setLocation(point);
				}
				else
				{
					m_p_cOfficeExclusiveControlReEditScreen.setLocation(m_pointLocation);
				}

				m_p_cOfficeExclusiveControlReEditScreen.setLoginData(m_p_cLoginData);
				m_p_cOfficeExclusiveControlReEditScreen.setLoginSettings(m_p_cLoginSettings);
				m_p_cOfficeExclusiveControlReEditScreen.setBackupSettings(m_p_cBackupSettings);
				m_p_cOfficeExclusiveControlReEditScreen.setWidgetSettings(m_p_cWidgetSettings);
				m_p_cOfficeExclusiveControlReEditScreen.setNoticeSettings(m_p_cNoticeSettings);
				m_p_cOfficeExclusiveControlReEditScreen.setConnectSettings(m_p_cConnectSettings);
				m_p_cOfficeExclusiveControlReEditScreen.setActiveTime(m_p_cActiveTime);
				m_p_cOfficeExclusiveControlReEditScreen.setClientData(m_p_cClientData);
				m_p_cOfficeExclusiveControlReEditScreen.setForceLogout(m_p_bForceLogout);
				m_p_cOfficeExclusiveControlReEditScreen.setBackupHistoryList(m_p_cBackupHistoryList);
				m_p_cOfficeExclusiveControlReEditScreen.setRestoreHistoryList(m_p_cRestoreHistoryList);
				m_p_cOfficeExclusiveControlReEditScreen.setDeleteHistoryList(m_p_cDeleteHistoryList);
				m_p_cOfficeExclusiveControlReEditScreen.setBackupManagement(m_p_cBackupManagement);
				m_p_cOfficeExclusiveControlReEditScreen.setRestoreManagement(m_p_cRestoreManagement);
				m_p_cOfficeExclusiveControlReEditScreen.setTmrBackup(tmrBackup);
				m_p_cOfficeExclusiveControlReEditScreen.setFileId(p_sFileId);

				// 作成画面を表示する
				m_p_cOfficeExclusiveControlReEditScreen.showSelf();
			}

			// 既に表示されている場合は、アクティブにする
			else
			{
				m_p_cOfficeExclusiveControlReEditScreen.activateSelf();
			}

			return 0;
		}

		public int closeOfficeExclusiveControlReEditScreen()
		{
			if (null != m_p_cOfficeExclusiveControlReEditScreen)
			{
				m_p_cOfficeExclusiveControlReEditScreen.FormClosed -= new FormClosedEventHandler(closedOfficeExclusiveControlReEditScreen);
				m_p_cOfficeExclusiveControlReEditScreen.closeSelf();

				if (null != m_p_cOfficeExclusiveControlReEditScreen)
				{
					m_p_cOfficeExclusiveControlReEditScreen.Dispose();
					m_p_cOfficeExclusiveControlReEditScreen = null;
				}
			}

			return 0;
		}

		public virtual void closedOfficeExclusiveControlReEditScreen(Object sender, FormClosedEventArgs e)
		{
			bool bDisposed = this.IsDisposed;
		}

		/// <summary>
		/// File update window, openFormD ID 35, for the file ID.
		/// </summary>
		public unsafe int openOfficeExclusiveControlFileUpdateScreen(string p_sFileId)
		{
			if (null == m_p_cOfficeExclusiveControlFileUpdateScreen)
			{
				m_p_cOfficeExclusiveControlFileUpdateScreen = new VELRINIXOfficeExclusiveControlFileUpdateForm();
				m_p_cOfficeExclusiveControlFileUpdateScreen.FormClosed += new FormClosedEventHandler(closedOfficeExclusiveControlFileUpdateScreen);

				if (0 == m_pointLocation.X && 0 == m_pointLocation.Y)
				{
					System.Drawing.Point point = new System.Drawing.Point(Location.X + (Size.Width - m_p_cOfficeExclusiveControlFileUpdateScreen.Size.Width) / 2,Location.Y + (Size.Height - m_p_cOfficeExclusiveControlFileUpdateScreen.Size.Height) / 2);
					m_p_cOfficeExclusiveControlFileUpdateScreen.setLocation(point);
				}
				else
				{
					m_p_cOfficeExclusiveControlFileUpdateScreen.setLocation(m_pointLocation);
				}

				m_p_cOfficeExclusiveControlFileUpdateScreen.setLoginData(m_p_cLoginData);
				m_p_cOfficeExclusiveControlFileUpdateScreen.setLoginSettings(m_p_cLoginSettings);
				m_p_cOfficeExclusiveControlFileUpdateScreen.setBackupSettings(m_p_cBackupSettings);
				m_p_cOfficeExclusiveControlFileUpdateScreen.setWidgetSettings(m_p_cWidgetSettings);
				m_p_cOfficeExclusiveControlFileUpdateScreen.setNoticeSettings(m_p_cNoticeSettings);
				m_p_cOfficeExclusiveControlFileUpdateScreen.setConnectSettings(m_p_cConnectSettings);
				m_p_cOfficeExclusiveControlFileUpdateScreen.setActiveTime(m_p_cActiveTime);
				m_p_cOfficeExclusiveControlFileUpdateScreen.setClientData(m_p_cClientData);
				m_p_cOfficeExclusiveControlFileUpdateScreen.setForceLogout(m_p_bForceLogout);
				m_p_cOfficeExclusiveControlFileUpdateScreen.setBackupHistoryList(m_p_cBackupHistoryList);
				m_p_cOfficeExclusiveControlFileUpdateScreen.setRestoreHistoryList(m_p_cRestoreHistoryList);
				m_p_cOfficeExclusiveControlFileUpdateScreen.setDeleteHistoryList(m_p_cDeleteHistoryList);
				m_p_cOfficeExclusiveControlFileUpdateScreen.setBackupManagement(m_p_cBackupManagement);
				m_p_cOfficeExclusiveControlFileUpdateScreen.setRestoreManagement(m_p_cRestoreManagement);
				m_p_cOfficeExclusiveControlFileUpdateScreen.setTmrBackup(tmrBackup);
				m_p_cOfficeExclusiveControlFileUpdateScreen.setFileId(p_sFileId);

				// 作成画面を表示する
				m_p_cOfficeExclusiveControlFileUpdateScreen.showSelf();
			}

			// 既に表示されている場合は、アクティブにする
			else
			{
				m_p_cOfficeExclusiveControlFileUpdateScreen.activateSelf();
			}

			return 0;
		}

		public int closeOfficeExclusiveControlFileUpdateScreen()
		{
			if (null != m_p_cOfficeExclusiveControlFileUpdateScreen)
			{
				m_p_cOfficeExclusiveControlFileUpdateScreen.FormClosed -= new FormClosedEventHandler(closedOfficeExclusiveControlFileUpdateScreen);
				m_p_cOfficeExclusiveControlFileUpdateScreen.closeSelf();

				if (null != m_p_cOfficeExclusiveControlFileUpdateScreen)
				{
					m_p_cOfficeExclusiveControlFileUpdateScreen.Dispose();
					m_p_cOfficeExclusiveControlFileUpdateScreen = null;
				}
			}

			return 0;
		}

		public virtual void closedOfficeExclusiveControlFileUpdateScreen(Object sender, FormClosedEventArgs e)
		{
			bool bDisposed = this.IsDisposed;
		}

		/// <summary>
		/// File selection window, openFormD ID 31; it also gets the my, group, sync and backup
		/// folder records and both backup folder lists.
		/// </summary>
		public unsafe int openOfficeFileSelectionScreen()
		{
			if (null == m_p_cOfficeFileSelectionScreen)
			{
				m_p_cOfficeFileSelectionScreen = new VELRINIXOfficeFileSelectionForm();
				m_p_cOfficeFileSelectionScreen.FormClosed += new FormClosedEventHandler(closedOfficeFileSelectionScreen);

				if (0 == m_pointLocation.X && 0 == m_pointLocation.Y)
				{
					System.Drawing.Point point = new System.Drawing.Point(Location.X + (Size.Width - m_p_cOfficeFileSelectionScreen.Size.Width) / 2,Location.Y + (Size.Height - m_p_cOfficeFileSelectionScreen.Size.Height) / 2);
					m_p_cOfficeFileSelectionScreen.setLocation(point);
				}
				else
				{
					m_p_cOfficeFileSelectionScreen.setLocation(m_pointLocation);
				}

				m_p_cOfficeFileSelectionScreen.setLoginData(m_p_cLoginData);
				m_p_cOfficeFileSelectionScreen.setLoginSettings(m_p_cLoginSettings);
				m_p_cOfficeFileSelectionScreen.setBackupSettings(m_p_cBackupSettings);
				m_p_cOfficeFileSelectionScreen.setWidgetSettings(m_p_cWidgetSettings);
				m_p_cOfficeFileSelectionScreen.setNoticeSettings(m_p_cNoticeSettings);
				m_p_cOfficeFileSelectionScreen.setConnectSettings(m_p_cConnectSettings);
				m_p_cOfficeFileSelectionScreen.setActiveTime(m_p_cActiveTime);
				m_p_cOfficeFileSelectionScreen.setClientData(m_p_cClientData);
				m_p_cOfficeFileSelectionScreen.setForceLogout(m_p_bForceLogout);
				m_p_cOfficeFileSelectionScreen.setBackupHistoryList(m_p_cBackupHistoryList);
				m_p_cOfficeFileSelectionScreen.setRestoreHistoryList(m_p_cRestoreHistoryList);
				m_p_cOfficeFileSelectionScreen.setDeleteHistoryList(m_p_cDeleteHistoryList);
				m_p_cOfficeFileSelectionScreen.setBackupManagement(m_p_cBackupManagement);
				m_p_cOfficeFileSelectionScreen.setRestoreManagement(m_p_cRestoreManagement);
				m_p_cOfficeFileSelectionScreen.setTmrBackup(tmrBackup);
				m_p_cOfficeFileSelectionScreen.setMyfolderData(m_p_cMyfolderData);
				m_p_cOfficeFileSelectionScreen.setGroupfolderData(m_p_cGroupfolderData);
				m_p_cOfficeFileSelectionScreen.setSyncfolderData(m_p_cSyncfolderData);
				m_p_cOfficeFileSelectionScreen.setAutobackupfolderData(m_p_cAutobackupfolderData);
				m_p_cOfficeFileSelectionScreen.setManualbackupfolderData(m_p_cManualbackupfolderData);
				m_p_cOfficeFileSelectionScreen.setAutobackupfolderList(m_p_cAutobackupfolderList);
				m_p_cOfficeFileSelectionScreen.setManualbackupfolderList(m_p_cManualbackupfolderList);

				// 作成画面を表示する
				m_p_cOfficeFileSelectionScreen.showSelf();
			}

			// 既に表示されている場合は、アクティブにする
			else
			{
				m_p_cOfficeFileSelectionScreen.activateSelf();
			}

			return 0;
		}

		public int closeOfficeFileSelectionScreen()
		{
			if (null != m_p_cOfficeFileSelectionScreen)
			{
				m_p_cOfficeFileSelectionScreen.FormClosed -= new FormClosedEventHandler(closedOfficeFileSelectionScreen);
				m_p_cOfficeFileSelectionScreen.closeSelf();

				if (null != m_p_cOfficeFileSelectionScreen)
				{
					m_p_cOfficeFileSelectionScreen.Dispose();
					m_p_cOfficeFileSelectionScreen = null;
				}
			}

			return 0;
		}

		public virtual void closedOfficeFileSelectionScreen(Object sender, FormClosedEventArgs e)
		{
			bool bDisposed = this.IsDisposed;
		}

		/// <summary>
		/// Unsupported-file window, openFormD ID 32.
		/// </summary>
		public unsafe int openOfficeUnsupportedFileScreen()
		{
			if (null == m_p_cOfficeUnsupportedFileScreen)
			{
				m_p_cOfficeUnsupportedFileScreen = new VELRINIXOfficeUnsupportedFileForm();
				m_p_cOfficeUnsupportedFileScreen.FormClosed += new FormClosedEventHandler(closedOfficeUnsupportedFileScreen);

				if (0 == m_pointLocation.X && 0 == m_pointLocation.Y)
				{
					System.Drawing.Point point = new System.Drawing.Point(Location.X + (Size.Width - m_p_cOfficeUnsupportedFileScreen.Size.Width) / 2,Location.Y + (Size.Height - m_p_cOfficeUnsupportedFileScreen.Size.Height) / 2);
					m_p_cOfficeUnsupportedFileScreen.setLocation(point);
				}
				else
				{
					m_p_cOfficeUnsupportedFileScreen.setLocation(m_pointLocation);
				}

				m_p_cOfficeUnsupportedFileScreen.setLoginData(m_p_cLoginData);
				m_p_cOfficeUnsupportedFileScreen.setLoginSettings(m_p_cLoginSettings);
				m_p_cOfficeUnsupportedFileScreen.setBackupSettings(m_p_cBackupSettings);
				m_p_cOfficeUnsupportedFileScreen.setWidgetSettings(m_p_cWidgetSettings);
				m_p_cOfficeUnsupportedFileScreen.setNoticeSettings(m_p_cNoticeSettings);
				m_p_cOfficeUnsupportedFileScreen.setConnectSettings(m_p_cConnectSettings);
				m_p_cOfficeUnsupportedFileScreen.setActiveTime(m_p_cActiveTime);
				m_p_cOfficeUnsupportedFileScreen.setClientData(m_p_cClientData);
				m_p_cOfficeUnsupportedFileScreen.setForceLogout(m_p_bForceLogout);
				m_p_cOfficeUnsupportedFileScreen.setBackupHistoryList(m_p_cBackupHistoryList);
				m_p_cOfficeUnsupportedFileScreen.setRestoreHistoryList(m_p_cRestoreHistoryList);
				m_p_cOfficeUnsupportedFileScreen.setDeleteHistoryList(m_p_cDeleteHistoryList);
				m_p_cOfficeUnsupportedFileScreen.setBackupManagement(m_p_cBackupManagement);
				m_p_cOfficeUnsupportedFileScreen.setRestoreManagement(m_p_cRestoreManagement);
				m_p_cOfficeUnsupportedFileScreen.setTmrBackup(tmrBackup);

				// 作成画面を表示する
				m_p_cOfficeUnsupportedFileScreen.showSelf();
			}

			// 既に表示されている場合は、アクティブにする
			else
			{
				m_p_cOfficeUnsupportedFileScreen.activateSelf();
			}

			return 0;
		}

		public int closeOfficeUnsupportedFileScreen()
		{
			if (null != m_p_cOfficeUnsupportedFileScreen)
			{
				m_p_cOfficeUnsupportedFileScreen.FormClosed -= new FormClosedEventHandler(closedOfficeUnsupportedFileScreen);
				m_p_cOfficeUnsupportedFileScreen.closeSelf();

				if (null != m_p_cOfficeUnsupportedFileScreen)
				{
					m_p_cOfficeUnsupportedFileScreen.Dispose();
					m_p_cOfficeUnsupportedFileScreen = null;
				}
			}

			return 0;
		}

		public virtual void closedOfficeUnsupportedFileScreen(Object sender, FormClosedEventArgs e)
		{
			bool bDisposed = this.IsDisposed;
		}

		/// <summary>
		/// Starts a 70 ms timer for a tree node, saving its ImageKey first so hideLoadingTreeIcon
		/// can put it back. The caller's handler runs on each tick and finds the node through the
		/// timer's Tag; the timer is stored on the node.
		/// </summary>
		public void dispLoadingTreeIcon(VELRINIXTreeNode treeNode, EventHandler eventHandler)
		{
			treeNode.setTmpImageKey(treeNode.ImageKey);

			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Tick += eventHandler;
			timer.Interval = 70;
			timer.Tag = treeNode;
			timer.Start();

			treeNode.setTimer(timer);
		}

		/// <summary>
		/// Stops the node's timer, restores the saved image key for both normal and selected state,
		/// then clears the saved key; dispLoadingTreeIcon must have run for this node first, since
		/// the timer and key come from it.
		/// </summary>
		public void hideLoadingTreeIcon(VELRINIXTreeNode treeNode)
		{
			treeNode.getTimer().Stop();
			treeNode.ImageKey = treeNode.getTmpImageKey();
			treeNode.SelectedImageKey = treeNode.ImageKey;
			treeNode.setTmpImageKey("");
		}

		/// <summary>
		/// Disposes each recorded source clone by its type, clears each slot and drops the array;
		/// with no list it does nothing. Dispose calls it, and so does each copy or cut before
		/// recording a new source.
		/// </summary>
		public void releaseSourceFileList()
		{
			int i;

			VELRINIXTreeNode cTreeNode;
			VELRINIXListViewItem cListViewItem;

			if (null != m_a_oSourceFileList)
			{
				if (0 < m_a_oSourceFileList.Length)
				{
					for (i = 0; i < m_a_oSourceFileList.Length; i++)
					{
						if (typeof(VELRINIXTreeNode) == m_a_oSourceFileList[i].GetType())
						{
							cTreeNode = ((VELRINIXTreeNode)m_a_oSourceFileList[i]);
							if (null != cTreeNode)
							{
								cTreeNode.Dispose();
							}
						}
						else if (typeof(VELRINIXListViewItem) == m_a_oSourceFileList[i].GetType())
						{
							cListViewItem = ((VELRINIXListViewItem)m_a_oSourceFileList[i]);
							if (null != cListViewItem)
							{
								cListViewItem.Dispose();
							}
						}

						m_a_oSourceFileList[i] = null;
					}
				}

				if (null != m_a_oSourceFileList)
				{
					m_a_oSourceFileList = null;
				}
			}
		}

		/// <summary>
		/// Turns on the flags at byte offsets 0, 1, 3, 5, 6, 7 and 9 of the menu struct when they
		/// are off and m_bAuthorityFlg is true. It never turns a flag off, and with the authority
		/// flag false it changes nothing.
		/// </summary>
		public virtual unsafe void setRightClickMenuEnabled_Sub(S_RIGHT_CLICK_MENU_INFO* p_stRightClickMenuInfo)
		{
			// IsAuthority is the constant true, so each test below only checks m_bAuthorityFlg.
			bool IsAuthority = true;

			// メニュー有効フラグを構造体内の位置で参照する（0:無効 1:有効）
			sbyte* p_sbMenu = (sbyte*)p_stRightClickMenuInfo;

			if (0 == p_sbMenu[0] && m_bAuthorityFlg == IsAuthority)
			{
				p_sbMenu[0] = 1;
			}

			if (0 == p_sbMenu[1] && m_bAuthorityFlg == IsAuthority)
			{
				p_sbMenu[1] = 1;
			}

			if (0 == p_sbMenu[5] && m_bAuthorityFlg == IsAuthority)
			{
				p_sbMenu[5] = 1;
			}
			if (0 == p_sbMenu[6] && m_bAuthorityFlg == IsAuthority)
			{
				p_sbMenu[6] = 1;
			}
			if (0 == p_sbMenu[7] && m_bAuthorityFlg == IsAuthority)
			{
				p_sbMenu[7] = 1;
			}
			if (0 == p_sbMenu[3] && m_bAuthorityFlg == IsAuthority)
			{
				p_sbMenu[3] = 1;
			}
			if (0 == p_sbMenu[9] && m_bAuthorityFlg == IsAuthority)
			{
				p_sbMenu[9] = 1;
			}
		}

		/// <summary>
		/// Closes the FBSPROP0010 window in the same order as the other close methods; always
		/// returns 0.
		/// </summary>
		public int closeVELRINIXProp0010Screen()
		{
			if (null != m_p_cProp0010)
			{
				m_p_cProp0010.FormClosed -= new FormClosedEventHandler(closedVELRINIXProp0010Screen);
				m_p_cProp0010.closeSelf();

				if (null != m_p_cProp0010)
				{
					m_p_cProp0010.Dispose();
					m_p_cProp0010 = null;
				}
			}

			return 0;
		}

		public virtual void closedVELRINIXProp0010Screen(object sender, FormClosedEventArgs e)
		{
			bool bDisposed = this.IsDisposed;
		}

		/// <summary>
		/// Closes the FBSPROP0030 window the same way; always returns 0.
		/// </summary>
		public int closeVELRINIXProp0030Screen()
		{
			if (null != m_p_cProp0030)
			{
				m_p_cProp0030.FormClosed -= new FormClosedEventHandler(closedVELRINIXProp0030Screen);
				m_p_cProp0030.closeSelf();

				if (null != m_p_cProp0030)
				{
					m_p_cProp0030.Dispose();
					m_p_cProp0030 = null;
				}
			}

			return 0;
		}

		public virtual void closedVELRINIXProp0030Screen(object sender, FormClosedEventArgs e)
		{
			bool bDisposed = this.IsDisposed;
		}

		/// <summary>
		/// Sets menu bytes by the number of shared folders in a native vector; subtracting
		/// FileData** pointers counts elements, so three pointers give size 3. Offsets 17, 19, 24
		/// and 26 are always set. Offsets 36 to 43 are set only when getMypage_LoginData is '0' and
		/// the selection is not from the tree; otherwise all eight are 0.
		/// </summary>
		public unsafe void checkSyncFolderRightClickMenuEnabled(S_RIGHT_CLICK_MENU_INFO* pMenuInfo, std.FileDataVector* fileDataVec, bool bFindSelectTree)
		{
			// 選択された共有フォルダの数（先頭ポインタと末尾ポインタの差）
			int size = (int)(fileDataVec->m_ppEnd - fileDataVec->m_ppBegin);

			// メニュー有効フラグを構造体内の位置で参照する（0:無効 1:有効）
			sbyte* p_sbMenu = (sbyte*)pMenuInfo;

			//１つも選択されていない
			if (size < 1)
			{
				// No selection: offsets 0, 2, 7 and 9 off.
				p_sbMenu[0] = 0;
				p_sbMenu[2] = 0;
				p_sbMenu[7] = 0;
				p_sbMenu[9] = 0;
			}
			//１つの共有フォルダが選択された
			else if (size == 1)
			{
				// One folder: all four on.
				p_sbMenu[0] = 1;
				p_sbMenu[2] = 1;
				p_sbMenu[7] = 1;
				p_sbMenu[9] = 1;
			}
			//複数の共有フォルダが選択された
			else
			{
				// Several folders: offset 2 stays off, the other three on.
				p_sbMenu[0] = 1;
				p_sbMenu[2] = 0;
				p_sbMenu[7] = 1;
				p_sbMenu[9] = 1;
			}
			// Set to 1 for every selection size.
			p_sbMenu[17] = 1;
			p_sbMenu[19] = 1;
			p_sbMenu[24] = 1;
			p_sbMenu[26] = 1;

			//マイ番号利用者で、ツリーからの選択でない場合
			if ('0' == (char)Module1.getMypage_LoginData(m_p_cLoginData) && false == bFindSelectTree)
			{
				//１つも選択されていない
				if (size < 1)
				{
					// No selection: only 36 is on among 36, 38, 40 and 42.
					p_sbMenu[36] = 1;
					p_sbMenu[40] = 0;
					p_sbMenu[38] = 0;
					p_sbMenu[42] = 0;
				}
				//１つ選択された
				else if (1 == size)
				{
					FileData** items = fileDataVec->m_ppBegin;

					// One item: file type '1' enables 40 only; any other type enables 38, 40 and
					// 42.
					if ('1' == Module1.getFileType_FolderList_UP(*items))
					{
						p_sbMenu[40] = 1;
						p_sbMenu[38] = 0;
						p_sbMenu[42] = 0;
						p_sbMenu[36] = 0;
					}
					else
					{
						p_sbMenu[36] = 0;
						p_sbMenu[38] = 1;
						p_sbMenu[42] = 1;
						p_sbMenu[40] = 1;
					}
				}
				//複数選択されている
				else
				{
					p_sbMenu[40] = 0;
					p_sbMenu[38] = 0;
					p_sbMenu[42] = 0;
					p_sbMenu[36] = 0;
				}
				// 41, 39, 43 and 37 are on for every selection size in this branch.
				p_sbMenu[41] = 1;
				p_sbMenu[39] = 1;
				p_sbMenu[43] = 1;
				p_sbMenu[37] = 1;
			}
			else
			{
				p_sbMenu[40] = 0;
				p_sbMenu[38] = 0;
				p_sbMenu[42] = 0;
				p_sbMenu[36] = 0;
				p_sbMenu[41] = 0;
				p_sbMenu[39] = 0;
				p_sbMenu[43] = 0;
				p_sbMenu[37] = 0;
			}

		}

		/// <summary>
		/// File ID of the first selected item, or null when nothing is selected or its FileData is
		/// null.
		/// </summary>
		public unsafe string getSelectedFileID(VELRINIXListView listView)
		{
			FileData* pFileData = getSelectedFileData(listView);
			if (null == pFileData)
			{
				return null;
			}

			return new String(Module1.getFileId_FileData(pFileData));
		}

		/// <summary>
		/// FileData of the first selected item, or null with no selection.
		/// </summary>
		public unsafe FileData* getSelectedFileData(VELRINIXListView listView)
		{
			if (0 == listView.SelectedItems.Count)
			{
				return null;
			}

			return ((VELRINIXListViewItem)(listView.SelectedItems[0])).getFileData();
		}

		/// <summary>
		/// First selected item, or null with no selection.
		/// </summary>
		public VELRINIXListViewItem getSelectedListViewItem(VELRINIXListView listView)
		{
			if (0 == listView.SelectedItems.Count)
			{
				return null;
			}

			return ((VELRINIXListViewItem)(listView.SelectedItems[0]));
		}

		/// <summary>
		/// Waits until the cut-and-paste move window is disposed, processing window messages
		/// meanwhile so the UI stays responsive, then disposes it and clears the field. Other event
		/// handlers can run inside this loop. Does nothing when no move window is open.
		/// </summary>
		public virtual void AfterCutPasteMoveClosed()
		{
			// 切り取り・貼り付けからの移動画面が開いていた場合は閉じるまでメッセージを処理する
			if (null != m_p_cCutPasteMoveScreen)
			{
				if (false == m_p_cCutPasteMoveScreen.IsDisposed)
				{
					while (false == m_p_cCutPasteMoveScreen.IsDisposed)
					{
						Application.DoEvents();
					}
				}
				if (null != m_p_cCutPasteMoveScreen)
				{
					m_p_cCutPasteMoveScreen.Dispose();
					m_p_cCutPasteMoveScreen = null;
				}
			}

		}

		/// <summary>
		/// Returns 0, no conflict, in this class; the copy, cut and CopyOperation paths go ahead
		/// only on 0 and pass any other code to CopyErrorHandling.
		/// </summary>
		public virtual int CheckConflicting()
		{
			return 0;
		}

		/// <summary> 貼り付けオペレーション </summary>
		///		<param name="items">対象のアイテムの配列</param>
		///		<param name="p_cToFileData">貼り付け先のFileData</param>
		/// 	<param name="iFromControl">貼り付け元のコントロール</param>
		///		<param name="iToControl">貼り付け先のコントロール</param>
		/// <returns> 処理の結果 </returns>
		public unsafe int CopyOperation(object[] items, FileData* p_cToFileData, int iFromControl, int iToControl)
		{
			// Flow: CheckConflicting, reset the copy options, start the count and size check, pump
			// messages while it is busy, then report 1164 or 1165 through CopyErrorHandling or run
			// CopyLogic. For 1164 and 1165 the return value is 0, since iRc still holds
			// CheckConflicting's result. IsBusy is the constant true.
			bool IsBusy = true;

			// Cleared first so a code left by an earlier copy cannot stop this one.
			iCheckFileCountSumAndFileSizeSumCode = 0;

			int iRc = CheckConflicting();

			// エラーが無ければ
			if (iRc == 0)
			{
				// コピー設定の初期化
				m_bCopyRecursiveFlag = false;
				m_bCopyDuplicatedFlag = false;
				m_chCopyBehaviorOption = '1';

				// 非同期でコピー対象のファイル数合計／サイズ合計取得を開始する
				asyncCheckFileCountSumAndFileSizeSum(items);

				// 取得中なら
				if (IsBusy == CheckFileCountSumAndFileSizeSum_isBusy())
				{
					// 取得が終わるまでメッセージを処理する
					while (IsBusy == CheckFileCountSumAndFileSizeSum_isBusy())
					{
						// Application.DoEvents keeps the UI working during the check, so other
						// handlers, even a second copy, can run inside this loop.
						Application.DoEvents();
					}
				}

				// 取得結果によって処理を分ける
				int i = iCheckFileCountSumAndFileSizeSumCode;

				// Any other code, including 0, goes on to CopyLogic with the same destination and
				// controls, and CopyLogic's result becomes the return value.
				if (i == 1164)
				{
					// ファイルサイズ容量制限での中断
					CopyErrorHandling(1164);
				}
				else if (i == 1165)
				{
					// ファイル件数制限での中断
					CopyErrorHandling(1165);
				}
				else
				{
					// p_cToFileDataを次のメソッドに渡す
					iRc = CopyLogic(p_cToFileData, iFromControl, iToControl);
				}
			}
			// エラーが出た場合
			else
			{
				// エラー処理
				CopyErrorHandling(iRc);
			}

			// 戻り値を返す
			return iRc;
		}

		/// <summary>
		/// Starts the file count and size check; in this class it returns 0 and starts nothing.
		/// </summary>
		public virtual int asyncCheckFileCountSumAndFileSizeSum(object[] items)
		{
			return 0;
		}

		/// <summary>
		/// Reports whether that check is still running; here it returns true, so CopyOperation's
		/// wait ends only when an override reports false.
		/// </summary>
		public virtual bool CheckFileCountSumAndFileSizeSum_isBusy()
		{
			return true;
		}

		/// <summary>
		/// Receives error codes from the copy, cut and CopyOperation paths; empty in this class.
		/// </summary>
		public virtual void CopyErrorHandling(int i_RC)
		{
		}

		/// <summary>
		/// Performs the copy after the checks; returns 0 in this class.
		/// </summary>
		public virtual unsafe int CopyLogic(FileData* p_cToFileData, int i_aFromControl, int i_aToControl)
		{
			return 0;
		}

		/// <summary>
		/// Virtual hook for sorting a FileList pointer array between bottom and top; empty in this
		/// class.
		/// </summary>
		public virtual unsafe void QuickSort(int bottom, int top, FileList** p_FileList)
		{
		}

		public virtual unsafe int CompareGchar(char* buf, char* div)
		{
			return 0;
		}

	}
}
