/*
 * Shows a vertical list of related-file links, each paired with a remove button, to the right of
 * an add button, and keeps three index-aligned lists of link labels, remove buttons and file
 * records. The add button's handler hides the parent form and runs a file-selection dialog. It
 * turns each selected string row into an AddFile call, then raises AddLink and lays the rows out
 * again; the record overload of AddFile follows the same path for one file. Removing, clicking and
 * layout all rely on a link, its button and its record sharing one index. Callers read the records
 * through GetEdit, which copies them, or through RelationFileList, which returns the internal
 * list. ScrollLock is raised when an add or remove starts, and ScrollUnlock when an add ends
 * early.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;

namespace VELRINIX
{
	/// <summary>
	/// 関連文書編集ボックスコントロール
	/// </summary>
	public class FBSPROP0070_RelationFileBox : UserControl
	{
		#region private メンバ

		/// <summary>
		/// Owns the ImageList created in InitializeComponent and is disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Image 0 is the normal remove-button image and image 1 the hover image, as AddFile
		/// assigns them.
		/// </summary>
		private ImageList ilRemove;
		private FBSPROP0050_ImageButton btnAddRelationFile;

		/// <summary>
		/// Set through the SessionId and TerminalAuthId properties and passed on only to the
		/// file-selection dialog.
		/// </summary>
		private string m_strSessionId;
		private string m_strTerminalAuthId;

		/// <summary>
		/// m_lstLink, m_lstButton and m_lstRelationFile stay index-aligned: entry i of each belongs
		/// to the same file, and removal and click handling look up the other lists by that index.
		/// </summary>
		private List<LinkLabel> m_lstLink;
		private List<FBSPROP0050_ImageButton> m_lstButton;

		private List<Bratadex.Data.CEmployeeRelationFile> m_lstRelationFile;
		private ToolTip ttDisableLink;
		/// <summary>
		/// The disabled link whose tooltip is currently shown, or null when none is; while set, it
		/// blocks a second tooltip until the cursor is over no child control.
		/// </summary>
		private Control ctrlToolTip;

		/// <summary>
		/// Drives the visibility of every remove button and of the add button; the constructor
		/// starts it at true.
		/// </summary>
		private Boolean m_bEditable;

		#endregion

		#region public メソッド

		/// <summary>
		/// 指定の管理IDかファイルをリンク済みならTrue
		/// </summary>
		/// <param name="strFileId">ファイル管理ID</param>
		/// <returns>指定の管理IDのファイルパスが添付済みならTrue</returns>
		public Boolean ContainsFileId(String strFileId)
		{
			if (string.IsNullOrEmpty(strFileId) == true)
			{
				return false;
			}

			if (m_lstRelationFile == null)
			{
				return false;
			}

			for (int intLpCnt = 0, intLpMax = m_lstRelationFile.Count; intLpCnt < intLpMax; intLpCnt++)
			{
				// The comparison ignores case, so "ABC" and "abc" count as the same ID and AddFile
				// refuses the second.
				if (string.Compare(m_lstRelationFile[intLpCnt].FileId, strFileId, true) == 0)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// リンクをコントロール上に追加する
		/// </summary>
		/// <param name="strLoginId">ログインID</param>
		/// <param name="strFilePath">ファイルパス</param>
		/// <param name="strFileIdPath">ファイル格納パス</param>
		/// <param name="strFileId">ファイル管理ID</param>
		/// <param name="strStorageFolder">ストレージフォルダ指定</param>
		/// <param name="bFolder">フォルダであることを示すフラグ</param>
		/// <param name="bPreviewSupport">ビューア表示対応であることを示すフラグ</param>
		/// <retuns>追加に成功したらTrue</retuns>
		public Boolean AddFile(String strLoginId, String strFilePath, String strFileIdPath, String strFileId, String strStorageFolder, Boolean bFolder, Boolean bPreviewSupport)
		{
			// ファイルパスが設定さていない場合はfalseをリターンする
			if (string.IsNullOrEmpty(strFilePath) == true)
			{
				return false;
			}

			// ファイル管理IDが設定さていない場合はfalseをリターンする
			if (string.IsNullOrEmpty(strFileId) == true)
			{
				return false;
			}

			// 格納リストが未生成の場合はfalseをリターンする
			if (m_lstRelationFile == null)
			{
				return false;
			}

			// リンクの件数が50件の場合はfalseをリターンする
			if (m_lstRelationFile.Count >= 50)
			{
				// This cap of 50 matches the one in LayoutControls that disables the add button.
				return false;
			}

			// ファイル管理IDが格納リストにすでに存在する場合はfalseをリターンする
			if (ContainsFileId(strFileId) == true)
			{
				return false;
			}

			// リンクラベルコントロールの生成
			LinkLabel retLLRelationFile = new LinkLabel();

			// The display text starts as the bare path and may gain an ID prefix below; the stored
			// FilePath keeps the bare path either way.
			string strDispText = strFilePath;
			String strUserId = null;

			// A storage folder value of "2" replaces the login ID with a fixed label, both in the
			// display prefix and in the stored LoginId.
			if (string.IsNullOrEmpty(strStorageFolder) == false && string.Compare(strStorageFolder, "2", true) == 0)
			{
				strUserId = "【管理者ID】";
				strDispText = strUserId + ":" + strFilePath;
			}
			else
			{
				// ユーザIDが指定されている場合はそれを使用する
				if (string.IsNullOrEmpty(strLoginId) == false)
				{
					// An explicit login ID wins over CParam.LoginId; if both are empty, strUserId
					// stays null and no prefix is added.
					strUserId = strLoginId;
				}
				// ログインユーザIDを取得する
				else if (string.IsNullOrEmpty(Bratadex.VELRINIX.CParam.LoginId) == false)
				{
					strUserId = Bratadex.VELRINIX.CParam.LoginId;
				}
				// || でコーディングすると、別ユーザの共有フォルダにアクセスできなくなるので || では行わない

				// ログインユーザで指定したフォルダパスでない場合
				if (string.IsNullOrEmpty(strUserId) == false && strFilePath.IndexOf(strUserId) != 0)
				{
					// The prefix is added only when the path does not begin with the user ID: with
					// ID "u01", "u01\a.txt" stays as it is, while "share\a.txt" shows as
					// "u01:share\a.txt".
					strDispText = strUserId + ":" + strFilePath;
				}
			}

			// 表示文言に入れれる文字数は 1000 文字とする
			if (strDispText.Length > 1000)
			{
				// 表示文言を 1000 文字で切り捨てて … を追加
				strDispText = strDispText.Substring(0, 1000) + "…";
			}

			// Truncated text is at most 1001 characters: the first 1000 plus the ellipsis.
			retLLRelationFile.Text = strDispText;
			retLLRelationFile.ActiveLinkColor = System.Drawing.Color.Red;
			retLLRelationFile.Cursor = System.Windows.Forms.Cursors.Hand;
			retLLRelationFile.LinkBehavior = System.Windows.Forms.LinkBehavior.SystemDefault;
			retLLRelationFile.LinkColor = System.Drawing.Color.FromArgb(12, 67, 186);
			// With AutoSize off, the label keeps its fixed 22-pixel height, which LayoutControls
			// uses as the row pitch, and AutoEllipsis trims text that overflows the width.
			retLLRelationFile.AutoEllipsis = true;
			retLLRelationFile.AutoSize = false;
			retLLRelationFile.Width = 250;
			retLLRelationFile.Height = 22;
			// ダウンロードパス取得できなかった場合
			if (string.IsNullOrEmpty(strFileIdPath) == true)
			{
				// A disabled link cannot be clicked; UserControl_OnMouseMove shows its full text
				// as a tooltip when that text is wider than the label.
				retLLRelationFile.Enabled = false;
			}
			else
			{
				retLLRelationFile.Enabled = true;
			}

			// The click handler finds this file's record through the label's index in m_lstLink.
			retLLRelationFile.LinkClicked += new LinkLabelLinkClickedEventHandler(this.llRelationFile_OnLinkClicked);

			// コントロールへの追加
			this.Controls.Add(retLLRelationFile);
			// 格納リストへの追加
			m_lstLink.Add(retLLRelationFile);

			FBSPROP0050_ImageButton retImageButton = new FBSPROP0050_ImageButton();
			retImageButton.BackColor = Color.Transparent;
			retImageButton.Image = this.ilRemove.Images[0];
			retImageButton.ImageHover = this.ilRemove.Images[1];
			retImageButton.ImageNormal = this.ilRemove.Images[0];
			// A remove button added while the control is not editable starts hidden.
			retImageButton.Visible = m_bEditable;
			// The button's index in m_lstButton decides which link and record btnRemove_OnCommand
			// removes.
			retImageButton.Command += new Bratadex.Delegate.ButtonCommandHandler(this.btnRemove_OnCommand);
			// コントロールへの追加
			this.Controls.Add(retImageButton);
			// 格納リストへの追加
			m_lstButton.Add(retImageButton);

			// サイズの変更
			int intWidth = retImageButton.Bottom + 20;
			// This height is interim; the add paths in this class normally follow with
			// LayoutControls, which recalculates it from all rows.
			this.Height = intWidth;

			// 関連情報の抽出／格納
			Bratadex.Data.CEmployeeRelationFile retRelationFile = new Bratadex.Data.CEmployeeRelationFile();
			// The record is filled from the same values used for the label, so LoginId may hold
			// the fixed label, the given ID, the session ID or null.
			retRelationFile.LoginId = strUserId;
			retRelationFile.FileId = strFileId;
			retRelationFile.FilePath = strFilePath;
			retRelationFile.FileIdPath = strFileIdPath;
			retRelationFile.Folder = bFolder;
			retRelationFile.PreviewSupportFile = bPreviewSupport;

			// 格納リストへの追加
			m_lstRelationFile.Add(retRelationFile);

			// Returning true means each of the three lists grew by one entry.
			return true;
		}

		/// <summary>
		/// 指定された関連ファイルをコントロール上に追加する
		/// </summary>
		/// <param name="EmployeeRelationFile">関連ファイル情報</param>
		/// <returns>追加に成功したらTrue</returns>
		public Boolean AddFile(Bratadex.Data.CEmployeeRelationFile EmployeeRelationFile)
		{
			if (EmployeeRelationFile == null)
			{
				return false;
			}
			// ScrollLock is raised before adding, and the failure branch raises ScrollUnlock to
			// balance it.
			this.RaiseScrollLock(this, new EventArgs());

			// The storage folder is passed as null, so the record's LoginId or the session ID
			// decides the display prefix.
			bool bAddFile = this.AddFile(EmployeeRelationFile.LoginId, EmployeeRelationFile.FilePath, EmployeeRelationFile.FileIdPath, EmployeeRelationFile.FileId, null, EmployeeRelationFile.Folder, EmployeeRelationFile.PreviewSupportFile);

			// ファイル追加が失敗した場合
			if (!bAddFile)
			{
				this.RaiseScrollUnlock(this, new EventArgs());
				return false;
			}

			// 画面にリンクが追加された時に発生するイベント
			this.RaiseAddLink(this, new EventArgs());

			// リンクの情報に応じて再レイアウト
			this.LayoutControls(true);

			return true;
		}

		/// <summary>
		/// リンクをすべてコントロール上から削除する
		/// </summary>
		public void RemoveAllFiles()
		{
			// Each link and its button share an index, so both are removed and disposed in the
			// same pass; the three lists are cleared afterwards so they stay aligned.
			for (int intLoop = 0; intLoop < m_lstLink.Count; intLoop++)
			{
				this.Controls.Remove(m_lstLink[intLoop]);
				this.Controls.Remove(m_lstButton[intLoop]);
				m_lstLink[intLoop].Dispose();
				m_lstButton[intLoop].Dispose();
			}
			m_lstLink.Clear();
			m_lstButton.Clear();
			m_lstRelationFile.Clear();

			// With no rows left, LayoutControls shrinks the height to the add button's bottom plus
			// 20 and raises Layout.
			this.LayoutControls(true);
		}

		/// <summary>
		/// コントロールを再レイアウトする
		/// </summary>
		/// <param name="bFireEvent">リンクの状態が変更更されたイベントをファイヤさせる場合はTrue,それ以外はFalse</param>
		public void LayoutControls(Boolean bFireEvent)
		{
			// レイアウト調整
			int intCnt = m_lstLink.Count;
			int intTop;
			int intCtrlHeight = 0;
			FBSPROP0050_ImageButton retIB;
			LinkLabel retLL;

			for (int intLoop = 0; intLoop < intCnt; intLoop++)
			{
				retLL = m_lstLink[intLoop];

				// 上端から10pixel下にコントロールの高さ分下げていった位置が、
				// 現在コントロールの位置となるので、位置を算出する
				intTop = retLL.Height * intLoop + 10;

				// Row i sits at top 10 + 22·i with the 22-pixel label height, giving 10, 32 and 54
				// for the first three rows; links start 50 pixels right of the add button, which
				// is x = 96 with its designer bounds.
				retLL.Location = new Point(this.btnAddRelationFile.Right + 50, intTop);

				retIB = m_lstButton[intLoop];

				//remove
				retIB.Left = this.Width - 8 - retIB.Width;
				// Each button sits 10 pixels above its link's top, so row 0's button is at y = 0
				// and row 1's at y = 22, right-aligned 8 pixels from the control's edge.
				retIB.Top = intTop - 10;

				// Visibility is reapplied from m_bEditable, and the link width below then fills
				// the space up to 8 pixels before its button, so after a resize a new layout
				// widens or narrows the links.
				retIB.Visible = m_bEditable;

				// コントロールの幅の変更
				retLL.Width = retIB.Left - 8 - retLL.Left;

				// This ends up holding the last button's bottom; the height then becomes the
				// larger of that plus 20 and the add button's bottom (53 from the designer) plus
				// 20, so at least 73.
				intCtrlHeight = retIB.Bottom;
			}
			// 最大文から20pixelの余白をとる
			this.Height = Math.Max(intCtrlHeight + 20, this.btnAddRelationFile.Bottom + 20);

			// 件数が50件に達していた場合
			if (intCnt >= 50)
			{
				// At 50 rows the add button is disabled, matching AddFile's own 50-entry limit.
				this.btnAddRelationFile.Enabled = false;
			}
			else
			{
				this.btnAddRelationFile.Enabled = true;
			}

			// 画面サイズ変更時に発生するイベント
			if (bFireEvent)
			{
				// Layout is this class's own event hiding Control.Layout, so only calls of
				// LayoutControls with true raise it.
				this.RaiseLayout(this, new EventArgs());
			}
		}

		/// <summary>
		/// 画面にリンクが追加された時に発生するイベントです。
		/// </summary>
		public event EventHandler AddLink;

		/// <summary>
		/// 画面にリンクが追加された時のイベントを発生させます。
		/// </summary>
		protected void RaiseAddLink(object sender, EventArgs e)
		{
			// The delegate is copied to a local before the null check, so a handler removed
			// between the check and the call cannot cause a null invocation; the other Raise
			// methods follow the same pattern.
			EventHandler handler = this.AddLink;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		/// <summary>
		/// 画面のリンクが削除された時に発生するイベントです。
		/// </summary>
		public event EventHandler RemoveLink;

		/// <summary>
		/// 画面のリンクが削除された時のイベントを発生させます。
		/// </summary>
		protected void RaiseRemoveLink(object sender, EventArgs e)
		{
			EventHandler handler = this.RemoveLink;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		/// <summary>
		/// 画面のリンクがクリックされた時に発生するイベントです。
		/// </summary>
		public event Bratadex.Delegate.VELRINIXFileLinkClickedHandler VELRINIXFileLinkClicked;

		/// <summary>
		/// 画面のリンクがクリックされた時のイベントを発生させます。
		/// </summary>
		protected void RaiseVELRINIXFileLinkClicked(object sender, Bratadex.EventArgs.CFBSFileLinkClickedEventArgs e)
		{
			Bratadex.Delegate.VELRINIXFileLinkClickedHandler handler = this.VELRINIXFileLinkClicked;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		/// <summary>
		/// コントロールが再レイアウトされた時に発生するイベントです。
		/// </summary>
		public new event EventHandler Layout;

		/// <summary>
		/// コントロールが再レイアウトされた時のイベントを発生させます。
		/// </summary>
		protected void RaiseLayout(object sender, EventArgs e)
		{
			// This reads the Layout event declared in this class, not the inherited
			// Control.Layout.
			EventHandler handler = this.Layout;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		/// <summary>
		/// 画面内のリンク情報を指定された格納場所にコピーする
		/// </summary>
		/// <param name="lstEmployeeRelationFileList">格納場所</param>
		/// <retuns>コピーに成功したらTrue</retuns>
		public Boolean GetEdit(List<Bratadex.Data.CEmployeeRelationFile> lstEmployeeRelationFileList)
		{
			if (lstEmployeeRelationFileList == null)
			{
				return false;
			}

			// The target list is cleared first, so its previous contents are replaced, not merged.
			lstEmployeeRelationFileList.Clear();

			Bratadex.Data.CEmployeeRelationFile retRF;
			Bratadex.Data.CEmployeeRelationFile reqRF;
			for (int intCnt = 0, intCntMax = m_lstRelationFile.Count; intCnt < intCntMax; intCnt++)
			{
				reqRF = m_lstRelationFile[intCnt];

				// Each record is copied field by field into a new object, so later edits to the
				// caller's list do not touch this control's records.
				retRF = new Bratadex.Data.CEmployeeRelationFile();

				retRF.FileId = reqRF.FileId;
				retRF.FilePath = reqRF.FilePath;
				retRF.FileIdPath = reqRF.FileIdPath;
				retRF.PreviewSupportFile = reqRF.PreviewSupportFile;
				retRF.Folder = reqRF.Folder;
				retRF.LoginId = reqRF.LoginId;

				lstEmployeeRelationFileList.Add(retRF);
			}

			return true;
		}

		/// <summary>
		/// 編集可能か設定する
		/// </summary>
		/// <param name="bEditable">編集可能なら</param>
		public void SetEditable(bool bEditable)
		{
			// Only existing rows are updated here; rows added later take m_bEditable in AddFile
			// and LayoutControls.
			m_bEditable = bEditable;
			this.btnAddRelationFile.Visible = bEditable;
			int intCnt = m_lstButton.Count;
			for (int intLoop = 0; intLoop < intCnt; intLoop++)
			{
				m_lstButton[intLoop].Visible = m_bEditable;
			}
		}

		/// <summary>
		/// 外部表示フレームワークで表示されている場合はアクティブスクリプト解除用のイベントファイヤ。
		/// 外部表示フレームワークで表示していない場合
		/// コントロールがスクロールされた時に発生するイベントです。このイベントの生成側は、実装側が生成させる必要があるイベントであり、コントロールライブラリ内で、コントロールが表示されているフレームワークがスクロールした時にこのイベントを発生させなければならない。
		/// その為、コントロールライブラリ内では、当イベントを生成させていない。
		/// このイベントハンドラでは、スクロール時にコントロールの再表示を行う
		/// </summary>
		public event EventHandler ScrollLock;

		/// <summary>
		/// ScrollLock イベントを発生させます。
		/// </summary>
		protected void RaiseScrollLock(object sender, EventArgs e)
		{
			EventHandler handler = this.ScrollLock;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		/// <summary>
		/// 外部表示フレームワークで表示されている場合はアクティブスクリプト解除用のイベントファイヤ。
		/// 外部表示フレームワークで表示していない場合
		/// スクロール解除時に実行するイベント。
		/// </summary>
		public event EventHandler ScrollUnlock;

		/// <summary>
		/// ScrollUnlock イベントを発生させます。
		/// </summary>
		protected void RaiseScrollUnlock(object sender, EventArgs e)
		{
			EventHandler handler = this.ScrollUnlock;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		#endregion

		#region private メソッド

		/// <summary>
		/// 関連文書追加ボタンのCommandイベント
		/// </summary>
		public void btnAddRelationFile_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
		{
			// Each early return below raises ScrollUnlock to balance this ScrollLock.
			this.RaiseScrollLock(this, new EventArgs());

			// 親画面を取得する
			VELRINIXExForm velrinixForm = this.FindForm() as VELRINIXExForm;

			// ファイル選択ダイアログのアクティブテキスト回避
			velrinixForm.Hide();

			//ファイル選択の子画面の表示
			FBSPROP0230 setting = new FBSPROP0230();

			// ファイル選択ダイアログの表示とファイル選択ダイアログのアクティブテキスト回避前の親画面の位置を合わせる
			setting.Location = velrinixForm.Location;
			setting.setLocation(setting.Location);

			// ファイル選択の子画面の表示結果がキャンセルだった場合、登録処理を中止
			if (setting.ShowDialog2(this.m_strSessionId, this.m_strTerminalAuthId, this.m_lstLink.Count, this.m_lstRelationFile) == false)
			{
				// On cancel, the hidden parent form is shown and activated again before returning,
				// as on the success path below.
				velrinixForm.Show();
				velrinixForm.Activate();
				this.RaiseScrollUnlock(this, new EventArgs());
				return;
			}

			// ファイル選択ダイアログのアクティブテキスト回避した画面と元に戻す
			velrinixForm.Show();
			velrinixForm.Activate();

			// ファイル子画面で選択したデータの取得
			object[] retObject = setting.GetSelectDatas();

			// ファイル子画面が表示されている状態で、閉じるを押して場合（データ無しの場合）、登録処理を中止
			if (retObject == null)
			{
				this.RaiseScrollUnlock(this, new EventArgs());
				return;
			}
			int intLength = retObject.Length;

			// 追加件数がない場合、
			if (intLength < 1)
			{
				this.RaiseScrollUnlock(this, new EventArgs());
				return;
			}

			// ログインユーザID
			String userId = Bratadex.VELRINIX.CParam.LoginId;

			int intParseStorage;
			int intParseUserFolder;
			bool bParsePreView;
			bool bParseFolder;
			int intLpcnt, intLpMax;

			for (intLpcnt = 0, intLpMax = intLength; intLpcnt < intLpMax; intLpcnt++)
			{
				// Each selected item is a string array read by position: 0 full path, 1 file ID, 2
				// storage folder, 3 user folder, 4 download path, 5 thumbnail path; an array with
				// fewer than six entries throws.
				string[] fileData = retObject[intLpcnt] as string[];

				// ファイルフルパス
				String path1 = fileData[0];
				// ファイルID
				String path2 = fileData[1];
				// ストレージフォルダ
				String storage = fileData[2];
				// ユーザフォルダ
				String userFolder = fileData[3];
				// ファイル格納パス
				String downloadPath = fileData[4];
				// サムネイルパス
				String thumbnailpath = fileData[5];

				// ストレージフォルダ指定チェック
				if (int.TryParse(storage, out intParseStorage) == false)
				{
					// A non-numeric value stops the whole loop: files added in earlier passes stay
					// in the lists, but AddLink and LayoutControls are not reached.
					this.RaiseScrollUnlock(this, new EventArgs());
					return;
				}

				// 格納場所指定チェック
				if (int.TryParse(userFolder, out intParseUserFolder) == false)
				{
					this.RaiseScrollUnlock(this, new EventArgs());
					return;
				}

				// フォルダ
				if (intParseStorage == 1 || intParseStorage == 3)
				{
					// Storage values 1 and 3 mark the entry as a folder, and any other integer
					// does not.
					bParseFolder = true;
				}
				else
				{
					bParseFolder = false;
				}

				// プレビューファイル対応
				if (intParseUserFolder != 0)
				{
					// Any non-zero user-folder value sets the preview-support flag.
					bParsePreView = true;
				}
				else
				{
					bParsePreView = false;
				}

				// Entries that AddFile rejects (duplicate ID, 50 reached, empty path or ID) are
				// skipped, and the loop goes on with the next one.
				this.AddFile(userId, path1, downloadPath, path2, thumbnailpath, bParseFolder, bParsePreView);
			}

			// 画面にリンクが追加された時に発生するイベント
			this.RaiseAddLink(this, new EventArgs());

			// リンクの情報に応じて再レイアウト
			this.LayoutControls(true);
		}

		/// <summary>
		/// 画面内のリンクをクリックした時に発生するイベント
		/// </summary>
		/// <param name="sender">イベント発生元オブジェクト</param>
		/// <param name="e">イベント発生元イベント情報</param>
		public void llRelationFile_OnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// sender is a LinkLabel created in AddFile, since only those labels are wired to this
			// handler.
			LinkLabel llRetRelationFile = sender as LinkLabel;

			llRetRelationFile.LinkVisited = true;

			// リンクラベルの格納リスト上でのインデックスを取得する
			int intIndex = m_lstLink.IndexOf(llRetRelationFile);

			// 当オブジェクト格納リスト上の情報を抽出
			Bratadex.Data.CEmployeeRelationFile retRelationFile = m_lstRelationFile[intIndex];

			// The label's index in m_lstLink finds its record, which relies on the lists staying
			// aligned; the event carries the stored path, ID and flags, not the display text.
			Bratadex.EventArgs.CFBSFileLinkClickedEventArgs eventArgs = new Bratadex.EventArgs.CFBSFileLinkClickedEventArgs(retRelationFile.FilePath, retRelationFile.FileId, retRelationFile.Folder, retRelationFile.PreviewSupportFile);

			// 画面リンクがクリックされた時に発生するイベント
			this.RaiseVELRINIXFileLinkClicked(sender, eventArgs);
		}

		/// <summary>
		/// 削除用ボタン押下時にファヤするイベントメソッド
		/// </summary>
		public void btnRemove_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
		{
			this.RaiseScrollLock(this, new EventArgs());

			FBSPROP0050_ImageButton retButton = sender as FBSPROP0050_ImageButton;
			LinkLabel retLabel = null;

			// 当ボタンのインデックスを取得する
			int intIndex = m_lstButton.IndexOf(retButton);

			// インデックスよりリンク格納リスト上のリンクを取得する
			retLabel = m_lstLink[intIndex];

			// All three removals use the index taken from the button before any list changed, so
			// the link, button and record of one row go together.
			this.Controls.Remove(retButton);
			this.Controls.Remove(retLabel);
			// リストから削除
			m_lstButton.Remove(retButton);
			m_lstLink.Remove(retLabel);

			//現在保持している関連文書リストからも指定されたIndexの関連文書を削除する
			m_lstRelationFile.RemoveAt(intIndex);

			// 画面にリンクが削除された時に発生するイベント
			this.RaiseRemoveLink(this, new EventArgs());

			// Relayout closes the gap, so each later row moves up by one row pitch.
			this.LayoutControls(true);

		}

		/// <summary>
		/// 画面内でマウスカーソルが移動した時に発生するイベント
		/// </summary>
		/// <param name="sender">イベント発生元オブジェクト</param>
		/// <param name="e">イベント発生元イベント情報</param>
		public void UserControl_OnMouseMove(object sender, MouseEventArgs e)
		{
			// マウスカーソルの位置にあるコントロールを取得する
			Control ctrlMouseCursolPos = GetChildAtPoint(e.Location);

			// マウスカーソル位置のコントロールが取得できない場合
			if (ctrlMouseCursolPos == null)
			{

				// ToolTipが表示中かチェックする
				if (ctrlToolTip != null)
				{
					// Reaching empty space hides the tooltip and clears its owner, so the next
					// disabled link can show one.
					this.ttDisableLink.Hide(ctrlToolTip);
				}

				// ToolTip表示中フラグをOFF
				ctrlToolTip = null;

				// 以降の処理を実行しない
				return;
			}

			// 無効なリンクラベル上の場合
			if ((ctrlMouseCursolPos.Enabled == false)
					&& (ctrlToolTip == null)
					&& ctrlMouseCursolPos.GetType() == typeof(LinkLabel))
			{
				// 対象ファイルパス
				string targetFilePath = ctrlMouseCursolPos.Text;
				// テキストの横の長さを計算する
				int textFklabelwidth = TextRenderer.MeasureText(ctrlMouseCursolPos.Text, ctrlMouseCursolPos.Font).Width;

				// テキストの横の長さがコントロールの横の長さを超えている場合
				if (textFklabelwidth > ctrlMouseCursolPos.ClientSize.Width)
				{
					// ヒントを表示し、表示中のコントロールを保持する
					this.ttDisableLink.Show(targetFilePath, ctrlMouseCursolPos, ctrlMouseCursolPos.Width / 2, ctrlMouseCursolPos.Height / 2);
					// Only an exact LinkLabel whose measured text is wider than its client width
					// gets a tooltip; moving straight onto another disabled link shows nothing new
					// until the cursor has been over no child.
					ctrlToolTip = ctrlMouseCursolPos;
				}
			}
		}
		#endregion

		#region public プロパティ
		/// <summary>
		/// 現在保持しているリンク情報を取得します
		/// </summary>
		public List<Bratadex.Data.CEmployeeRelationFile> RelationFileList
		{
			// Returns the internal list itself, not a copy, and changes made to it are not
			// mirrored in the link and button lists, unlike the copy from GetEdit.
			get { return m_lstRelationFile; }
		}
		/// <summary>
		/// 外部表示フレームワークで表示しているWEBアプリケーションのセッションID
		/// </summary>
		public string SessionId
		{
			set { m_strSessionId = value; }
			get { return m_strSessionId; }
		}

		/// <summary>
		/// 端末認証ID
		/// </summary>
		public string TerminalAuthId
		{
			set { m_strTerminalAuthId = value; }
			get { return m_strTerminalAuthId; }
		}
		#endregion

		#region public 基本メソッド

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FBSPROP0070_RelationFileBox()
		{
			// If anything below throws, the finally block disposes the control and the exception
			// still propagates.
			bool bInitialized = false;
			try
			{
				this.SetStyle(
					ControlStyles.SupportsTransparentBackColor | //透過色を扱うことができるか
					ControlStyles.UserPaint | //ユーザがコントロールを描画できるか
					ControlStyles.ResizeRedraw, //コントロールのサイズが変更されたときに再描画
					true);

				// 初期状態は編集可能とする
				m_bEditable = true;

				#region メンバ初期化
				// The lists are created before InitializeComponent and before the handlers are
				// wired, so every method finds them non-null.
				m_lstLink = new List<LinkLabel>();
				m_lstButton = new List<FBSPROP0050_ImageButton>();
				m_lstRelationFile = new List<Bratadex.Data.CEmployeeRelationFile>();
				#endregion

				InitializeComponent();
				// Handlers are attached only after InitializeComponent, which creates
				// btnAddRelationFile.
				this.btnAddRelationFile.Command += new Bratadex.Delegate.ButtonCommandHandler(this.btnAddRelationFile_OnCommand);
				this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UserControl_OnMouseMove);
				bInitialized = true;
			}
			finally
			{
				if (!bInitialized)
				{
					base.Dispose(true);
				}
			}
		}

		#region Dispose method

		/// <summary>
		/// オブジェクトを破棄します。
		/// </summary>
		/// <param name="disposing"></param>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{

					#region 破棄処理

					if (components != null)
					{
						// components owns ilRemove, so its images are released here.
						components.Dispose();
					}

					#endregion

				}
				finally
				{
					// base.Dispose runs in finally, so the base control is disposed even if
					// releasing components throws.
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		#endregion

		#endregion

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0070_RelationFileBox));
			this.btnAddRelationFile = new FBSPROP0050_ImageButton();
			this.ttDisableLink = new System.Windows.Forms.ToolTip();
			this.ilRemove = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// btnAddRelationFile
			// 
			this.btnAddRelationFile.BackColor = System.Drawing.Color.Transparent;
			this.btnAddRelationFile.Image = ((System.Drawing.Image)(resources.GetObject("btnAddRelationFile.Image")));
			this.btnAddRelationFile.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnAddRelationFile.ImageHover")));
			this.btnAddRelationFile.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnAddRelationFile.ImageNormal")));
			this.btnAddRelationFile.Location = new System.Drawing.Point(0, 29);
			this.btnAddRelationFile.Margin = new System.Windows.Forms.Padding(0);
			this.btnAddRelationFile.Name = "btnAddRelationFile";
			this.btnAddRelationFile.Size = new System.Drawing.Size(46, 24);
			this.btnAddRelationFile.TabIndex = 0;
			// 
			// ilRemove
			// 
			this.ilRemove.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilRemove.ImageStream")));
			this.ilRemove.TransparentColor = System.Drawing.Color.Transparent;
			this.ilRemove.Images.SetKeyName(0, "imgBtnRlseRltn.png");
			this.ilRemove.Images.SetKeyName(1, "imgBtnRlseRltnOv.png");
			// 
			// FBSPROP0070_RelationFileBox
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnAddRelationFile);
			this.Name = "FBSPROP0070_RelationFileBox";
			this.Size = new System.Drawing.Size(269, 54);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
