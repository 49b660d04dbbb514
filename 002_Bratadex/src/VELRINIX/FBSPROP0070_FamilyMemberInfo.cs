/*
 * Edits one family member's record as a WinForms user control. It holds name and kana text boxes,
 * a personal-number box, a birthday picker, one personal-number file box, a growing column of
 * identity-file boxes and a relation-file box. SetEdit copies a CEmployeeFamily into these
 * controls and GetEdit copies them back. ValidRequired, ValidLength and ValidFormat check the
 * on-screen values and report the first problem as a message code plus parameters labelled with
 * the row number. SetConnectSettings hands one session id and terminal id to every child that
 * takes them, and AddIdentityFile copies the stored pair into boxes it creates later. Child events
 * are re-raised from this control, so a parent listens here for edits, messages, previews, link
 * clicks, scroll locking, removal and height changes.
 */
using Bratadex;
using Bratadex.Data;
using Bratadex.EventArgs;
using Bratadex.Message;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace VELRINIX
{
    /// <summary>
    /// Keeps its own height equal to the lower edge of either the add-identity-file button or the
    /// relation-file box. It recomputes this whenever a child changes size or a box is added, then
    /// tells its container through Layout.
    /// </summary>
    public class FBSPROP0070_FamilyMemberInfo : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 連番
        /// </summary>
        private int m_nIndex = 0;

        /// <summary>
        /// 身元確認用ファイル
        /// </summary>
        private List<FBSPROP0070_FileImageBox> m_lstIdentityFile = null;

        /// <summary>
        /// セッションID
        /// </summary>
        private string m_strSessionId = null;

        /// <summary>
        /// 端末認証ID
        /// </summary>
        private string m_strTerminalAuthId = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FBSPROP0070_FamilyMemberInfo()
        {
            // These styles are set before InitializeComponent because it assigns a transparent
            // BackColor to this control, which WinForms only accepts once
            // SupportsTransparentBackColor is on.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);

            // The list must exist before the designer box is registered at the end of the
            // constructor and before any AddIdentityFile call.
            this.m_lstIdentityFile = new List<FBSPROP0070_FileImageBox>();

            InitializeComponent();

            // Each edit in a text box, the number box, the birthday picker or either file box
            // funnels into Controls_OnChanged, which raises EditChanged with no detail of which
            // field changed.
            this.txtLastName.TextChanged += Controls_OnChanged;
            this.txtFirstName.TextChanged += Controls_OnChanged;
            this.txtLastNameKana.TextChanged += Controls_OnChanged;
            this.txtFirstNameKana.TextChanged += Controls_OnChanged;
            this.mnbMyNumber.ValueChanged += Controls_OnChanged;
            this.mnbMyNumber.VELRINIXMessage += mnbMyNumber_OnVELRINIXMessage;
            this.dcbBirthday.SelectionChanged += Controls_OnChanged;
            this.fibMyNumberFile.FileChanged += Controls_OnChanged;
            this.fibMyNumberFile.VELRINIXMessage += fibMyNumberFile_OnVELRINIXMessage;
            this.fibIdentityFile.FileChanged += Controls_OnChanged;
            this.fibIdentityFile.VELRINIXMessage += fibIdentityFile_OnVELRINIXMessage;
            this.fibMyNumberFile.PreviewFile += fibMyNumberFile_OnPreviewFile;
            this.fibIdentityFile.PreviewFile += fibIdentityFile_OnPreviewFile;
            this.btnAddIdentityFile.Command += btnAddIdentityFile_OnCommand;
            this.btnRemove.Command += btnRemove_OnCommand;
            // Layout events from the number box and the relation-file box drive the vertical
            // re-stacking and height updates in mnbMyNumber_OnLayout and rfbRelationFile_OnLayout.
            this.mnbMyNumber.Layout += mnbMyNumber_OnLayout;
            this.rfbRelationFile.Layout += rfbRelationFile_OnLayout;
            this.rfbRelationFile.VELRINIXFileLinkClicked += rfbRelationFile_OnVELRINIXFileLinkClicked;
            this.rfbRelationFile.ScrollLock += rfbRelationFile_OnScrollLock;
            this.rfbRelationFile.ScrollUnlock += rfbRelationFile_OnScrollUnlock;

            // The children are initialized after the handlers are attached, so anything these
            // calls raise already reaches this control's events.
            this.mnbMyNumber.Initialize();
            this.fibMyNumberFile.Initialize();
            this.fibIdentityFile.Initialize();
            // Registers the designer box as the first identity-file slot; boxes from
            // AddIdentityFile stack beneath it.
            this.m_lstIdentityFile.Add(this.fibIdentityFile);

            this.rfbRelationFile.SetEditable(true);
        }

        #region パブリックメソッド

        /// <summary>
        /// ファイル取得の為のセッションIDと端末IDを引数指定
        /// </summary>
        /// <param name="strSessionId"></param>
        /// <param name="strTerminalAuthId"></param>
        /// <returns></returns>
        public bool SetConnectSettings(string strSessionId, string strTerminalAuthId)
        {
            // A null or empty session id returns false and leaves every child untouched. A null
            // terminal id is accepted and passed on as is.
            if (string.IsNullOrEmpty(strSessionId)) return false;

            this.m_strSessionId = strSessionId;
            this.m_strTerminalAuthId = strTerminalAuthId;

            this.mnbMyNumber.SessionId = strSessionId;
            this.mnbMyNumber.TerminalAuthId = this.m_strTerminalAuthId;

            this.fibMyNumberFile.SessionId = this.m_strSessionId;
            this.fibMyNumberFile.TerminalAuthId = this.m_strTerminalAuthId;

            this.rfbRelationFile.SessionId = this.m_strSessionId;
            this.rfbRelationFile.TerminalAuthId = this.m_strTerminalAuthId;

            // Boxes already created by AddIdentityFile are updated too, so this call works whether
            // it comes before or after identity boxes are added.
            if (this.m_lstIdentityFile != null)
            {
                int nLength = m_lstIdentityFile.Count;
                for (int i = 0; i < nLength; i++)
                {
                    FBSPROP0070_FileImageBox DocumentFile = m_lstIdentityFile[i];
                    DocumentFile.SessionId = this.m_strSessionId;
                    DocumentFile.TerminalAuthId = this.m_strTerminalAuthId;
                }
            }
            return true;
        }

        /// <summary>
        /// 編集内容の取得
        /// </summary>
        /// <param name="Family"></param>
        /// <returns></returns>
        public bool GetEdit(CEmployeeFamily Family)
        {
            if (Family == null) return false;

            // FamilyId is read from the number box's Id, which SetEdit filled from
            // Family.FamilyId, so a loaded record keeps its id through that child.
            Family.FamilyId = this.mnbMyNumber.Id;

            Family.LastName = this.txtLastName.Text;
            Family.FirstName = this.txtFirstName.Text;
            Family.LastNameKana = this.txtLastNameKana.Text;
            Family.FirstNameKana = this.txtFirstNameKana.Text;
            Family.NewMyNumber = this.mnbMyNumber.NewMyNumber;
            Family.MyNumber = this.mnbMyNumber.MyNumber;
            // MyNumber keeps the value loaded by SetEdit, while NewMyNumber holds what was typed.
            // MyNumberDirty records whether the number box reports a change, and ValidLength and
            // ValidFormat only check NewMyNumber when it does.
            Family.MyNumberDirty = this.mnbMyNumber.IsDirty();
            Family.Birthday = this.dcbBirthday.GetDateString();

            // MyNumberFile is replaced only when the box reports valid data; otherwise whatever
            // file object the record already had stays in place.
            if (this.fibMyNumberFile.ValidData())
            {
                Family.MyNumberFile = new CEmployeeFile();

                Family.MyNumberFile.FileId = this.fibMyNumberFile.FileId;
                Family.MyNumberFile.FilePath = this.fibMyNumberFile.FilePath;
                Family.MyNumberFile.SourceLocation = this.fibMyNumberFile.SourceLocation;
                Family.MyNumberFile.LocalFileData = this.fibMyNumberFile.LocalFileData;
                Family.MyNumberFile.PreviewSupportFile = this.fibMyNumberFile.PreviewSupport;
                Family.MyNumberFile.Dirty = fibMyNumberFile.Dirty;
            }

            if (this.m_lstIdentityFile != null)
            {
                int nLength = m_lstIdentityFile.Count;
                bool bListCreated = false;
                for (int i = 0; i < nLength; i++)
                {
                    FBSPROP0070_FileImageBox DocumentFile = m_lstIdentityFile[i];
                    // Boxes with no valid data are skipped, so the saved list can be shorter than
                    // the number of boxes on screen. A new list replaces the one the record had, and
                    // with no valid box IdentityFileList keeps its previous value.
                    if (DocumentFile.ValidData())
                    {
                        if (!bListCreated) { Family.IdentityFileList = new List<CEmployeeFile>(); bListCreated = true; }

                        CEmployeeFile File = new CEmployeeFile();
                        File.FileId = DocumentFile.FileId;
                        File.FilePath = DocumentFile.FilePath;
                        File.SourceLocation = DocumentFile.SourceLocation;
                        File.LocalFileData = DocumentFile.LocalFileData;
                        File.PreviewSupportFile = DocumentFile.PreviewSupport;
                        File.Dirty = DocumentFile.Dirty;
                        Family.IdentityFileList.Add(File);
                    }
                }
            }

            // Relation files are copied only when the box lists at least one; with none, the
            // record's RelationFileList is left as it was. A false from the box's own GetEdit ends
            // with false after the fields above are already written.
            if (this.rfbRelationFile.RelationFileList != null
                && this.rfbRelationFile.RelationFileList.Count > 0)
            {
                Family.RelationFileList = new List<CEmployeeRelationFile>();

                if (!this.rfbRelationFile.GetEdit(Family.RelationFileList)) return false;
            }

            return true;
        }

        /// <summary>
        /// 編集内容を設定
        /// </summary>
        /// <param name="Family"></param>
        /// <returns></returns>
        public bool SetEdit(CEmployeeFamily Family)
        {
            if (Family == null) return false;

            // These assignments go through the same TextChanged hookups as typing, so loading a
            // record can raise EditChanged.
            this.txtLastName.Text = Family.LastName;
            this.txtFirstName.Text = Family.FirstName;
            this.txtLastNameKana.Text = Family.LastNameKana;
            this.txtFirstNameKana.Text = Family.FirstNameKana;

            this.mnbMyNumber.MyNumber = Family.MyNumber;

            this.dcbBirthday.SetDateString(Family.Birthday);

            // IdType and the family id are passed to the number box, and GetEdit later reads the
            // same Id back as FamilyId.
            this.mnbMyNumber.IdType = 2;
            this.mnbMyNumber.Id = Family.FamilyId;

            // The box is initialized before any source is set, and with MyNumberFile null no
            // source is set at all.
            this.fibMyNumberFile.Initialize();
            if (Family.MyNumberFile != null)
            {
                if (!this.fibMyNumberFile.SetSource(Family.MyNumberFile)) return false;
            }

            this.fibIdentityFile.Initialize();
            // The first identity file goes into the designer box and each later one into a new box
            // from AddIdentityFile. With three files, index 0 fills fibIdentityFile and indexes 1
            // and 2 create the second and third boxes. Any false result stops the load with false
            // at that file.
            if (Family.IdentityFileList != null)
            {
                int nLength = Family.IdentityFileList.Count;
                for (int i = 0; i < nLength; i++)
                {
                    CEmployeeFile File = Family.IdentityFileList[i];
                    if (i == 0)
                    {
                        if (!this.fibIdentityFile.SetSource(File)) return false;
                    }
                    else
                    {
                        if (!AddIdentityFile(File)) return false;
                    }
                }
            }

            // Relation files are appended one by one with AddFile, and a false from it ends the
            // load.
            if (Family.RelationFileList != null)
            {
                int nLength = Family.RelationFileList.Count;
                for (int i = 0; i < nLength; i++)
                {
                    CEmployeeRelationFile Doc = Family.RelationFileList[i];

                    if (!this.rfbRelationFile.AddFile(Doc)) return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 身元確認用ファイルの追加
        /// </summary>
        /// <param name="IdentityFile"></param>
        /// <returns></returns>
        public bool AddIdentityFile(CEmployeeFile IdentityFile)
        {
            // The last box in the list is the lowest one on screen, so the new box goes directly
            // under its Bottom. The list always holds at least the designer box, so Count - 1 is
            // never negative.
            FBSPROP0070_FileImageBox OldIdentityFile = this.m_lstIdentityFile[this.m_lstIdentityFile.Count - 1];

            FBSPROP0070_FileImageBox NewIdentityFile = new FBSPROP0070_FileImageBox();
            // The new box joins Controls and the list before it is configured, so nFileCount below
            // already includes it.
            this.Controls.Add(NewIdentityFile);
            this.m_lstIdentityFile.Add(NewIdentityFile);

            int nFileCount = m_lstIdentityFile.Count;

            NewIdentityFile.Mode = FileImageBoxMode.Edit;
            NewIdentityFile.Type = FileImageBoxType.IdentityFile;
            // Ids come from the fields set by SetConnectSettings. If it has not run yet they are
            // null, and its loop later updates this box as well.
            NewIdentityFile.SessionId = this.m_strSessionId;
            NewIdentityFile.TerminalAuthId = this.m_strTerminalAuthId;

            // Left matches the designer box and Top follows the previous box. With the designer
            // values, top 256 and height 138, the second box starts at 394 and the third at 532.
            NewIdentityFile.Left = this.fibIdentityFile.Left;
            NewIdentityFile.Top = OldIdentityFile.Bottom;

            // The new box shares the designer box's message and preview handlers, so the parent
            // can tell identity boxes apart only by sender.
            NewIdentityFile.FileChanged += Controls_OnChanged;
            NewIdentityFile.VELRINIXMessage += fibIdentityFile_OnVELRINIXMessage;
            NewIdentityFile.PreviewFile += fibIdentityFile_OnPreviewFile;

            NewIdentityFile.Initialize();
            if (IdentityFile != null)
            {
                // With a null IdentityFile, as when the add button is pressed, the box is left
                // empty after Initialize.
                if (!NewIdentityFile.SetSource(IdentityFile)) return false;
            }

            this.btnAddIdentityFile.Top = NewIdentityFile.Bottom;
            // Adding stops at five boxes. The designer box plus four added ones gives nFileCount 5
            // and disables the button, while a count of 4 keeps it enabled.
            this.btnAddIdentityFile.Enabled = (nFileCount >= 5) ? false : true;

            // Height becomes the lower edge of whichever sits further down, the button under the
            // identity column or the relation-file box. Layout is then raised so the container can
            // re-stack.
            int nPreHeight = Math.Max(this.btnAddIdentityFile.Bottom, this.rfbRelationFile.Bottom);
            this.Height = nPreHeight;

            this.OnLayout(new System.EventArgs());

            return true;
        }

        /// <summary>
        /// 必須チェック
        /// </summary>
        /// <returns></returns>
        public bool ValidRequired()
        {
            // Only the four name fields are required, so the personal number and birthday may be
            // empty here. Text made only of spaces passes, since nothing is trimmed in this
            // method.
            if (string.IsNullOrEmpty(this.txtLastName.Text)) return false;
            if (string.IsNullOrEmpty(this.txtFirstName.Text)) return false;
            if (string.IsNullOrEmpty(this.txtLastNameKana.Text)) return false;
            if (string.IsNullOrEmpty(this.txtFirstNameKana.Text)) return false;

            return true;
        }

        /// <summary>
        /// 入力文字チェック
        /// </summary>
        /// <returns></returns>
        public VELRINIXMessageCode ValidLength(ref List<string> lstMessageParam)
        {
            // Only half-width spaces are trimmed, from both ends, and the trimmed text is written
            // back into the box. A full-width space is kept and counts toward the limit.
            string strLastName = this.txtLastName.Text.Trim(new char[] { ' ' });
            this.txtLastName.Text = strLastName;

            string strFirstName = this.txtFirstName.Text.Trim(new char[] { ' ' });
            this.txtFirstName.Text = strFirstName;

            string strLastNameKana = this.txtLastNameKana.Text.Trim(new char[] { ' ' });
            this.txtLastNameKana.Text = strLastNameKana;

            string strFirstNameKana = this.txtFirstNameKana.Text.Trim(new char[] { ' ' });
            this.txtFirstNameKana.Text = strFirstNameKana;

            // Limits count UTF-16 characters after trimming. A 51-character last name returns
            // MEPCP102 with a row-and-field label and "50" as parameters. Checking stops at the
            // first field that fails.
            if (txtLastName.Text.Length > 50)
            {
                lstMessageParam.Add(string.Format("家族情報[{0}]の氏名（姓）", m_nIndex + 1));
                lstMessageParam.Add(Convert.ToString(50));
                return VELRINIXMessageCode.MEPCP102;
            }

            if (this.txtFirstName.Text.Length > 50)
            {
                lstMessageParam.Add(string.Format("家族情報[{0}]の氏名（名）", m_nIndex + 1));
                lstMessageParam.Add(Convert.ToString(50));
                return VELRINIXMessageCode.MEPCP102;
            }

            if (txtLastNameKana.Text.Length > 50)
            {
                lstMessageParam.Add(string.Format("家族情報[{0}]の氏名カナ（姓）", m_nIndex + 1));
                lstMessageParam.Add(Convert.ToString(50));
                return VELRINIXMessageCode.MEPCP102;
            }

            if (this.txtFirstNameKana.Text.Length > 50)
            {
                lstMessageParam.Add(string.Format("家族情報[{0}]の氏名カナ（名）", m_nIndex + 1));
                lstMessageParam.Add(Convert.ToString(50));
                return VELRINIXMessageCode.MEPCP102;
            }

            // The number is checked only when the box reports a change and a new value was typed.
            // A 12-character value passes here and its digits are checked in ValidFormat, while an
            // 11-character one returns MEPCP103 with "12".
            if (this.mnbMyNumber.IsDirty() && !string.IsNullOrEmpty(this.mnbMyNumber.NewMyNumber)
                && this.mnbMyNumber.NewMyNumber.Length != 12)
            {
                lstMessageParam.Add(string.Format("家族情報[{0}]の個人番号", m_nIndex + 1));
                lstMessageParam.Add(Convert.ToString(12));
                return VELRINIXMessageCode.MEPCP103;
            }

            return VELRINIXMessageCode.VELRINIX_NO_ERROR;
        }

        /// <summary>
        /// フォーマットチェック
        /// </summary>
        /// <returns></returns>
        public VELRINIXMessageCode ValidFormat(ref List<string> lstMessageParam)
        {
            // Any comma or double quote anywhere in the name returns MEPCP101, so a name such as
            // a,b stops validation before the kana fields are looked at.
            string strLastName = this.txtLastName.Text;
            Regex RegLastName = new Regex("[,\"]+");
            if (RegLastName.IsMatch(strLastName))
            {
                lstMessageParam.Add(string.Format("家族情報[{0}]の氏名（姓）", m_nIndex + 1));
                lstMessageParam.Add("\"(ダブルクォーテーション)と,(カンマ)");
                return VELRINIXMessageCode.MEPCP101;      // 半角記号エラー
            }

            string strFirstName = this.txtFirstName.Text;
            Regex RegFirstName = new Regex("[,\"]+");
            if (RegFirstName.IsMatch(strFirstName))
            {
                lstMessageParam.Add(string.Format("家族情報[{0}]の氏名（名）", m_nIndex + 1));
                lstMessageParam.Add("\"(ダブルクォーテーション)と,(カンマ)");
                return VELRINIXMessageCode.MEPCP101;      // 半角記号エラー
            }

            string strLastNameKana = this.txtLastNameKana.Text;
            // The whole value must come from the Katakana block, the Katakana Phonetic Extensions
            // U+31F0–U+31FF and the voicing marks U+3099–U+309C, so the long-vowel mark ー is
            // accepted. The + makes an empty value fail, and any space, including one inside the
            // text, fails too.
            Regex RegExLastNameKana = new Regex(@"^[\p{IsKatakana}\u31F0-\u31FF\u3099-\u309C]+$");
            if (!RegExLastNameKana.IsMatch(strLastNameKana))
            {
                lstMessageParam.Add(string.Format("家族情報[{0}]の氏名カナ（姓）", m_nIndex + 1));
                return VELRINIXMessageCode.MEPCP105;    // カタカナエラー
            }

            string strFirstNameKana = this.txtFirstNameKana.Text;
            Regex RegExFirstNameKana = new Regex(@"^[\p{IsKatakana}\u31F0-\u31FF\u3099-\u309C]+$");
            if (!RegExFirstNameKana.IsMatch(strFirstNameKana))
            {
                lstMessageParam.Add(string.Format("家族情報[{0}]の氏名カナ（名）", m_nIndex + 1));
                return VELRINIXMessageCode.MEPCP105;    // カタカナエラー
            }

            // Length is not rechecked here. Digits are tested first, so a non-digit returns
            // MEPCP104 before VELRINIXMyNumberChecker.Check runs.
            if (this.mnbMyNumber.IsDirty()
                && !string.IsNullOrEmpty(this.mnbMyNumber.NewMyNumber))
            {
                string strMyNumber = this.mnbMyNumber.NewMyNumber;

                Regex RegMyNumberInput = new Regex(@"^[0-9]+$");
                if (!RegMyNumberInput.IsMatch(strMyNumber))
                {
                    lstMessageParam.Add(string.Format("家族情報[{0}]の個人番号", m_nIndex + 1));
                    return VELRINIXMessageCode.MEPCP104;    // 数値エラー
                }

                bool bCheck = VELRINIXMyNumberChecker.Check(this.mnbMyNumber.NewMyNumber);
                if (!bCheck)
                {
                    lstMessageParam.Add(string.Format("家族情報[{0}]の個人番号", m_nIndex + 1));
                    return VELRINIXMessageCode.MEPCP113;    // 個人番号の下一桁
                }
            }

            // When the picker reports SelectionIncomplete, MEPCP109 is returned before anything is
            // parsed. An empty date string skips both the parse and the future-date check.
            if (this.dcbBirthday.SelectionIncomplete())
            {
                lstMessageParam.Add(string.Format("家族情報[{0}]の生年月日", m_nIndex + 1));
                return VELRINIXMessageCode.MEPCP109;
            }

            string strBirthday = this.dcbBirthday.GetDateString();
            if (!string.IsNullOrEmpty(strBirthday))
            {
                DateTime dtBirthDay;
                // DateTime.TryParse uses the current culture's formats, so the string from
                // GetDateString must be in a form that culture accepts.
                if (!DateTime.TryParse(strBirthday, out dtBirthDay))
                {
                    lstMessageParam.Add(string.Format("家族情報[{0}]の生年月日", m_nIndex + 1));
                    return VELRINIXMessageCode.MEPCP109;
                }

                // Only dates after the current moment fail. Today's date parses to midnight, which
                // is earlier than DateTime.Now, so it passes.
                DateTime dtSysDate = DateTime.Now;
                if (dtSysDate.CompareTo(dtBirthDay) < 0)
                {
                    lstMessageParam.Add(string.Format("家族情報[{0}]の生年月日", m_nIndex + 1));
                    return VELRINIXMessageCode.MEPCP109;
                }
            }

            return VELRINIXMessageCode.VELRINIX_NO_ERROR;
        }

        #endregion

        #region イベント

        /// <summary>
        /// レイアウトイベント
        /// </summary>
        public new event System.EventHandler Layout;

        /// <summary>
        /// デリートイベント
        /// </summary>
        public event System.EventHandler Remove;

        /// <summary>
        /// 編集済みイベント
        /// </summary>
        public event System.EventHandler EditChanged;

        /// <summary>
        /// ＦＢＳメッセージイベント
        /// </summary>
        public event VELRINIXMessageHandler VELRINIXMessage;

        /// <summary>
        /// 関連ファイルリンククリックイベント
        /// </summary>
        public event Bratadex.Delegate.VELRINIXFileLinkClickedHandler VELRINIXFileLinkClicked;

        /// <summary>
        /// プレビュー要求イベント
        /// </summary>
        public event Bratadex.Delegate.PreviewFileHandler PreviewFile;

        /// <summary>
        /// スクロールオブジェクトロックイベント
        /// </summary>
        public event System.EventHandler ScrollLock;

        /// <summary>
        /// スクロールオブジェクトアンロックイベント
        /// </summary>
        public event System.EventHandler ScrollUnlock;

        #endregion

        #region イベントレイズ

        /// <summary>
        /// レイアウトイベントレイズ
        /// </summary>
        protected void OnLayout(EventArgs e)
        {
            // Raises this control's own Layout, which hides the inherited Control.Layout through
            // new. This overload is separate from Control.OnLayout(LayoutEventArgs), and the calls
            // here pass System.EventArgs so they reach this one.
            if (Layout != null)
            {
                Layout(this, e);
            }
        }

        /// <summary>
        /// デリートイベントレイズ
        /// </summary>
        protected void OnRemove(EventArgs e)
        {
            // Raised only from btnRemove_OnCommand after the user confirms; this control does
            // nothing else to remove itself.
            if (Remove != null)
            {
                Remove(this, e);
            }
        }

        /// <summary>
        /// 編集済みイベントレイズ
        /// </summary>
        protected void OnEditChanged(EventArgs e)
        {
            // Raised for every child change routed through Controls_OnChanged.
            if (EditChanged != null)
            {
                EditChanged(this, e);
            }
        }

        /// <summary>
        /// FBSメッセージイベントレイズ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnVELRINIXMessage(Object sender, CFBSMessageEventArgs e)
        {
            // The original sender is passed through, so the parent sees which child produced the
            // message.
            if (VELRINIXMessage != null)
            {
                VELRINIXMessage(sender, e);
            }
        }

        /// <summary>
        /// 関連ファイルリンククリックイベントレイズ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnVELRINIXFileLinkClicked(Object sender, CFBSFileLinkClickedEventArgs e)
        {
            if (VELRINIXFileLinkClicked != null)
            {
                VELRINIXFileLinkClicked(sender, e);
            }
        }

        /// <summary>
        /// プレビュー要求イベントレイズ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnPreviewFile(Object sender, CPreviewFileEventArgs e)
        {
            if (PreviewFile != null)
            {
                PreviewFile(sender, e);
            }
        }

        /// <summary>
        /// スクロールオブジェクトロックイベントレイズ
        /// </summary>
        protected void OnScrollLock(Object sender, EventArgs e)
        {
            // The sender is this control when called from btnRemove_OnCommand, or the
            // relation-file box's sender when re-raised from it.
            if (ScrollLock != null)
            {
                ScrollLock(sender, e);
            }
        }

        /// <summary>
        /// スクロールオブジェクトアンロックイベントレイズ
        /// </summary>
        protected void OnScrollUnlock(Object sender, EventArgs e)
        {
            if (ScrollUnlock != null)
            {
                ScrollUnlock(sender, e);
            }
        }

        #endregion

        #region ボタンイベント

        /// <summary>
        /// 身元確認用ファイルの追加ボタンが押された
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnAddIdentityFile_OnCommand(Object sender, CButtonCommandEventArgs e)
        {
            // The button passes null, so the new box starts empty; AddIdentityFile disables the
            // button once five boxes exist.
            this.AddIdentityFile(null);
        }

        /// <summary>
        /// 削除ボタンが押された
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnRemove_OnCommand(Object sender, CButtonCommandEventArgs e)
        {
            // Scroll locking is raised before the confirmation message, and this method raises
            // ScrollUnlock only on the cancel path.
            OnScrollLock(this, new System.EventArgs());

            string strLineNumber = Convert.ToString(m_nIndex + 1);
            List<string> lstMessageParam = new List<string>();
            lstMessageParam.Add(strLineNumber);
            // MWPCP118 is shown with the one-based row number as its only parameter, and a false
            // return is handled as cancel.
            if (!FBSPROP.ShowMessage(VELRINIXMessageCode.MWPCP118, lstMessageParam))
            {
                OnScrollUnlock(this, new System.EventArgs());
            }
            else
            {
                OnRemove(new System.EventArgs());
            }
        }

        #endregion

        #region コントロールイベント

        /// <summary>
        /// Re-stacks the controls below the personal-number box when it lays out: the birthday row,
        /// the separator line, and the relation-file label and box. It then recomputes this
        /// control's height and raises Layout.
        /// </summary>
        public void mnbMyNumber_OnLayout(Object sender, System.EventArgs e)
        {
            this.lblBirthday.Top = this.mnbMyNumber.Bottom;

            int nGPY = 0;

            //生年月日
            nGPY = (this.lblBirthday.Height - this.dcbBirthday.Height) / 2;
            // Centres the picker on the label row. With the designer heights, label 12 and picker
            // 21, nGPY is (12 - 21) / 2 = -4 after truncation, so the picker sits 4 pixels above
            // the label's top.
            this.dcbBirthday.Top = lblBirthday.Top + nGPY;

            //関連ファイル確認用ライン
            this.picLine2.Top = this.dcbBirthday.Bottom + 8;

            //関連ファイル／フォルダ
            this.lblRelationFile.Top = this.picLine2.Bottom + 8;
            // The box's top is the line's bottom with no gap, 8 pixels above its label's top.
            this.rfbRelationFile.Top = this.picLine2.Bottom;

            int nPreHeight = Math.Max(this.btnAddIdentityFile.Bottom, this.rfbRelationFile.Bottom);
            this.Height = nPreHeight;

            this.OnLayout(new System.EventArgs());
        }

        public void mnbMyNumber_OnVELRINIXMessage(Object sender, CFBSMessageEventArgs e)
        {
            this.OnVELRINIXMessage(sender, e);
        }

        /// <summary>
        /// Only this control's height is recomputed here, from the same two bottoms as elsewhere,
        /// before Layout is raised.
        /// </summary>
        public void rfbRelationFile_OnLayout(Object sender, System.EventArgs e)
        {
            int nHeight = Math.Max(this.btnAddIdentityFile.Bottom, this.rfbRelationFile.Bottom);
            this.Height = nHeight;

            this.OnLayout(new System.EventArgs());
        }

        public void rfbRelationFile_OnVELRINIXFileLinkClicked(Object sender, CFBSFileLinkClickedEventArgs e)
        {
            this.OnVELRINIXFileLinkClicked(sender, e);
        }

        public void rfbRelationFile_OnScrollLock(Object sender, System.EventArgs e)
        {
            this.OnScrollLock(sender, e);
        }

        public void rfbRelationFile_OnScrollUnlock(Object sender, System.EventArgs e)
        {
            this.OnScrollUnlock(sender, e);
        }

        #endregion

        #region FBSイベント

        /// <summary>
        /// Ignores which child changed and its event args, and raises EditChanged with empty args.
        /// </summary>
        public void Controls_OnChanged(Object sender, System.EventArgs e)
        {
            this.OnEditChanged(new System.EventArgs());
        }

        #endregion

        #region ファイル関連イベント

        public void fibMyNumberFile_OnVELRINIXMessage(Object sender, CFBSMessageEventArgs e)
        {
            this.OnVELRINIXMessage(sender, e);
        }

        /// <summary>
        /// Shared by the designer box and every box created by AddIdentityFile.
        /// </summary>
        public void fibIdentityFile_OnVELRINIXMessage(Object sender, CFBSMessageEventArgs e)
        {
            this.OnVELRINIXMessage(sender, e);
        }

        /// <summary>
        /// 個人番号ファイルのプレビュー要求イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void fibMyNumberFile_OnPreviewFile(Object sender, CPreviewFileEventArgs e)
        {
            this.OnPreviewFile(sender, e);
        }

        /// <summary>
        /// 身元確認用ファイルのプレビュー要求イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void fibIdentityFile_OnPreviewFile(Object sender, CPreviewFileEventArgs e)
        {
            // Also attached to each box created by AddIdentityFile, so previews from any identity
            // box come through here.
            this.OnPreviewFile(sender, e);
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 連番
        /// </summary>
        public int ControlIndex
        {
            get { return this.m_nIndex; }
            set { this.m_nIndex = value; }
        }
        /// <summary>
        /// タイトル
        /// </summary>
        public string Title
        {
            get { return this.lblTitle.Text; }
            set { this.lblTitle.Text = value; }
        }
        /// <summary>
        /// 氏名（姓）
        /// </summary>
        public string LastName
        {
            get { return this.txtLastName.Text; }
        }
        /// <summary>
        /// 氏名（名）
        /// </summary>
        public string FirstName
        {
            get { return this.txtFirstName.Text; }
        }
        /// <summary>
        /// 氏名カナ（姓）
        /// </summary>
        public string LastNameKana
        {
            get { return this.txtLastNameKana.Text; }
        }
        /// <summary>
        /// 氏名カナ（名）
        /// </summary>
        public string FirstNameKana
        {
            get { return this.txtFirstNameKana.Text; }
        }

        /// <summary>
        /// 個人番号
        /// </summary>
        public string MyNumber
        {
            // The MyNumber setter calls Initialize on the number box after assigning, while the
            // NewMyNumber setter below only assigns.
            get { return this.mnbMyNumber.MyNumber; }
            set
            {
                this.mnbMyNumber.MyNumber = value;
                this.mnbMyNumber.Initialize();
            }
        }

        public string NewMyNumber
        {
            get { return this.mnbMyNumber.NewMyNumber; }
            set { this.mnbMyNumber.NewMyNumber = value; }
        }

        /// <summary>
        /// 生年月日
        /// </summary>
        public string Birthday
        {
            // The same date string that GetEdit stores and ValidFormat parses.
            get { return this.dcbBirthday.GetDateString(); }
        }

        #endregion

        #region デザイナ

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox picLine1;
        private System.Windows.Forms.PictureBox picLine2;
        private System.Windows.Forms.Label lblFullName;
        private System.Windows.Forms.PictureBox picFullName;
        private BratadexPlaceholderTextBox txtLastName;
        private BratadexPlaceholderTextBox txtFirstName;
        private System.Windows.Forms.Label lblFullNameComment;
        private System.Windows.Forms.Label lblFullNameKana;
        private System.Windows.Forms.PictureBox picFullNameKana;
        private BratadexPlaceholderTextBox txtLastNameKana;
        private BratadexPlaceholderTextBox txtFirstNameKana;
        private System.Windows.Forms.Label lblFullNameKanaComment;
        private System.Windows.Forms.Label lblMyNumber;
        private FBSPROP0070_MyNumberBox mnbMyNumber;
        private System.Windows.Forms.Label lblBirthday;
        private FBSPROP0070_DateComboBox dcbBirthday;
        private System.Windows.Forms.Label lblRelationFile;
        private FBSPROP0070_RelationFileBox rfbRelationFile;
        private System.Windows.Forms.Label lblMyNumberFile;
        private FBSPROP0070_FileImageBox fibMyNumberFile;
        private System.Windows.Forms.Label lblIdentityFile;
        private FBSPROP0070_FileImageBox fibIdentityFile;
        private FBSPROP0050_ImageButton btnAddIdentityFile;
        private FBSPROP0050_ImageButton btnRemove;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Child controls, including identity boxes created by AddIdentityFile, sit in Controls
            // and are disposed by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: these positions are the starting point that mnbMyNumber_OnLayout and
        /// AddIdentityFile later shift, and the 442-pixel height set here is replaced by the height
        /// those methods compute.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0070_FamilyMemberInfo));
            this.lblTitle = new System.Windows.Forms.Label();
            this.picLine1 = new System.Windows.Forms.PictureBox();
            this.picLine2 = new System.Windows.Forms.PictureBox();
            this.lblFullName = new System.Windows.Forms.Label();
            this.picFullName = new System.Windows.Forms.PictureBox();
            this.txtLastName = new BratadexPlaceholderTextBox();
            this.txtFirstName = new BratadexPlaceholderTextBox();
            this.lblFullNameComment = new System.Windows.Forms.Label();
            this.lblFullNameKana = new System.Windows.Forms.Label();
            this.picFullNameKana = new System.Windows.Forms.PictureBox();
            this.txtLastNameKana = new BratadexPlaceholderTextBox();
            this.txtFirstNameKana = new BratadexPlaceholderTextBox();
            this.lblFullNameKanaComment = new System.Windows.Forms.Label();
            this.lblMyNumber = new System.Windows.Forms.Label();
            this.mnbMyNumber = new FBSPROP0070_MyNumberBox();
            this.lblBirthday = new System.Windows.Forms.Label();
            this.dcbBirthday = new FBSPROP0070_DateComboBox();
            this.lblRelationFile = new System.Windows.Forms.Label();
            this.rfbRelationFile = new FBSPROP0070_RelationFileBox();
            this.lblMyNumberFile = new System.Windows.Forms.Label();
            this.fibMyNumberFile = new FBSPROP0070_FileImageBox();
            this.lblIdentityFile = new System.Windows.Forms.Label();
            this.fibIdentityFile = new FBSPROP0070_FileImageBox();
            this.btnAddIdentityFile = new FBSPROP0050_ImageButton();
            this.btnRemove = new FBSPROP0050_ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.picLine1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLine2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFullName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFullNameKana)).BeginInit();
            this.SuspendLayout();
            //
            // lblTitle
            //
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 128);
            this.lblTitle.Location = new System.Drawing.Point(36, 16);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(64, 12);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "家族情報1";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // picLine1
            //
            this.picLine1.BackColor = System.Drawing.Color.Transparent;
            this.picLine1.Image = (System.Drawing.Image)resources.GetObject("picLine1.Image");
            this.picLine1.Location = new System.Drawing.Point(36, 38);
            this.picLine1.Margin = new System.Windows.Forms.Padding(0);
            this.picLine1.Name = "picLine1";
            this.picLine1.Size = new System.Drawing.Size(730, 2);
            this.picLine1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picLine1.TabIndex = 0;
            this.picLine1.TabStop = false;
            //
            // picLine2
            //
            this.picLine2.BackColor = System.Drawing.Color.Transparent;
            this.picLine2.Image = (System.Drawing.Image)resources.GetObject("picLine2.Image");
            this.picLine2.Location = new System.Drawing.Point(261, 229);
            this.picLine2.Name = "picLine2";
            this.picLine2.Size = new System.Drawing.Size(505, 2);
            this.picLine2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picLine2.TabIndex = 0;
            this.picLine2.TabStop = false;
            //
            // lblFullName
            //
            this.lblFullName.AutoSize = true;
            this.lblFullName.BackColor = System.Drawing.Color.Transparent;
            this.lblFullName.Location = new System.Drawing.Point(262, 53);
            this.lblFullName.Name = "lblFullName";
            this.lblFullName.Size = new System.Drawing.Size(29, 12);
            this.lblFullName.TabIndex = 1;
            this.lblFullName.Text = "氏名";
            this.lblFullName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // picFullName
            //
            this.picFullName.BackColor = System.Drawing.Color.Transparent;
            this.picFullName.Image = (System.Drawing.Image)resources.GetObject("picFullName.Image");
            this.picFullName.Location = new System.Drawing.Point(302, 51);
            this.picFullName.Name = "picFullName";
            this.picFullName.Size = new System.Drawing.Size(31, 16);
            this.picFullName.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picFullName.TabIndex = 198;
            this.picFullName.TabStop = false;
            //
            // txtLastName
            //
            this.txtLastName.Location = new System.Drawing.Point(392, 50);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(140, 19);
            this.txtLastName.TabIndex = 2;
            this.txtLastName.WatermarkText = "姓";
            //
            // txtFirstName
            //
            this.txtFirstName.Location = new System.Drawing.Point(552, 50);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new System.Drawing.Size(140, 19);
            this.txtFirstName.TabIndex = 3;
            this.txtFirstName.WatermarkText = "名";
            //
            // lblFullNameComment
            //
            this.lblFullNameComment.AutoSize = true;
            this.lblFullNameComment.BackColor = System.Drawing.Color.Transparent;
            this.lblFullNameComment.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.lblFullNameComment.ForeColor = System.Drawing.Color.FromArgb(221, 40, 127);
            this.lblFullNameComment.Location = new System.Drawing.Point(695, 54);
            this.lblFullNameComment.Name = "lblFullNameComment";
            this.lblFullNameComment.Size = new System.Drawing.Size(61, 11);
            this.lblFullNameComment.TabIndex = 4;
            this.lblFullNameComment.Text = "50文字以内";
            this.lblFullNameComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblFullNameKana
            //
            this.lblFullNameKana.AutoSize = true;
            this.lblFullNameKana.BackColor = System.Drawing.Color.Transparent;
            this.lblFullNameKana.Location = new System.Drawing.Point(262, 84);
            this.lblFullNameKana.Name = "lblFullNameKana";
            this.lblFullNameKana.Size = new System.Drawing.Size(48, 12);
            this.lblFullNameKana.TabIndex = 5;
            this.lblFullNameKana.Text = "氏名カナ";
            this.lblFullNameKana.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // picFullNameKana
            //
            this.picFullNameKana.BackColor = System.Drawing.Color.Transparent;
            this.picFullNameKana.Image = (System.Drawing.Image)resources.GetObject("picFullNameKana.Image");
            this.picFullNameKana.Location = new System.Drawing.Point(317, 82);
            this.picFullNameKana.Name = "picFullNameKana";
            this.picFullNameKana.Size = new System.Drawing.Size(31, 16);
            this.picFullNameKana.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picFullNameKana.TabIndex = 199;
            this.picFullNameKana.TabStop = false;
            //
            // txtLastNameKana
            //
            this.txtLastNameKana.Location = new System.Drawing.Point(392, 81);
            this.txtLastNameKana.Name = "txtLastNameKana";
            this.txtLastNameKana.Size = new System.Drawing.Size(140, 19);
            this.txtLastNameKana.TabIndex = 6;
            this.txtLastNameKana.WatermarkText = "セイ";
            //
            // txtFirstNameKana
            //
            this.txtFirstNameKana.Location = new System.Drawing.Point(552, 81);
            this.txtFirstNameKana.Name = "txtFirstNameKana";
            this.txtFirstNameKana.Size = new System.Drawing.Size(140, 19);
            this.txtFirstNameKana.TabIndex = 7;
            this.txtFirstNameKana.WatermarkText = "メイ";
            //
            // lblFullNameKanaComment
            //
            this.lblFullNameKanaComment.AutoSize = true;
            this.lblFullNameKanaComment.BackColor = System.Drawing.Color.Transparent;
            this.lblFullNameKanaComment.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.lblFullNameKanaComment.ForeColor = System.Drawing.Color.FromArgb(221, 40, 127);
            this.lblFullNameKanaComment.Location = new System.Drawing.Point(695, 85);
            this.lblFullNameKanaComment.Name = "lblFullNameKanaComment";
            this.lblFullNameKanaComment.Size = new System.Drawing.Size(61, 11);
            this.lblFullNameKanaComment.TabIndex = 8;
            this.lblFullNameKanaComment.Text = "50文字以内";
            this.lblFullNameKanaComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblMyNumber
            //
            this.lblMyNumber.AutoSize = true;
            this.lblMyNumber.BackColor = System.Drawing.Color.Transparent;
            this.lblMyNumber.Location = new System.Drawing.Point(262, 112);
            this.lblMyNumber.Name = "lblMyNumber";
            this.lblMyNumber.Size = new System.Drawing.Size(53, 12);
            this.lblMyNumber.TabIndex = 9;
            this.lblMyNumber.Text = "個人番号";
            this.lblMyNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // mnbMyNumber
            //
            this.mnbMyNumber.Id = null;
            this.mnbMyNumber.IdType = 0;
            this.mnbMyNumber.Location = new System.Drawing.Point(388, 105);
            this.mnbMyNumber.MyNumber = null;
            this.mnbMyNumber.Name = "mnbMyNumber";
            this.mnbMyNumber.NewMyNumber = "";
            this.mnbMyNumber.SessionId = null;
            this.mnbMyNumber.Size = new System.Drawing.Size(370, 82);
            this.mnbMyNumber.TabIndex = 10;
            this.mnbMyNumber.TerminalAuthId = null;
            //
            // lblBirthday
            //
            this.lblBirthday.AutoSize = true;
            this.lblBirthday.BackColor = System.Drawing.Color.Transparent;
            this.lblBirthday.Location = new System.Drawing.Point(262, 201);
            this.lblBirthday.Name = "lblBirthday";
            this.lblBirthday.Size = new System.Drawing.Size(53, 12);
            this.lblBirthday.TabIndex = 11;
            this.lblBirthday.Text = "生年月日";
            this.lblBirthday.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // dcbBirthday
            //
            this.dcbBirthday.BackColor = System.Drawing.Color.Transparent;
            this.dcbBirthday.Location = new System.Drawing.Point(398, 197);
            this.dcbBirthday.Name = "dcbBirthday";
            this.dcbBirthday.Size = new System.Drawing.Size(238, 21);
            this.dcbBirthday.TabIndex = 12;
            //
            // lblRelationFile
            //
            this.lblRelationFile.BackColor = System.Drawing.Color.Transparent;
            this.lblRelationFile.Location = new System.Drawing.Point(265, 243);
            this.lblRelationFile.Name = "lblRelationFile";
            this.lblRelationFile.Size = new System.Drawing.Size(120, 14);
            this.lblRelationFile.TabIndex = 13;
            this.lblRelationFile.Text = "関連ファイル／フォルダ";
            this.lblRelationFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // rfbRelationFile
            //
            this.rfbRelationFile.Location = new System.Drawing.Point(313, 243);
            this.rfbRelationFile.Name = "rfbRelationFile";
            this.rfbRelationFile.SessionId = null;
            this.rfbRelationFile.Size = new System.Drawing.Size(450, 62);
            this.rfbRelationFile.TabIndex = 14;
            this.rfbRelationFile.TerminalAuthId = null;
            //
            // lblMyNumberFile
            //
            this.lblMyNumberFile.AutoSize = true;
            this.lblMyNumberFile.BackColor = System.Drawing.Color.Transparent;
            this.lblMyNumberFile.Location = new System.Drawing.Point(40, 70);
            this.lblMyNumberFile.Name = "lblMyNumberFile";
            this.lblMyNumberFile.Size = new System.Drawing.Size(123, 12);
            this.lblMyNumberFile.TabIndex = 15;
            this.lblMyNumberFile.Text = "個人番号確認用ファイル";
            this.lblMyNumberFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // fibMyNumberFile
            //
            this.fibMyNumberFile.BackColor = System.Drawing.Color.Transparent;
            this.fibMyNumberFile.Dirty = false;
            this.fibMyNumberFile.DispType = DispType.Show;
            this.fibMyNumberFile.DispVisible = false;
            this.fibMyNumberFile.ExpandVisible = false;
            this.fibMyNumberFile.FileId = null;
            this.fibMyNumberFile.FilePath = null;
            this.fibMyNumberFile.LocalFileData = null;
            this.fibMyNumberFile.Location = new System.Drawing.Point(25, 87);
            this.fibMyNumberFile.Mode = FileImageBoxMode.Edit;
            this.fibMyNumberFile.Name = "fibMyNumberFile";
            this.fibMyNumberFile.PreviewSupport = false;
            this.fibMyNumberFile.SessionId = null;
            this.fibMyNumberFile.Size = new System.Drawing.Size(225, 138);
            this.fibMyNumberFile.SourceLocation = SourceLocation.Default;
            this.fibMyNumberFile.TabIndex = 16;
            this.fibMyNumberFile.TerminalAuthId = null;
            this.fibMyNumberFile.Type = FileImageBoxType.MyNumberFile;
            this.fibMyNumberFile.XVisible = false;
            //
            // lblIdentityFile
            //
            this.lblIdentityFile.AutoSize = true;
            this.lblIdentityFile.BackColor = System.Drawing.Color.Transparent;
            this.lblIdentityFile.Location = new System.Drawing.Point(40, 241);
            this.lblIdentityFile.Name = "lblIdentityFile";
            this.lblIdentityFile.Size = new System.Drawing.Size(99, 12);
            this.lblIdentityFile.TabIndex = 17;
            this.lblIdentityFile.Text = "身元確認用ファイル";
            this.lblIdentityFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // fibIdentityFile
            //
            this.fibIdentityFile.BackColor = System.Drawing.Color.Transparent;
            this.fibIdentityFile.Dirty = false;
            this.fibIdentityFile.DispType = DispType.Show;
            this.fibIdentityFile.DispVisible = false;
            this.fibIdentityFile.ExpandVisible = false;
            this.fibIdentityFile.FileId = null;
            this.fibIdentityFile.FilePath = null;
            this.fibIdentityFile.LocalFileData = null;
            this.fibIdentityFile.Location = new System.Drawing.Point(25, 256);
            this.fibIdentityFile.Mode = FileImageBoxMode.Edit;
            this.fibIdentityFile.Name = "fibIdentityFile";
            this.fibIdentityFile.PreviewSupport = false;
            this.fibIdentityFile.SessionId = null;
            this.fibIdentityFile.Size = new System.Drawing.Size(225, 138);
            this.fibIdentityFile.SourceLocation = SourceLocation.Default;
            this.fibIdentityFile.TabIndex = 18;
            this.fibIdentityFile.TerminalAuthId = null;
            this.fibIdentityFile.Type = FileImageBoxType.IdentityFile;
            this.fibIdentityFile.XVisible = false;
            //
            // btnAddIdentityFile
            //
            this.btnAddIdentityFile.BackColor = System.Drawing.Color.Transparent;
            this.btnAddIdentityFile.Image = (System.Drawing.Image)resources.GetObject("btnAddIdentityFile.Image");
            this.btnAddIdentityFile.ImageHover = (System.Drawing.Image)resources.GetObject("btnAddIdentityFile.ImageHover");
            this.btnAddIdentityFile.ImageNormal = (System.Drawing.Image)resources.GetObject("btnAddIdentityFile.ImageNormal");
            this.btnAddIdentityFile.Location = new System.Drawing.Point(103, 401);
            this.btnAddIdentityFile.Margin = new System.Windows.Forms.Padding(0);
            this.btnAddIdentityFile.Name = "btnAddIdentityFile";
            this.btnAddIdentityFile.Size = new System.Drawing.Size(138, 24);
            this.btnAddIdentityFile.TabIndex = 19;
            //
            // btnRemove
            //
            this.btnRemove.BackColor = System.Drawing.Color.Transparent;
            this.btnRemove.Image = (System.Drawing.Image)resources.GetObject("btnRemove.Image");
            this.btnRemove.ImageHover = (System.Drawing.Image)resources.GetObject("btnRemove.ImageHover");
            this.btnRemove.ImageNormal = (System.Drawing.Image)resources.GetObject("btnRemove.ImageNormal");
            this.btnRemove.Location = new System.Drawing.Point(732, 10);
            this.btnRemove.Margin = new System.Windows.Forms.Padding(0);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(24, 24);
            this.btnRemove.TabIndex = 20;
            //
            // FBSPROP0070_FamilyMemberInfo
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.picLine2);
            this.Controls.Add(this.dcbBirthday);
            this.Controls.Add(this.mnbMyNumber);
            this.Controls.Add(this.lblIdentityFile);
            this.Controls.Add(this.lblMyNumberFile);
            this.Controls.Add(this.btnAddIdentityFile);
            this.Controls.Add(this.fibIdentityFile);
            this.Controls.Add(this.fibMyNumberFile);
            this.Controls.Add(this.lblRelationFile);
            this.Controls.Add(this.picLine1);
            this.Controls.Add(this.lblBirthday);
            this.Controls.Add(this.lblMyNumber);
            this.Controls.Add(this.picFullNameKana);
            this.Controls.Add(this.lblFullNameKanaComment);
            this.Controls.Add(this.txtFirstNameKana);
            this.Controls.Add(this.txtLastNameKana);
            this.Controls.Add(this.lblFullNameKana);
            this.Controls.Add(this.picFullName);
            this.Controls.Add(this.lblFullNameComment);
            this.Controls.Add(this.txtFirstName);
            this.Controls.Add(this.txtLastName);
            this.Controls.Add(this.lblFullName);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.rfbRelationFile);
            this.Name = "FBSPROP0070_FamilyMemberInfo";
            this.Size = new System.Drawing.Size(770, 442);
            ((System.ComponentModel.ISupportInitialize)(this.picLine1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLine2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFullName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFullNameKana)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
