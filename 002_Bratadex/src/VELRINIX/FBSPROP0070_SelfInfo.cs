/*
 * Shows the fields of a CEmployee object in a WinForms user control for editing, and copies data
 * between the control and that object. SetConnectSettings passes the session and terminal IDs to
 * the child boxes. SetEdit fills the fields and file boxes from a CEmployee, and GetEdit writes
 * them back into one. ValidRequired, ValidLength and ValidFormat check the fields and stop at the
 * first failure, returning a message code and filling a parameter list. Child-control events are
 * raised again as this control's own events, with every field edit merged into EditChanged. Layout
 * is done by hand: LayoutDisp sets fixed row positions for the two control types, and layout
 * events from child boxes restack the lower rows and recompute Height.
 */
namespace VELRINIX
{
    using Bratadex;
    using Bratadex.Ctrl;
    using Bratadex.Data;
    using Bratadex.Delegate;
    using Bratadex.Message;
    using Bratadex.EventArgs;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    /// <summary>
    /// 本人情報コントロールクラス
    /// </summary>
    public class FBSPROP0070_SelfInfo : UserControl
    {
        /// <summary>
        /// コントロールサイズ変更通知
        /// </summary>
        public new event EventHandler Layout;
        /// <summary>
        /// 編集変更通知
        /// </summary>
        public event EventHandler EditChanged;
        /// <summary>
        /// メールアドレス（確認用）が貼り付けられた通知
        /// </summary>
        public event EventHandler EmailConfirmationPasteKeyPressed;
        /// <summary>
        /// メッセージ通知
        /// </summary>
        public event VELRINIXMessageHandler VELRINIXMessage;
        /// <summary>
        /// ファイル参照リンク押下通知
        /// </summary>
        public event VELRINIXFileLinkClickedHandler VELRINIXFileLinkClicked;
        /// <summary>
        /// ファイルプレビュー要求通知
        /// </summary>
        public event PreviewFileHandler PreviewFile;
        /// <summary>
        /// 画面スクロールロック通知
        /// </summary>
        public event EventHandler ScrollLock;
        /// <summary>
        /// 画面スクロールアンロック通知
        /// </summary>
        public event EventHandler ScrollUnlock;

        /// <summary>
        /// Designer-created child controls. Their Top values are changed later by LayoutDisp,
        /// mnbMyNumber_OnLayout and AddIdentityFile, so the positions set in InitializeComponent
        /// are only the starting layout for control type 0.
        /// </summary>
        private Label lblTitle;
        private PictureBox picLine1;
        private Label lblControlType;
        private Label lblControlTypeValue;
        private Label lblControlNumber;
        private PictureBox picControlNumber;
        private TextBox txtControlNumber;
        private Label lblControlNumberComment;
        private Label lblDepartment;
        private TextBox txtDepartment;
        private Label lblDepartmentComment;
        private Label lblFullName;
        private BratadexPlaceholderTextBox txtLastName;
        private BratadexPlaceholderTextBox txtFirstName;
        private Label lblFullNameComment;
        private PictureBox picFullName;
        private Label lblFullNameKana;
        private BratadexPlaceholderTextBox txtLastNameKana;
        private BratadexPlaceholderTextBox txtFirstNameKana;
        private Label lblFullNameKanaComment;
        private PictureBox picFullNameKana;
        private Label lblMyNumber;
        /// <summary>
        /// Holds both the stored value (MyNumber) and the edited value (NewMyNumber) along with a
        /// dirty flag. GetEdit copies all three, and the validators check NewMyNumber only when the
        /// box reports IsDirty.
        /// </summary>
        private FBSPROP0070_MyNumberBox mnbMyNumber;
        private Label lblEmail;
        private PictureBox picEmail;
        private TextBox txtEmail;
        /// <summary>
        /// Confirmation e-mail box. Its OnPasteKeyPressed event is raised again as
        /// EmailConfirmationPasteKeyPressed. ValidFormat requires its text to match txtEmail, but
        /// GetEdit never reads it.
        /// </summary>
        private CBlockPasteTextBox txtEmail2;
        private Label lblEmailComment;
        private Label lblAddress;
        private TextBox txtAddress;
        private Label lblAddressComment;
        private Label lblAddressComment2;
        private Label lblBirthday;
        private FBSPROP0070_DateComboBox dcbBirthday;
        private PictureBox picLine2;
        private Label lblRelationFile;
        private FBSPROP0070_RelationFileBox rfbRelationFile;
        private Label lblMyNumberFile;
        private FBSPROP0070_FileImageBox fibMyNumberFile;
        private Label lblIdentityFile;
        private FBSPROP0070_FileImageBox fibIdentityFile;
        /// <summary>
        /// Each press adds one more identity-file box below the last one. AddIdentityFile moves it
        /// under the newest box and disables it once the list reaches its cap.
        /// </summary>
        private FBSPROP0050_ImageButton btnAddIdentityFile;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Every identity-file box in display order. Index 0 is always fibIdentityFile, added by
        /// the constructor, and AddIdentityFile appends the rest. GetEdit and SetConnectSettings
        /// walk this list, so a box that is not in it is neither saved nor given connection
        /// settings.
        /// </summary>
        private List<FBSPROP0070_FileImageBox> m_lstIdentityFile;
        /// <summary>
        /// Kept so that boxes created later by AddIdentityFile get the same session ID as the
        /// existing children. It is null until SetConnectSettings succeeds.
        /// </summary>
        private string m_strSessionId;
        /// <summary>
        /// Stored together with m_strSessionId for boxes created later. SetConnectSettings accepts
        /// null or empty here, because only the session ID is checked.
        /// </summary>
        private string m_strTerminalAuthId;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FBSPROP0070_SelfInfo()
        {
            // Set to true only as the last step of the try block. If any earlier step throws, the
            // finally block sees false and disposes the half-built control, and the exception
            // still reaches the caller.
            bool bInitialized = false;
            try
            {
                // コントロール設定
                this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                this.SetStyle(ControlStyles.UserPaint, true);
                this.SetStyle(ControlStyles.ResizeRedraw, true);

                // The list has to exist before the wiring below, because the constructor appends
                // fibIdentityFile to it as the first entry.
                m_lstIdentityFile = new List<FBSPROP0070_FileImageBox>();

                //    コンポーネント初期化
                //----------------------
                this.InitializeComponent();

                //    コントロールイベント設定
                //------------------------------
                txtControlNumber.TextChanged += new EventHandler(this.Controls_OnChanged);
                // Every editable child reports changes through Controls_OnChanged, which raises a
                // single EditChanged with this control as sender. The caller therefore cannot tell
                // from that event which field changed.
                txtDepartment.TextChanged += new EventHandler(this.Controls_OnChanged);
                txtLastName.TextChanged += new EventHandler(this.Controls_OnChanged);
                txtFirstName.TextChanged += new EventHandler(this.Controls_OnChanged);
                txtLastNameKana.TextChanged += new EventHandler(this.Controls_OnChanged);
                txtFirstNameKana.TextChanged += new EventHandler(this.Controls_OnChanged);
                mnbMyNumber.ValueChanged += new EventHandler(this.Controls_OnChanged);
                // Message, preview and file-link events from children are forwarded with the
                // original sender. This differs from EditChanged, which always reports this
                // control as its sender.
                mnbMyNumber.VELRINIXMessage += new VELRINIXMessageHandler(mnbMyNumber_OnVELRINIXMessage);
                txtEmail.TextChanged += new EventHandler(this.Controls_OnChanged);
                txtEmail2.TextChanged += new EventHandler(this.Controls_OnChanged);
                txtEmail2.OnPasteKeyPressed += new EventHandler(txtEmail2_OnPasteKeyPressed);
                txtAddress.TextChanged += new EventHandler(this.Controls_OnChanged);
                dcbBirthday.SelectionChanged += new EventHandler(this.Controls_OnChanged);
                fibMyNumberFile.FileChanged += new EventHandler(this.Controls_OnChanged);
                fibIdentityFile.FileChanged += new EventHandler(this.Controls_OnChanged);
                fibMyNumberFile.VELRINIXMessage += new VELRINIXMessageHandler(fibMyNumberFile_OnVELRINIXMessage);
                fibIdentityFile.VELRINIXMessage += new VELRINIXMessageHandler(fibIdentityFile_OnVELRINIXMessage);
                fibMyNumberFile.PreviewFile += new PreviewFileHandler(fibMyNumberFile_OnPreviewFile);
                fibIdentityFile.PreviewFile += new PreviewFileHandler(fibIdentityFile_OnPreviewFile);
                btnAddIdentityFile.Command += new ButtonCommandHandler(btnAddIdentityFile_OnCommand);

                // These layout handlers restack the rows below the MyNumber box and the
                // relation-file box, and they resize this control whenever a child's layout event
                // fires.
                mnbMyNumber.Layout += new EventHandler(mnbMyNumber_OnLayout);
                rfbRelationFile.Layout += new EventHandler(rfbRelationFile_OnLayout);
                rfbRelationFile.VELRINIXFileLinkClicked += new VELRINIXFileLinkClickedHandler(rfbRelationFile_OnVELRINIXFileLinkClicked);
                rfbRelationFile.ScrollLock += new EventHandler(rfbRelationFile_OnScrollLock);
                rfbRelationFile.ScrollUnlock += new EventHandler(rfbRelationFile_OnScrollUnlock);

                // Runs after the event wiring above, so anything the box raises during Initialize
                // already reaches this control's handlers.
                mnbMyNumber.Initialize();
                // Registering the designer box as entry 0 keeps the list non-empty.
                // AddIdentityFile relies on this when it reads the last entry.
                m_lstIdentityFile.Add(fibIdentityFile);

                rfbRelationFile.SetEditable(true);
                bInitialized = true;
            }
            finally
            {
                // Reached both on success and when an exception is thrown. Only the failure path
                // disposes.
                if (bInitialized != true)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// コントロールサイズ変更通知を発行する。
        /// </summary>
        protected void raise_Layout(object sender, EventArgs e)
        {
            // The delegate is copied to a local before the null check, so a handler removed
            // between the check and the call cannot cause a null invocation. Every raise_ method
            // here uses the same pattern. Layout is declared with new, so it hides Control.Layout:
            // only subscribers that attach through this class's type receive what raise_Layout
            // sends.
            EventHandler handler = Layout;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// 編集変更通知を発行する。
        /// </summary>
        protected void raise_EditChanged(object sender, EventArgs e)
        {
            EventHandler handler = EditChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// メールアドレス（確認用）貼り付け通知を発行する。
        /// </summary>
        protected void raise_EmailConfirmationPasteKeyPressed(object sender, EventArgs e)
        {
            EventHandler handler = EmailConfirmationPasteKeyPressed;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// メッセージ通知を発行する。
        /// </summary>
        protected void raise_VELRINIXMessage(object sender, CFBSMessageEventArgs e)
        {
            VELRINIXMessageHandler handler = VELRINIXMessage;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// ファイル参照リンク押下通知を発行する。
        /// </summary>
        protected void raise_VELRINIXFileLinkClicked(object sender, CFBSFileLinkClickedEventArgs e)
        {
            VELRINIXFileLinkClickedHandler handler = VELRINIXFileLinkClicked;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// ファイルプレビュー要求通知を発行する。
        /// </summary>
        protected void raise_PreviewFile(object sender, CPreviewFileEventArgs e)
        {
            PreviewFileHandler handler = PreviewFile;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// 画面スクロールロック通知を発行する。
        /// </summary>
        protected void raise_ScrollLock(object sender, EventArgs e)
        {
            EventHandler handler = ScrollLock;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// 画面スクロールアンロック通知を発行する。
        /// </summary>
        protected void raise_ScrollUnlock(object sender, EventArgs e)
        {
            EventHandler handler = ScrollUnlock;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        private void btnAddIdentityFile_OnCommand(object sender, CButtonCommandEventArgs e)
        {
            // Passing null adds an empty box with no file source set.
            AddIdentityFile(null);
        }

        private void mnbMyNumber_OnLayout(object sender, EventArgs e)
        {
            // Restacks every row below the MyNumber box from its new Bottom, with 8-pixel gaps.
            // Labels are centred on their inputs using integer division; for example, a 19-pixel
            // text box and a 12-pixel label give (19-12)/2 = 3, so the label sits 3 pixels lower.
            txtEmail.Top = mnbMyNumber.Bottom;
            int emailtop = (txtEmail.Height - lblEmail.Height) / 2;
            lblEmail.Top = txtEmail.Top + emailtop;
            int emailpic = (txtEmail.Height - picEmail.Height) / 2;
            picEmail.Top = txtEmail.Top + emailpic;
            // The confirmation box, the comment line and the address box each sit 8 pixels below
            // the row above them. A change to these gaps moves everything beneath, including the
            // birthday row and the relation-file area.
            txtEmail2.Top = txtEmail.Bottom + 8;
            lblEmailComment.Top = txtEmail2.Bottom + 8;
            txtAddress.Top = lblEmailComment.Bottom + 8;
            int matop = (txtAddress.Height - lblAddress.Height) / 2;
            lblAddress.Top = txtAddress.Top + matop;
            lblAddressComment.Top = lblAddress.Top;
            lblAddressComment2.Top = txtAddress.Bottom + 8;
            dcbBirthday.Top = lblAddressComment2.Bottom + 8;
            int dctop = (dcbBirthday.Height - lblBirthday.Height) / 2;
            lblBirthday.Top = dcbBirthday.Top + dctop;
            picLine2.Top = dcbBirthday.Bottom + 8;
            lblRelationFile.Top = picLine2.Bottom + 8;
            // The relation-file box is placed directly on picLine2.Bottom with no gap, while its
            // label is 8 pixels lower.
            rfbRelationFile.Top = picLine2.Bottom;

            // Height follows whichever column ends lower: the identity-file column, which ends at
            // the add button, or the relation-file box. With the designer positions, the button
            // ends at 373+24 = 397 and the relation box at 453+54 = 507, so Height becomes 507.
            int iMinHeight = Math.Max(btnAddIdentityFile.Bottom, rfbRelationFile.Bottom);
            // Setting Height here, then raising Layout, lets the parent resize or scroll to the
            // new height.
            Height = iMinHeight;
            raise_Layout(this, new EventArgs());
        }

        private void mnbMyNumber_OnVELRINIXMessage(object sender, CFBSMessageEventArgs e)
        {
            // The sender stays the MyNumber box rather than this control, so handlers can tell
            // which child sent the message.
            raise_VELRINIXMessage(sender, e);
        }

        private void rfbRelationFile_OnLayout(object sender, EventArgs e)
        {
            // Recomputes Height the same way as mnbMyNumber_OnLayout but moves no rows, since the
            // relation-file box is the last item in its column.
            int iMinHeight = Math.Max(btnAddIdentityFile.Bottom, rfbRelationFile.Bottom);
            Height = iMinHeight;
            raise_Layout(this, new EventArgs());
        }

        private void rfbRelationFile_OnVELRINIXFileLinkClicked(object sender, CFBSFileLinkClickedEventArgs e)
        {
            raise_VELRINIXFileLinkClicked(sender, e);
        }

        private void rfbRelationFile_OnScrollLock(object sender, EventArgs e)
        {
            // Scroll lock and unlock requests from the relation-file box pass straight through,
            // keeping its original sender.
            raise_ScrollLock(sender, e);
        }

        private void rfbRelationFile_OnScrollUnlock(object sender, EventArgs e)
        {
            raise_ScrollUnlock(sender, e);
        }

        private void Controls_OnChanged(object sender, EventArgs e)
        {
            // Also fires when code assigns text, for example the field writes in SetEdit or the
            // trimming in ValidLength, whenever a value actually changes.
            raise_EditChanged(this, new EventArgs());
        }

        private void txtEmail2_OnPasteKeyPressed(object sender, EventArgs e)
        {
            // A fresh EventArgs is sent with this control as sender, so the confirmation box
            // itself is not exposed.
            raise_EmailConfirmationPasteKeyPressed(this, new EventArgs());
        }

        private void fibMyNumberFile_OnVELRINIXMessage(object sender, CFBSMessageEventArgs e)
        {
            raise_VELRINIXMessage(sender, e);
        }

        private void fibIdentityFile_OnVELRINIXMessage(object sender, CFBSMessageEventArgs e)
        {
            // AddIdentityFile attaches this same handler to every added box. The sender therefore
            // identifies the particular identity box that raised the message.
            raise_VELRINIXMessage(sender, e);
        }

        private void fibMyNumberFile_OnPreviewFile(object sender, CPreviewFileEventArgs e)
        {
            raise_PreviewFile(sender, e);
        }

        private void fibIdentityFile_OnPreviewFile(object sender, CPreviewFileEventArgs e)
        {
            // Used for the first identity box and for every added one, so the sender tells
            // subscribers which box asked for a preview.
            raise_PreviewFile(sender, e);
        }

        /// <summary>
        /// 接続情報設定。
        /// </summary>
        /// <param name="strSessionId">セッションID</param>
        /// <param name="strTerminalAuthId">端末認証ID</param>
        /// <returns>true：成功 / false：失敗</returns>
        public bool SetConnectSettings(string strSessionId, string strTerminalAuthId)
        {
            // A null or empty session ID rejects the call before anything is stored, so children
            // keep whatever settings they had before.
            if (string.IsNullOrEmpty(strSessionId) == true)
            {
                return false;
            }

            m_strSessionId = strSessionId;
            m_strTerminalAuthId = strTerminalAuthId;

            // The MyNumber box, the MyNumber file box and the relation-file box are always
            // updated. Identity boxes are updated in the loop below.
            mnbMyNumber.SessionId = strSessionId;
            mnbMyNumber.TerminalAuthId = m_strTerminalAuthId;
            fibMyNumberFile.SessionId = m_strSessionId;
            fibMyNumberFile.TerminalAuthId = m_strTerminalAuthId;
            rfbRelationFile.SessionId = m_strSessionId;
            rfbRelationFile.TerminalAuthId = m_strTerminalAuthId;

            if (m_lstIdentityFile != null)
            {
                // Covers only the boxes that exist now. Boxes created later copy m_strSessionId
                // and m_strTerminalAuthId inside AddIdentityFile, so calling this method first
                // gives later boxes the same values.
                int iOrgCount = m_lstIdentityFile.Count;
                for (int i = 0; i < iOrgCount; i++)
                {
                    FBSPROP0070_FileImageBox fileImageBox = m_lstIdentityFile[i];
                    fileImageBox.SessionId = m_strSessionId;
                    fileImageBox.TerminalAuthId = m_strTerminalAuthId;
                }
            }
            return true;
        }

        /// <summary>
        /// 本人情報データ設定（編集用）。
        /// </summary>
        /// <param name="Employee">社員情報データ</param>
        /// <returns>true：成功 / false：失敗</returns>
        public bool SetEdit(Bratadex.Data.CEmployee Employee)
        {
            if (Employee == null)
            {
                return false;
            }

            // Rows are repositioned before the fields are filled, so the department row is already
            // shown or hidden by the time its text is set.
            LayoutDisp(Employee.ControlType);

            string strControlTypeValue;
            // Only 0 maps to the first label text, and any other value maps to the second. GetEdit
            // reverses this by comparing the label text, so 0 is read back as 0 and every other
            // value as 1. For example, 2 becomes 1.
            if (Employee.ControlType == 0)
            {
                strControlTypeValue = "従業員";
            }
            else
            {
                strControlTypeValue = "個人事業主";
            }

            lblControlTypeValue.Text = strControlTypeValue;
            // Each assignment that changes a field's text raises EditChanged through
            // Controls_OnChanged, so filling the form produces a burst of change notifications.
            txtControlNumber.Text = Employee.ControlNumber;
            txtDepartment.Text = Employee.Department;
            txtLastName.Text = Employee.LastName;
            txtFirstName.Text = Employee.FirstName;
            txtLastNameKana.Text = Employee.LastNameKana;
            txtFirstNameKana.Text = Employee.FirstNameKana;
            mnbMyNumber.MyNumber = Employee.MyNumber;
            txtEmail.Text = Employee.Email;
            // Both e-mail boxes receive the same value, so a loaded record passes the match check
            // in ValidFormat until the user edits one of them.
            txtEmail2.Text = Employee.Email;
            txtAddress.Text = Employee.Address;
            dcbBirthday.SetDateString(Employee.Birthday);
            // Id is set here and read back into EmployeeId by GetEdit, so the MyNumber box carries
            // the record's identifier through the edit.
            mnbMyNumber.IdType = 1;
            mnbMyNumber.Id = Employee.EmployeeId;

            // The box is reset before loading. When MyNumberFile is null it stays empty, and a
            // SetSource failure returns false with the earlier fields already filled.
            fibMyNumberFile.Initialize();
            if (Employee.MyNumberFile != null)
            {
                CEmployeeFile fileData = Employee.MyNumberFile;
                if (fibMyNumberFile.SetSource(fileData) != true)
                {
                    return false;
                }
            }

            // Only fibIdentityFile is reset. Boxes appended by earlier AddIdentityFile calls stay
            // in m_lstIdentityFile and on screen.
            fibIdentityFile.Initialize();
            CEmployeeFile identityFile;
            if (Employee.IdentityFileList != null)
            {
                int iFildCount = Employee.IdentityFileList.Count;
                for (int i = 0; i < iFildCount; i++)
                {
                    identityFile = Employee.IdentityFileList[i];
                    // The first file goes into the designer box and each later one into a new box
                    // from AddIdentityFile. With three files, for example, entry 0 fills
                    // fibIdentityFile and entries 1 and 2 create two new boxes, giving a list of
                    // three.
                    if (i == 0)
                    {
                        if (fibIdentityFile.SetSource(identityFile) != true)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        // This calls AddIdentityFile directly, and the cap there only disables the
                        // button, so a list longer than the cap still gets one box per file.
                        if (AddIdentityFile(identityFile) != true)
                        {
                            return false;
                        }
                    }
                }
            }

            // Relation files are appended through AddFile and the box is not cleared here first.
            // The first failed add stops the load and returns false.
            if (Employee.RelationFileList != null)
            {
                int iRelFilCount = Employee.RelationFileList.Count;
                for (int i = 0; i < iRelFilCount; i++)
                {
                    CEmployeeRelationFile relationFile = Employee.RelationFileList[i];
                    if (rfbRelationFile.AddFile(relationFile) != true)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 本人情報データ取得（編集用）。
        /// </summary>
        /// <param name="Employee">社員情報データ</param>
        /// <returns>true：成功 / false：失敗</returns>
        public bool GetEdit(Bratadex.Data.CEmployee Employee)
        {
            if (Employee == null)
            {
                return false;
            }

            // EmployeeId comes from the MyNumber box, which holds the value SetEdit stored, and
            // not from a field the user can edit.
            Employee.EmployeeId = mnbMyNumber.Id;

            int ncontroltype;
            // When SetEdit has not run, the label still holds its designer text, which is neither
            // value, so ControlType is written as 1.
            if (lblControlTypeValue.Text.CompareTo("従業員") == 0)
            {
                ncontroltype = 0;
            }
            else
            {
                ncontroltype = 1;
            }

            Employee.ControlType = ncontroltype;
            Employee.ControlNumber = txtControlNumber.Text;
            Employee.Department = txtDepartment.Text;
            Employee.LastName = txtLastName.Text;
            Employee.FirstName = txtFirstName.Text;
            Employee.LastNameKana = txtLastNameKana.Text;
            Employee.FirstNameKana = txtFirstNameKana.Text;
            // NewMyNumber, MyNumber and the dirty flag are all copied, so the receiver can tell
            // whether the number was edited and keep the old value next to the new one.
            Employee.NewMyNumber = mnbMyNumber.NewMyNumber;
            Employee.MyNumber = mnbMyNumber.MyNumber;
            Employee.MyNumberDirty = mnbMyNumber.IsDirty();
            // Only the first e-mail box is copied, because the confirmation box exists just for
            // ValidFormat's match check.
            Employee.Email = txtEmail.Text;
            Employee.Address = txtAddress.Text;
            Employee.Birthday = dcbBirthday.GetDateString();

            // A new file object is built only when the box reports valid data. Otherwise
            // Employee.MyNumberFile keeps whatever value the caller passed in.
            if (fibMyNumberFile.ValidData())
            {
                Employee.MyNumberFile = new CEmployeeFile();
                Employee.MyNumberFile.FileId = fibMyNumberFile.FileId;
                Employee.MyNumberFile.FilePath = fibMyNumberFile.FilePath;
                Employee.MyNumberFile.SourceLocation = fibMyNumberFile.SourceLocation;
                Employee.MyNumberFile.LocalFileData = fibMyNumberFile.LocalFileData;
                Employee.MyNumberFile.PreviewSupportFile = fibMyNumberFile.PreviewSupport;
                Employee.MyNumberFile.Dirty = fibMyNumberFile.Dirty;
            }

            if (m_lstIdentityFile != null)
            {
                int iFildDetailCount = m_lstIdentityFile.Count;
                bool bListCreated = false;
                for (int i = 0; i < iFildDetailCount; i++)
                {
                    // Boxes are copied in list order, so the saved list follows display order, and
                    // boxes that fail ValidData are skipped. For example, with three boxes where
                    // only the second holds data, the list gets one entry.
                    FBSPROP0070_FileImageBox imageBox = m_lstIdentityFile[i];

                    if (imageBox.ValidData() == true)
                    {
                        // A new list replaces any list the caller already supplied, and the
                        // list is created only when at least one box holds valid data, so with no
                        // files the property keeps its previous value.
                        if (bListCreated != true)
                        {
                            Employee.IdentityFileList = new List<Bratadex.Data.CEmployeeFile>();
                            bListCreated = true;
                        }
                        CEmployeeFile fileData = new CEmployeeFile();
                        fileData.FileId = imageBox.FileId;
                        fileData.FilePath = imageBox.FilePath;
                        fileData.SourceLocation = imageBox.SourceLocation;
                        fileData.LocalFileData = imageBox.LocalFileData;
                        fileData.PreviewSupportFile = imageBox.PreviewSupport;
                        fileData.Dirty = imageBox.Dirty;
                        Employee.IdentityFileList.Add(fileData);
                    }
                }
            }

            // A new list is created only when the relation box holds at least one entry. With
            // none, Employee.RelationFileList is left as the caller supplied it.
            if ((rfbRelationFile.RelationFileList != null) && (rfbRelationFile.RelationFileList.Count > 0))
            {
                Employee.RelationFileList = new List<CEmployeeRelationFile>();
                if (rfbRelationFile.GetEdit(Employee.RelationFileList) != true)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 関連ファイル／フォルダを展開する。
        /// </summary>
        public void Expand()
        {
            // Recomputes Height from the lower of the two columns and raises Layout, without
            // moving any child.
            int iMinHeight = Math.Max(btnAddIdentityFile.Bottom, rfbRelationFile.Bottom);
            Height = iMinHeight;
            raise_Layout(this, new EventArgs());
        }

        /// <summary>
        /// 身元確認用ファイル表示領域を追加する。
        /// </summary>
        /// <param name="IdentityFile">既存ファイル（null の場合は空領域）</param>
        /// <returns>true：成功 / false：失敗</returns>
        public bool AddIdentityFile(Bratadex.Data.CEmployeeFile IdentityFile)
        {
            // Reads the current last box to place the new one under it. This depends on
            // m_lstIdentityFile never being empty, which the constructor ensures by adding
            // fibIdentityFile.
            FBSPROP0070_FileImageBox fileImgBox = m_lstIdentityFile[m_lstIdentityFile.Count - 1];
            FBSPROP0070_FileImageBox newFileImgBox = new FBSPROP0070_FileImageBox();
            Controls.Add(newFileImgBox);
            m_lstIdentityFile.Add(newFileImgBox);
            // The count now includes the new box and is used below for the button cap.
            int iCount = m_lstIdentityFile.Count;

            newFileImgBox.Mode = FileImageBoxMode.Edit;
            newFileImgBox.Type = FileImageBoxType.IdentityFile;
            // Copies the stored connection settings, which are null if SetConnectSettings has not
            // succeeded yet.
            newFileImgBox.SessionId = m_strSessionId;
            newFileImgBox.TerminalAuthId = m_strTerminalAuthId;
            newFileImgBox.Left = fibIdentityFile.Left;
            newFileImgBox.Top = fileImgBox.Bottom;
            // The same handlers as the designer box, so changes, messages and preview requests
            // from added boxes reach this control's events in the same way.
            newFileImgBox.FileChanged += new EventHandler(this.Controls_OnChanged);
            newFileImgBox.VELRINIXMessage += new VELRINIXMessageHandler(fibIdentityFile_OnVELRINIXMessage);
            newFileImgBox.PreviewFile += new PreviewFileHandler(fibIdentityFile_OnPreviewFile);
            // Initialize runs after the box is in Controls and wired, and before SetSource,
            // matching the reset-then-load order SetEdit uses for the designer boxes.
            newFileImgBox.Initialize();

            if (IdentityFile != null)
            {
                // On failure the method returns false with the new box already added to Controls
                // and to the list.
                if (newFileImgBox.SetSource(IdentityFile) != true)
                {
                    return false;
                }
            }

            // The button follows the newest box. Height is then taken from the button's new
            // Bottom, so the control grows by one box height per call.
            btnAddIdentityFile.Top = newFileImgBox.Bottom;
            // The button stays enabled while fewer than five boxes exist. Starting from one box,
            // the fourth press makes five boxes and sets Enabled to false.
            btnAddIdentityFile.Enabled = (iCount < 5);

            int iMinHeight = Math.Max(btnAddIdentityFile.Bottom, rfbRelationFile.Bottom);
            Height = iMinHeight;
            raise_Layout(this, new EventArgs());
            return true;
        }

        /// <summary>
        /// 必須チェック。
        /// </summary>
        /// <returns>true：成功 / false：失敗</returns>
        public bool ValidRequired()
        {
            // Control number, both name parts, both kana parts and both e-mail boxes are required.
            // Department, address, birthday and the MyNumber box are not checked here.
            // IsNullOrEmpty lets a text made only of spaces pass unless ValidLength has already
            // trimmed it.
            if (string.IsNullOrEmpty(txtControlNumber.Text))
            {
                return false;
            }

            if (string.IsNullOrEmpty(txtLastName.Text))
            {
                return false;
            }

            if (string.IsNullOrEmpty(txtFirstName.Text))
            {
                return false;
            }

            if (string.IsNullOrEmpty(txtLastNameKana.Text))
            {
                return false;
            }

            if (string.IsNullOrEmpty(txtFirstNameKana.Text))
            {
                return false;
            }

            if (string.IsNullOrEmpty(txtEmail.Text))
            {
                return false;
            }

            if (string.IsNullOrEmpty(txtEmail2.Text))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// レイアウトを調整する。
        /// </summary>
        /// <param name="nControlType">コントロールタイプ</param>
        public void LayoutDisp(int nControlType)
        {
            // Type 0 shows the department row and uses the designer positions. Any other value
            // hides that row and moves each row below it up by 28 pixels, for example the
            // full-name label from 132 to 104 and the birthday box from 412 to 384.
            if (nControlType == 0)
            {
                //従業員
                lblDepartment.Visible = true;
                txtDepartment.Visible = true;
                lblDepartmentComment.Visible = true;
                lblFullName.Top = 132;
                picFullName.Top = 130;
                txtLastName.Top = 129;
                txtFirstName.Top = 129;
                lblFullNameComment.Top = 133;
                lblFullNameKana.Top = 160;
                picFullNameKana.Top = 158;
                txtLastNameKana.Top = 157;
                txtFirstNameKana.Top = 157;
                lblFullNameKanaComment.Top = 161;
                lblMyNumber.Top = 191;
                // mnbMyNumber.Top is set with every other row, but the rows below the MyNumber box
                // get fixed values here. Only mnbMyNumber_OnLayout later restacks them from the
                // box's actual height.
                mnbMyNumber.Top = 185;
                lblEmail.Top = 281;
                picEmail.Top = 279;
                txtEmail.Top = 278;
                txtEmail2.Top = 306;
                lblEmailComment.Top = 334;
                lblAddress.Top = 357;
                txtAddress.Top = 354;
                lblAddressComment.Top = 358;
                lblAddressComment2.Top = 382;
                lblBirthday.Top = 416;
                // picLine2, lblRelationFile, rfbRelationFile and Height are not changed here.
                // Their positions come from the designer or from mnbMyNumber_OnLayout.
                dcbBirthday.Top = 412;
            }
            else
            {
                //個人事業主
                lblDepartment.Visible = false;
                txtDepartment.Visible = false;
                lblDepartmentComment.Visible = false;
                lblFullName.Top = 104;
                picFullName.Top = 102;
                txtLastName.Top = 101;
                txtFirstName.Top = 101;
                lblFullNameComment.Top = 105;
                lblFullNameKana.Top = 132;
                picFullNameKana.Top = 130;
                txtLastNameKana.Top = 129;
                txtFirstNameKana.Top = 129;
                lblFullNameKanaComment.Top = 133;
                lblMyNumber.Top = 163;
                mnbMyNumber.Top = 157;
                lblEmail.Top = 253;
                picEmail.Top = 251;
                txtEmail.Top = 250;
                txtEmail2.Top = 278;
                lblEmailComment.Top = 306;
                lblAddress.Top = 329;
                txtAddress.Top = 326;
                lblAddressComment.Top = 330;
                lblAddressComment2.Top = 354;
                lblBirthday.Top = 388;
                dcbBirthday.Top = 384;
            }
        }

        /// <summary>
        /// 文字数チェック。
        /// </summary>
        /// <param name="lstMessageParam">メッセージパラメータ</param>
        /// <returns>処理結果</returns>
        public VELRINIXMessageCode ValidLength(ref List<string> lstMessageParam)
        {
            // Only the ASCII space character is trimmed, so other whitespace stays. The trimmed
            // text is written back into each box, which changes what ValidRequired and ValidFormat
            // see afterwards and can raise EditChanged.
            string controlNumber = txtControlNumber.Text.Trim(new char[] { ' ' });
            txtControlNumber.Text = controlNumber;
            string departmentVal = txtDepartment.Text.Trim(new char[] { ' ' });
            txtDepartment.Text = departmentVal;

            string lastName = txtLastName.Text.Trim(new char[] { ' ' });
            txtLastName.Text = lastName;

            string firstName = txtFirstName.Text.Trim(new char[] { ' ' });
            txtFirstName.Text = firstName;

            string lastNameKana = txtLastNameKana.Text.Trim(new char[] { ' ' });
            txtLastNameKana.Text = lastNameKana;

            string firstNameKana = txtFirstNameKana.Text.Trim(new char[] { ' ' });
            txtFirstNameKana.Text = firstNameKana;

            string address = txtAddress.Text.Trim(new char[] { ' ' });
            txtAddress.Text = address;

            string mailAddress = txtEmail.Text.Trim(new char[] { ' ' });
            txtEmail.Text = mailAddress;

            string mailAddress2 = txtEmail2.Text.Trim(new char[] { ' ' });
            txtEmail2.Text = mailAddress2;

            // Checks run in a fixed order and return at the first failure. Each failure adds the
            // field label and then the limit to lstMessageParam, so the list must not be null. For
            // example, a 51-character control number adds two entries and returns MEPCP102.
            if (txtControlNumber.Text.Length > 50)
            {
                lstMessageParam.Add("社員・管理番号");
                lstMessageParam.Add(Convert.ToString(50));
                return VELRINIXMessageCode.MEPCP102;
            }

            if (txtDepartment.Text.Length > 50)
            {
                lstMessageParam.Add("部署");
                lstMessageParam.Add(Convert.ToString(50));
                return VELRINIXMessageCode.MEPCP102;
            }

            if (txtLastName.Text.Length > 50)
            {
                lstMessageParam.Add("氏名（姓）");
                lstMessageParam.Add(Convert.ToString(50));
                return VELRINIXMessageCode.MEPCP102;
            }

            if (txtFirstName.Text.Length > 50)
            {
                lstMessageParam.Add("氏名（名）");
                lstMessageParam.Add(Convert.ToString(50));
                return VELRINIXMessageCode.MEPCP102;
            }

            if (txtLastNameKana.Text.Length > 50)
            {
                lstMessageParam.Add("氏名カナ（姓）");
                lstMessageParam.Add(Convert.ToString(50));
                return VELRINIXMessageCode.MEPCP102;
            }

            if (txtFirstNameKana.Text.Length > 50)
            {
                lstMessageParam.Add("氏名カナ（名）");
                lstMessageParam.Add(Convert.ToString(50));
                return VELRINIXMessageCode.MEPCP102;
            }

            // The MyNumber length is checked only when the box is dirty and NewMyNumber is not
            // empty, so an unchanged or cleared number passes. Any length other than exactly 12
            // returns MEPCP103.
            if (mnbMyNumber.IsDirty() == true)
            {
                if (!string.IsNullOrEmpty(mnbMyNumber.NewMyNumber))
                {
                    if (mnbMyNumber.NewMyNumber.Length != 12)
                    {
                        lstMessageParam.Add("個人番号");
                        lstMessageParam.Add(Convert.ToString(12));
                        return VELRINIXMessageCode.MEPCP103;
                    }
                }
            }

            if (txtAddress.Text.Length > 200)
            {
                lstMessageParam.Add("住所");
                lstMessageParam.Add(Convert.ToString(200));
                return VELRINIXMessageCode.MEPCP102;
            }

            // Both e-mail boxes use the same label, so the message parameters do not show which of
            // the two exceeded 256 characters.
            if (txtEmail.Text.Length > 256)
            {
                lstMessageParam.Add("メールアドレス");
                lstMessageParam.Add(Convert.ToString(256));
                return VELRINIXMessageCode.MEPCP102;
            }

            if (txtEmail2.Text.Length > 256)
            {
                lstMessageParam.Add("メールアドレス");
                lstMessageParam.Add(Convert.ToString(256));
                return VELRINIXMessageCode.MEPCP102;
            }

            return VELRINIXMessageCode.VELRINIX_NO_ERROR;
        }

        /// <summary>
        /// フォーマットチェック。
        /// </summary>
        /// <param name="lstMessageParam">メッセージパラメータ</param>
        /// <returns>処理結果</returns>
        public VELRINIXMessageCode ValidFormat(ref List<string> lstMessageParam)
        {
            string controlNumber = txtControlNumber.Text;
            // Rejects any text that contains at least one comma or double quote. The method uses
            // the text as it is now and does not trim it, so it sees trimmed values only if
            // ValidLength ran first.
            Regex reg = new System.Text.RegularExpressions.Regex(@"[,\""]+");
            if (reg.IsMatch(controlNumber) == true)
            {
                lstMessageParam.Add("社員・管理番号");
                lstMessageParam.Add("\"(ダブルクォーテーション)と,(カンマ)");
                return VELRINIXMessageCode.MEPCP101;
            }

            string departmentVal = txtDepartment.Text;
            reg = new System.Text.RegularExpressions.Regex(@"[,\""]+");
            if (reg.IsMatch(departmentVal) == true)
            {
                lstMessageParam.Add("部署");
                lstMessageParam.Add("\"(ダブルクォーテーション)と,(カンマ)");
                return VELRINIXMessageCode.MEPCP101;
            }

            string lastName = txtLastName.Text;
            reg = new System.Text.RegularExpressions.Regex(@"[,\""]+");
            if (reg.IsMatch(lastName) == true)
            {
                lstMessageParam.Add("氏名（姓）");
                lstMessageParam.Add("\"(ダブルクォーテーション)と,(カンマ)");
                return VELRINIXMessageCode.MEPCP101;
            }

            string firstName = txtFirstName.Text;
            reg = new System.Text.RegularExpressions.Regex(@"[,\""]+");
            if (reg.IsMatch(firstName) == true)
            {
                lstMessageParam.Add("氏名（名）");
                lstMessageParam.Add("\"(ダブルクォーテーション)と,(カンマ)");
                return VELRINIXMessageCode.MEPCP101;
            }

            string lastNameKana = txtLastNameKana.Text;
            // Anchored with ^ and $ and using +, so an empty kana field fails with MEPCP105, as
            // does any character outside the Katakana block and the two added code-point ranges.
            // For example, a value containing a space or a hiragana character is rejected.
            reg = new System.Text.RegularExpressions.Regex(@"^[\p{IsKatakana}\u31F0-\u31FF\u3099-\u309C]+$");
            if (reg.IsMatch(lastNameKana) == false)
            {
                lstMessageParam.Add("氏名カナ（姓）");
                return VELRINIXMessageCode.MEPCP105;
            }

            string firstNameKana = txtFirstNameKana.Text;
            reg = new System.Text.RegularExpressions.Regex(@"^[\p{IsKatakana}\u31F0-\u31FF\u3099-\u309C]+$");
            if (reg.IsMatch(firstNameKana) == false)
            {
                lstMessageParam.Add("氏名カナ（名）");
                return VELRINIXMessageCode.MEPCP105;
            }

            // Same gate as in ValidLength: only a dirty, non-empty NewMyNumber is checked.
            // Digits-only is tested first (MEPCP104), then Module1.IsValidMyNumber (MEPCP113).
            if (mnbMyNumber.IsDirty() == true)
            {
                if (!string.IsNullOrEmpty(mnbMyNumber.NewMyNumber))
                {
                    string myNumber = mnbMyNumber.NewMyNumber;
                    reg = new System.Text.RegularExpressions.Regex(@"^[0-9]+$");
                    if (reg.IsMatch(myNumber) == false)
                    {
                        lstMessageParam.Add("個人番号");
                        return VELRINIXMessageCode.MEPCP104;
                    }

                    if (Module1.IsValidMyNumber(mnbMyNumber.NewMyNumber) != true)
                    {
                        lstMessageParam.Add("個人番号");
                        return VELRINIXMessageCode.MEPCP113;
                    }
                }
            }

            // The e-mail checks run in order: forbidden characters, then
            // Module1.IsValidMailAddress, then the match with the confirmation box. Only the first
            // box's format is checked, because the match check covers the second.
            string mailAddress = txtEmail.Text;
            reg = new System.Text.RegularExpressions.Regex(@"[,\""]+");
            if (reg.IsMatch(mailAddress) == true)
            {
                lstMessageParam.Add("メールアドレス");
                lstMessageParam.Add("\"(ダブルクォーテーション)と,(カンマ)");
                return VELRINIXMessageCode.MEPCP101;
            }

            if (Module1.IsValidMailAddress(txtEmail.Text, true) != true)
            {
                lstMessageParam.Add("メールアドレス");
                return VELRINIXMessageCode.MEPCP106;
            }

            // String.CompareTo uses the current culture's comparison rather than an ordinal one.
            // Any difference it reports returns MEPCP107.
            if (txtEmail.Text.CompareTo(txtEmail2.Text) != 0)
            {
                lstMessageParam.Add("メールアドレス");
                return VELRINIXMessageCode.MEPCP107;
            }

            string birthday;
            string address = txtAddress.Text;
            reg = new System.Text.RegularExpressions.Regex(@"[,\""]+");
            if (reg.IsMatch(address) == true)
            {
                lstMessageParam.Add("住所");
                lstMessageParam.Add("\"(ダブルクォーテーション)と,(カンマ)");
                return VELRINIXMessageCode.MEPCP101;
            }

            // A partly chosen date, such as a year without a month, returns MEPCP109 before
            // GetDateString is read.
            if (dcbBirthday.SelectionIncomplete() == true)
            {
                lstMessageParam.Add("生年月日");
                return VELRINIXMessageCode.MEPCP109;
            }
            birthday = dcbBirthday.GetDateString();
            // An empty date string skips the remaining checks, so the birthday is optional. A
            // non-empty string must parse with DateTime.TryParse under the current culture and
            // must not be later than now, or MEPCP109 is returned.
            if (!string.IsNullOrEmpty(birthday))
            {
                DateTime dtBirthday;
                if (!DateTime.TryParse(birthday, out dtBirthday))
                {
                    lstMessageParam.Add("生年月日");
                    return VELRINIXMessageCode.MEPCP109;
                }

                // The parsed date has no time part, so today's date is at or before DateTime.Now
                // and passes, while tomorrow's date fails.
                if (DateTime.Now.CompareTo(dtBirthday) < 0)
                {
                    lstMessageParam.Add("生年月日");
                    return VELRINIXMessageCode.MEPCP109;
                }
            }
            return VELRINIXMessageCode.VELRINIX_NO_ERROR;
        }

        /// <summary>
        /// 取得プロパティ - 区分
        /// </summary>
        public string ControlType
        {
            // Returns the label text, not the numeric type that GetEdit derives from it.
            get { return lblControlTypeValue.Text; }
        }
        /// <summary>
        /// 取得プロパティ - 社員・管理番号
        /// </summary>
        public string ControlNumber
        {
            get { return txtControlNumber.Text; }
        }
        /// <summary>
        /// 取得プロパティ - 部署
        /// </summary>
        public string Department
        {
            get { return txtDepartment.Text; }
        }
        /// <summary>
        /// 取得プロパティ - 氏名（姓）
        /// </summary>
        public string LastName
        {
            get { return txtLastName.Text; }
        }
        /// <summary>
        /// 取得プロパティ - 氏名（名）
        /// </summary>
        public string FirstName
        {
            get { return txtFirstName.Text; }
        }
        /// <summary>
        /// 取得プロパティ - 氏名カナ（姓）
        /// </summary>
        public string LastNameKana
        {
            get { return txtLastNameKana.Text; }
        }
        /// <summary>
        /// 取得プロパティ - 氏名カナ（名）
        /// </summary>
        public string FirstNameKana
        {
            get { return txtFirstNameKana.Text; }
        }
        /// <summary>
        /// プロパティ - 個人番号
        /// </summary>
        public string MyNumber
        {
            get { return mnbMyNumber.MyNumber; }
            // Initialize runs after every assignment, so setting this property resets the MyNumber
            // box's display state as well as its value.
            set { mnbMyNumber.MyNumber = value; mnbMyNumber.Initialize(); }
        }
        /// <summary>
        /// プロパティ - 個人番号（新）
        /// </summary>
        public string NewMyNumber
        {
            get { return mnbMyNumber.NewMyNumber; }
            // Unlike the MyNumber setter, this setter does not call Initialize.
            set { mnbMyNumber.NewMyNumber = value; }
        }
        /// <summary>
        /// 取得プロパティ - メールアドレス
        /// </summary>
        public string Email
        {
            get { return txtEmail.Text; }
        }
        /// <summary>
        /// 取得プロパティ - メールアドレス（確認用）
        /// </summary>
        public string EmailConfirmation
        {
            get { return txtEmail2.Text; }
        }
        /// <summary>
        /// 取得プロパティ - 住所
        /// </summary>
        public string Address
        {
            get { return txtAddress.Text; }
        }
        /// <summary>
        /// 取得プロパティ - 生年月日
        /// </summary>
        public string Birthday
        {
            get { return dcbBirthday.GetDateString(); }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container when there is one, then lets the base class
            // dispose the child controls. The constructor's failure path calls base.Dispose(true)
            // directly and does not come through here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every child control and sets its starting position, size, text and images. In
        /// this layout the identity box spans 227 to 365 and the add button starts at 373. The
        /// confirmation e-mail box is created with ShortcutsEnabled set to false. All children are
        /// added to Controls before ResumeLayout.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0070_SelfInfo));
            this.lblTitle = new System.Windows.Forms.Label();
            this.picLine1 = new System.Windows.Forms.PictureBox();
            this.lblControlType = new System.Windows.Forms.Label();
            this.lblControlTypeValue = new System.Windows.Forms.Label();
            this.lblControlNumber = new System.Windows.Forms.Label();
            this.picControlNumber = new System.Windows.Forms.PictureBox();
            this.txtControlNumber = new System.Windows.Forms.TextBox();
            this.lblControlNumberComment = new System.Windows.Forms.Label();
            this.lblDepartment = new System.Windows.Forms.Label();
            this.txtDepartment = new System.Windows.Forms.TextBox();
            this.lblDepartmentComment = new System.Windows.Forms.Label();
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
            this.lblEmail = new System.Windows.Forms.Label();
            this.picEmail = new System.Windows.Forms.PictureBox();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.txtEmail2 = new Bratadex.Ctrl.CBlockPasteTextBox();
            this.lblEmailComment = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.lblAddressComment = new System.Windows.Forms.Label();
            this.lblAddressComment2 = new System.Windows.Forms.Label();
            this.lblBirthday = new System.Windows.Forms.Label();
            this.dcbBirthday = new FBSPROP0070_DateComboBox();
            this.picLine2 = new System.Windows.Forms.PictureBox();
            this.lblRelationFile = new System.Windows.Forms.Label();
            this.rfbRelationFile = new FBSPROP0070_RelationFileBox();
            this.lblMyNumberFile = new System.Windows.Forms.Label();
            this.fibMyNumberFile = new FBSPROP0070_FileImageBox();
            this.lblIdentityFile = new System.Windows.Forms.Label();
            this.fibIdentityFile = new FBSPROP0070_FileImageBox();
            this.btnAddIdentityFile = new FBSPROP0050_ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.picLine1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picControlNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFullName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFullNameKana)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLine2)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(16, 16);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(57, 12);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "本人情報";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picLine1
            // 
            this.picLine1.BackColor = System.Drawing.Color.Transparent;
            this.picLine1.Image = ((System.Drawing.Image)(resources.GetObject("picLine1.Image")));
            this.picLine1.Location = new System.Drawing.Point(10, 36);
            this.picLine1.Name = "picLine1";
            this.picLine1.Size = new System.Drawing.Size(750, 2);
            this.picLine1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picLine1.TabIndex = 257;
            this.picLine1.TabStop = false;
            // 
            // lblControlType
            // 
            this.lblControlType.AutoSize = true;
            this.lblControlType.BackColor = System.Drawing.Color.Transparent;
            this.lblControlType.Location = new System.Drawing.Point(257, 52);
            this.lblControlType.Name = "lblControlType";
            this.lblControlType.Size = new System.Drawing.Size(29, 12);
            this.lblControlType.TabIndex = 1;
            this.lblControlType.Text = "区分";
            this.lblControlType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblControlTypeValue
            // 
            this.lblControlTypeValue.AutoSize = true;
            this.lblControlTypeValue.BackColor = System.Drawing.Color.Transparent;
            this.lblControlTypeValue.Location = new System.Drawing.Point(380, 52);
            this.lblControlTypeValue.Name = "lblControlTypeValue";
            this.lblControlTypeValue.Size = new System.Drawing.Size(29, 12);
            this.lblControlTypeValue.TabIndex = 2;
            this.lblControlTypeValue.Text = "区分";
            this.lblControlTypeValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblControlNumber
            // 
            this.lblControlNumber.AutoSize = true;
            this.lblControlNumber.BackColor = System.Drawing.Color.Transparent;
            this.lblControlNumber.Location = new System.Drawing.Point(257, 76);
            this.lblControlNumber.Name = "lblControlNumber";
            this.lblControlNumber.Size = new System.Drawing.Size(83, 12);
            this.lblControlNumber.TabIndex = 3;
            this.lblControlNumber.Text = "社員・管理番号";
            this.lblControlNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picControlNumber
            // 
            this.picControlNumber.BackColor = System.Drawing.Color.White;
            this.picControlNumber.Image = ((System.Drawing.Image)(resources.GetObject("picControlNumber.Image")));
            this.picControlNumber.Location = new System.Drawing.Point(343, 74);
            this.picControlNumber.Name = "picControlNumber";
            this.picControlNumber.Size = new System.Drawing.Size(31, 16);
            this.picControlNumber.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picControlNumber.TabIndex = 260;
            this.picControlNumber.TabStop = false;
            // 
            // txtControlNumber
            // 
            this.txtControlNumber.Location = new System.Drawing.Point(380, 73);
            this.txtControlNumber.Name = "txtControlNumber";
            this.txtControlNumber.Size = new System.Drawing.Size(300, 19);
            this.txtControlNumber.TabIndex = 4;
            // 
            // lblControlNumberComment
            // 
            this.lblControlNumberComment.AutoSize = true;
            this.lblControlNumberComment.BackColor = System.Drawing.Color.Transparent;
            this.lblControlNumberComment.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblControlNumberComment.ForeColor = System.Drawing.Color.FromArgb(221, 40, 127);
            this.lblControlNumberComment.Location = new System.Drawing.Point(681, 77);
            this.lblControlNumberComment.Name = "lblControlNumberComment";
            this.lblControlNumberComment.Size = new System.Drawing.Size(61, 11);
            this.lblControlNumberComment.TabIndex = 5;
            this.lblControlNumberComment.Text = "50文字以内";
            this.lblControlNumberComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDepartment
            // 
            this.lblDepartment.AutoSize = true;
            this.lblDepartment.BackColor = System.Drawing.Color.Transparent;
            this.lblDepartment.Location = new System.Drawing.Point(257, 104);
            this.lblDepartment.Name = "lblDepartment";
            this.lblDepartment.Size = new System.Drawing.Size(29, 12);
            this.lblDepartment.TabIndex = 6;
            this.lblDepartment.Text = "部署";
            this.lblDepartment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDepartment
            // 
            this.txtDepartment.Location = new System.Drawing.Point(380, 101);
            this.txtDepartment.Name = "txtDepartment";
            this.txtDepartment.Size = new System.Drawing.Size(300, 19);
            this.txtDepartment.TabIndex = 7;
            // 
            // lblDepartmentComment
            // 
            this.lblDepartmentComment.AutoSize = true;
            this.lblDepartmentComment.BackColor = System.Drawing.Color.Transparent;
            this.lblDepartmentComment.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDepartmentComment.ForeColor = System.Drawing.Color.FromArgb(221, 40, 127);
            this.lblDepartmentComment.Location = new System.Drawing.Point(681, 105);
            this.lblDepartmentComment.Name = "lblDepartmentComment";
            this.lblDepartmentComment.Size = new System.Drawing.Size(61, 11);
            this.lblDepartmentComment.TabIndex = 8;
            this.lblDepartmentComment.Text = "50文字以内";
            this.lblDepartmentComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFullName
            // 
            this.lblFullName.AutoSize = true;
            this.lblFullName.BackColor = System.Drawing.Color.Transparent;
            this.lblFullName.Location = new System.Drawing.Point(257, 132);
            this.lblFullName.Name = "lblFullName";
            this.lblFullName.Size = new System.Drawing.Size(29, 12);
            this.lblFullName.TabIndex = 9;
            this.lblFullName.Text = "氏名";
            this.lblFullName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picFullName
            // 
            this.picFullName.BackColor = System.Drawing.Color.White;
            this.picFullName.Image = ((System.Drawing.Image)(resources.GetObject("picFullName.Image")));
            this.picFullName.Location = new System.Drawing.Point(296, 130);
            this.picFullName.Name = "picFullName";
            this.picFullName.Size = new System.Drawing.Size(31, 16);
            this.picFullName.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picFullName.TabIndex = 270;
            this.picFullName.TabStop = false;
            // 
            // txtLastName
            // 
            this.txtLastName.Location = new System.Drawing.Point(380, 129);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(140, 19);
            this.txtLastName.TabIndex = 10;
            this.txtLastName.WatermarkText = "姓";
            // 
            // txtFirstName
            // 
            this.txtFirstName.Location = new System.Drawing.Point(538, 129);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new System.Drawing.Size(140, 19);
            this.txtFirstName.TabIndex = 11;
            this.txtFirstName.WatermarkText = "名";
            // 
            // lblFullNameComment
            // 
            this.lblFullNameComment.AutoSize = true;
            this.lblFullNameComment.BackColor = System.Drawing.Color.Transparent;
            this.lblFullNameComment.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFullNameComment.ForeColor = System.Drawing.Color.FromArgb(221, 40, 127);
            this.lblFullNameComment.Location = new System.Drawing.Point(681, 133);
            this.lblFullNameComment.Name = "lblFullNameComment";
            this.lblFullNameComment.Size = new System.Drawing.Size(61, 11);
            this.lblFullNameComment.TabIndex = 12;
            this.lblFullNameComment.Text = "50文字以内";
            this.lblFullNameComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFullNameKana
            // 
            this.lblFullNameKana.AutoSize = true;
            this.lblFullNameKana.BackColor = System.Drawing.Color.Transparent;
            this.lblFullNameKana.Location = new System.Drawing.Point(257, 160);
            this.lblFullNameKana.Name = "lblFullNameKana";
            this.lblFullNameKana.Size = new System.Drawing.Size(48, 12);
            this.lblFullNameKana.TabIndex = 13;
            this.lblFullNameKana.Text = "氏名カナ";
            this.lblFullNameKana.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picFullNameKana
            // 
            this.picFullNameKana.BackColor = System.Drawing.Color.White;
            this.picFullNameKana.Image = ((System.Drawing.Image)(resources.GetObject("picFullNameKana.Image")));
            this.picFullNameKana.Location = new System.Drawing.Point(312, 158);
            this.picFullNameKana.Name = "picFullNameKana";
            this.picFullNameKana.Size = new System.Drawing.Size(31, 16);
            this.picFullNameKana.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picFullNameKana.TabIndex = 275;
            this.picFullNameKana.TabStop = false;
            // 
            // txtLastNameKana
            // 
            this.txtLastNameKana.Location = new System.Drawing.Point(380, 157);
            this.txtLastNameKana.Name = "txtLastNameKana";
            this.txtLastNameKana.Size = new System.Drawing.Size(140, 19);
            this.txtLastNameKana.TabIndex = 14;
            this.txtLastNameKana.WatermarkText = "セイ";
            // 
            // txtFirstNameKana
            // 
            this.txtFirstNameKana.Location = new System.Drawing.Point(538, 157);
            this.txtFirstNameKana.Name = "txtFirstNameKana";
            this.txtFirstNameKana.Size = new System.Drawing.Size(140, 19);
            this.txtFirstNameKana.TabIndex = 15;
            this.txtFirstNameKana.WatermarkText = "メイ";
            // 
            // lblFullNameKanaComment
            // 
            this.lblFullNameKanaComment.AutoSize = true;
            this.lblFullNameKanaComment.BackColor = System.Drawing.Color.Transparent;
            this.lblFullNameKanaComment.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFullNameKanaComment.ForeColor = System.Drawing.Color.FromArgb(221, 40, 127);
            this.lblFullNameKanaComment.Location = new System.Drawing.Point(681, 161);
            this.lblFullNameKanaComment.Name = "lblFullNameKanaComment";
            this.lblFullNameKanaComment.Size = new System.Drawing.Size(61, 11);
            this.lblFullNameKanaComment.TabIndex = 16;
            this.lblFullNameKanaComment.Text = "50文字以内";
            this.lblFullNameKanaComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMyNumber
            // 
            this.lblMyNumber.AutoSize = true;
            this.lblMyNumber.BackColor = System.Drawing.Color.Transparent;
            this.lblMyNumber.Location = new System.Drawing.Point(257, 191);
            this.lblMyNumber.Name = "lblMyNumber";
            this.lblMyNumber.Size = new System.Drawing.Size(53, 12);
            this.lblMyNumber.TabIndex = 17;
            this.lblMyNumber.Text = "個人番号";
            this.lblMyNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mnbMyNumber
            // 
            this.mnbMyNumber.Id = null;
            this.mnbMyNumber.IdType = 0;
            this.mnbMyNumber.Location = new System.Drawing.Point(376, 185);
            this.mnbMyNumber.MyNumber = null;
            this.mnbMyNumber.Name = "mnbMyNumber";
            this.mnbMyNumber.NewMyNumber = "";
            this.mnbMyNumber.SessionId = null;
            this.mnbMyNumber.Size = new System.Drawing.Size(367, 84);
            this.mnbMyNumber.TabIndex = 18;
            this.mnbMyNumber.TerminalAuthId = null;
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.BackColor = System.Drawing.Color.Transparent;
            this.lblEmail.Location = new System.Drawing.Point(257, 281);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(69, 12);
            this.lblEmail.TabIndex = 19;
            this.lblEmail.Text = "メールアドレス";
            this.lblEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picEmail
            // 
            this.picEmail.BackColor = System.Drawing.Color.White;
            this.picEmail.Image = ((System.Drawing.Image)(resources.GetObject("picEmail.Image")));
            this.picEmail.Location = new System.Drawing.Point(330, 279);
            this.picEmail.Name = "picEmail";
            this.picEmail.Size = new System.Drawing.Size(31, 16);
            this.picEmail.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picEmail.TabIndex = 278;
            this.picEmail.TabStop = false;
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(380, 278);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(300, 19);
            this.txtEmail.TabIndex = 20;
            // 
            // txtEmail2
            // 
            this.txtEmail2.Location = new System.Drawing.Point(380, 306);
            this.txtEmail2.Name = "txtEmail2";
            this.txtEmail2.ShortcutsEnabled = false;
            this.txtEmail2.Size = new System.Drawing.Size(300, 19);
            this.txtEmail2.TabIndex = 21;
            // 
            // lblEmailComment
            // 
            this.lblEmailComment.AutoSize = true;
            this.lblEmailComment.BackColor = System.Drawing.Color.Transparent;
            this.lblEmailComment.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblEmailComment.ForeColor = System.Drawing.Color.FromArgb(221, 40, 127);
            this.lblEmailComment.Location = new System.Drawing.Point(380, 334);
            this.lblEmailComment.Name = "lblEmailComment";
            this.lblEmailComment.Size = new System.Drawing.Size(173, 12);
            this.lblEmailComment.TabIndex = 22;
            this.lblEmailComment.Text = "確認のため、再度入力してください。";
            this.lblEmailComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.BackColor = System.Drawing.Color.Transparent;
            this.lblAddress.Location = new System.Drawing.Point(257, 357);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(29, 12);
            this.lblAddress.TabIndex = 23;
            this.lblAddress.Text = "住所";
            this.lblAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(380, 354);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(300, 19);
            this.txtAddress.TabIndex = 24;
            // 
            // lblAddressComment
            // 
            this.lblAddressComment.AutoSize = true;
            this.lblAddressComment.BackColor = System.Drawing.Color.Transparent;
            this.lblAddressComment.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAddressComment.ForeColor = System.Drawing.Color.FromArgb(221, 40, 127);
            this.lblAddressComment.Location = new System.Drawing.Point(681, 358);
            this.lblAddressComment.Name = "lblAddressComment";
            this.lblAddressComment.Size = new System.Drawing.Size(67, 11);
            this.lblAddressComment.TabIndex = 25;
            this.lblAddressComment.Text = "200文字以内";
            this.lblAddressComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAddressComment2
            // 
            this.lblAddressComment2.AutoSize = true;
            this.lblAddressComment2.BackColor = System.Drawing.Color.Transparent;
            this.lblAddressComment2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAddressComment2.ForeColor = System.Drawing.Color.Red;
            this.lblAddressComment2.Location = new System.Drawing.Point(380, 382);
            this.lblAddressComment2.Name = "lblAddressComment2";
            this.lblAddressComment2.Size = new System.Drawing.Size(239, 12);
            this.lblAddressComment2.TabIndex = 26;
            this.lblAddressComment2.Text = "※住民票に登録している住所を入力してください。";
            this.lblAddressComment2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBirthday
            // 
            this.lblBirthday.AutoSize = true;
            this.lblBirthday.BackColor = System.Drawing.Color.Transparent;
            this.lblBirthday.Location = new System.Drawing.Point(257, 416);
            this.lblBirthday.Name = "lblBirthday";
            this.lblBirthday.Size = new System.Drawing.Size(53, 12);
            this.lblBirthday.TabIndex = 27;
            this.lblBirthday.Text = "生年月日";
            this.lblBirthday.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dcbBirthday
            // 
            this.dcbBirthday.BackColor = System.Drawing.Color.Transparent;
            this.dcbBirthday.Location = new System.Drawing.Point(387, 412);
            this.dcbBirthday.Name = "dcbBirthday";
            this.dcbBirthday.Size = new System.Drawing.Size(238, 21);
            this.dcbBirthday.TabIndex = 28;
            // 
            // picLine2
            // 
            this.picLine2.BackColor = System.Drawing.Color.Transparent;
            this.picLine2.Image = ((System.Drawing.Image)(resources.GetObject("picLine2.Image")));
            this.picLine2.Location = new System.Drawing.Point(255, 442);
            this.picLine2.Name = "picLine2";
            this.picLine2.Size = new System.Drawing.Size(505, 2);
            this.picLine2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picLine2.TabIndex = 289;
            this.picLine2.TabStop = false;
            // 
            // lblRelationFile
            // 
            this.lblRelationFile.AutoSize = true;
            this.lblRelationFile.BackColor = System.Drawing.Color.Transparent;
            this.lblRelationFile.Location = new System.Drawing.Point(257, 454);
            this.lblRelationFile.Name = "lblRelationFile";
            this.lblRelationFile.Size = new System.Drawing.Size(110, 12);
            this.lblRelationFile.TabIndex = 29;
            this.lblRelationFile.Text = "関連ファイル／フォルダ";
            this.lblRelationFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rfbRelationFile
            // 
            this.rfbRelationFile.Location = new System.Drawing.Point(321, 453);
            this.rfbRelationFile.Name = "rfbRelationFile";
            this.rfbRelationFile.SessionId = null;
            this.rfbRelationFile.Size = new System.Drawing.Size(439, 54);
            this.rfbRelationFile.TabIndex = 30;
            this.rfbRelationFile.TerminalAuthId = null;
            // 
            // lblMyNumberFile
            // 
            this.lblMyNumberFile.AutoSize = true;
            this.lblMyNumberFile.BackColor = System.Drawing.Color.Transparent;
            this.lblMyNumberFile.Location = new System.Drawing.Point(28, 59);
            this.lblMyNumberFile.Name = "lblMyNumberFile";
            this.lblMyNumberFile.Size = new System.Drawing.Size(123, 12);
            this.lblMyNumberFile.TabIndex = 31;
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
            this.fibMyNumberFile.Location = new System.Drawing.Point(5, 69);
            this.fibMyNumberFile.Mode = FileImageBoxMode.Edit;
            this.fibMyNumberFile.Name = "fibMyNumberFile";
            this.fibMyNumberFile.PreviewSupport = false;
            this.fibMyNumberFile.SessionId = null;
            this.fibMyNumberFile.Size = new System.Drawing.Size(225, 138);
            this.fibMyNumberFile.SourceLocation = SourceLocation.Default;
            this.fibMyNumberFile.TabIndex = 32;
            this.fibMyNumberFile.TerminalAuthId = null;
            this.fibMyNumberFile.Type = FileImageBoxType.MyNumberFile;
            this.fibMyNumberFile.XVisible = false;
            // 
            // lblIdentityFile
            // 
            this.lblIdentityFile.AutoSize = true;
            this.lblIdentityFile.BackColor = System.Drawing.Color.Transparent;
            this.lblIdentityFile.Location = new System.Drawing.Point(28, 217);
            this.lblIdentityFile.Name = "lblIdentityFile";
            this.lblIdentityFile.Size = new System.Drawing.Size(99, 12);
            this.lblIdentityFile.TabIndex = 33;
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
            this.fibIdentityFile.Location = new System.Drawing.Point(5, 227);
            this.fibIdentityFile.Mode = FileImageBoxMode.Edit;
            this.fibIdentityFile.Name = "fibIdentityFile";
            this.fibIdentityFile.PreviewSupport = false;
            this.fibIdentityFile.SessionId = null;
            this.fibIdentityFile.Size = new System.Drawing.Size(225, 138);
            this.fibIdentityFile.SourceLocation = SourceLocation.Default;
            this.fibIdentityFile.TabIndex = 34;
            this.fibIdentityFile.TerminalAuthId = null;
            this.fibIdentityFile.Type = FileImageBoxType.IdentityFile;
            this.fibIdentityFile.XVisible = false;
            // 
            // btnAddIdentityFile
            // 
            this.btnAddIdentityFile.BackColor = System.Drawing.Color.Transparent;
            this.btnAddIdentityFile.Image = ((System.Drawing.Image)(resources.GetObject("btnAddIdentityFile.Image")));
            this.btnAddIdentityFile.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnAddIdentityFile.ImageHover")));
            this.btnAddIdentityFile.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnAddIdentityFile.ImageNormal")));
            this.btnAddIdentityFile.Location = new System.Drawing.Point(83, 373);
            this.btnAddIdentityFile.Margin = new System.Windows.Forms.Padding(0);
            this.btnAddIdentityFile.Name = "btnAddIdentityFile";
            this.btnAddIdentityFile.Size = new System.Drawing.Size(138, 24);
            this.btnAddIdentityFile.TabIndex = 35;
            // 
            // FBSPROP0070_SelfInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.dcbBirthday);
            this.Controls.Add(this.mnbMyNumber);
            this.Controls.Add(this.lblControlTypeValue);
            this.Controls.Add(this.btnAddIdentityFile);
            this.Controls.Add(this.lblRelationFile);
            this.Controls.Add(this.picLine2);
            this.Controls.Add(this.lblIdentityFile);
            this.Controls.Add(this.lblMyNumberFile);
            this.Controls.Add(this.lblAddressComment);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.lblBirthday);
            this.Controls.Add(this.lblAddressComment2);
            this.Controls.Add(this.lblEmailComment);
            this.Controls.Add(this.txtEmail2);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.picEmail);
            this.Controls.Add(this.lblEmail);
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
            this.Controls.Add(this.lblDepartmentComment);
            this.Controls.Add(this.txtDepartment);
            this.Controls.Add(this.lblDepartment);
            this.Controls.Add(this.lblControlNumberComment);
            this.Controls.Add(this.txtControlNumber);
            this.Controls.Add(this.picControlNumber);
            this.Controls.Add(this.lblControlNumber);
            this.Controls.Add(this.lblControlType);
            this.Controls.Add(this.picLine1);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.rfbRelationFile);
            this.Controls.Add(this.fibMyNumberFile);
            this.Controls.Add(this.fibIdentityFile);
            this.Name = "FBSPROP0070_SelfInfo";
            this.Size = new System.Drawing.Size(770, 519);
            ((System.ComponentModel.ISupportInitialize)(this.picLine1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picControlNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFullName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFullNameKana)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLine2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
