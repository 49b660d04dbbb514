/*
 * Shows an employee's edited MyNumber record read-only, sends it as one edit request, and then
 * moves back through the screens. Show1 stores the session, the record and the screen to return
 * to, and fills EmployeeInfo. Execute copies the record and each family member into the request
 * object, which is created once in the constructor. File entries become either uploaded bytes or
 * server file ids. When the result arrives, the handler skips past an FBSPROP0070 edit screen,
 * refreshes the detail or list screen found behind it, and closes this form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Bratadex.Data;
using Bratadex.Http.VELRINIX;
using Bratadex.Http.Thread;

namespace VELRINIX
{
    /// <summary>
    /// Confirms the edit of an employee's MyNumber record (FBSPROP0070) and sends it.
    /// </summary>
    public partial class FBSPROP0071 : VELRINIXExForm
    {
        private PictureBox picWhiteBack;
        private Label lblTitle;
        private Label lblMessage;
        private FBSPROP0050_ImageButton btnBack;
        private FBSPROP0050_ImageButton btnExecute;
        private FBSPROP0071_EmployeeInfo EmployeeInfo;
        /// <summary>
        /// Set only when Show1 gets a non-null screen, so an earlier value survives a later null.
        /// </summary>
        private VELRINIXExForm m_frmBackTo;
        private string m_strSessionId;
        private string m_strTerminalAuthId;
        /// <summary>
        /// Read when Execute is pressed, so the request carries the record as it is at that moment.
        /// </summary>
        private CEmployee m_Employee;
        /// <summary>
        /// A single instance that every Execute reuses, overwriting each field; its result event is
        /// wired once in the constructor.
        /// </summary>
        private CInterfaceMyNumberEditEmployee m_MyNumberEditEmployee;

        /// <summary>
        /// Shows the edited record read-only. The session id and the record are required.
        /// </summary>
        public bool Show1(string strSessionId, string strTerminalAuthId, CEmployee Employee, VELRINIXExForm frmBackTo)
        {
            if (string.IsNullOrEmpty(strSessionId)) return false;
            if (Employee == null) return false;
            if (frmBackTo != null) m_frmBackTo = frmBackTo;
            m_strSessionId = strSessionId;
            m_strTerminalAuthId = strTerminalAuthId;
            m_Employee = Employee;
            // Short-circuit order: SetEdit is not reached when SetConnectSettings fails. The
            // fields above are already stored when this returns false.
            if (!EmployeeInfo.SetConnectSettings(strSessionId, strTerminalAuthId) || !EmployeeInfo.SetEdit(Employee))
            {
                Module1.ShowMessage(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
                return false;
            }
            // Takes the caller's position so that this screen appears in its place.
            if (frmBackTo != null && !frmBackTo.IsDisposed)
            {
                Location = frmBackTo.Location;
                setLocation(Location);
            }
            Show();
            Activate();
            return true;
        }

        private void btnExecute_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
        {
            m_MyNumberEditEmployee.SessionId = m_strSessionId;
            m_MyNumberEditEmployee.TerminalAuthId = m_strTerminalAuthId;
            m_MyNumberEditEmployee.EmployeeId = m_Employee.EmployeeId;
            m_MyNumberEditEmployee.ControlNumber = m_Employee.ControlNumber;
            m_MyNumberEditEmployee.Department = m_Employee.Department;
            m_MyNumberEditEmployee.LastName = m_Employee.LastName;
            m_MyNumberEditEmployee.FirstName = m_Employee.FirstName;
            m_MyNumberEditEmployee.LastNameKana = m_Employee.LastNameKana;
            m_MyNumberEditEmployee.FirstNameKana = m_Employee.FirstNameKana;
            // The number goes only when it was changed; the server keeps it otherwise.
            m_MyNumberEditEmployee.MyNumber = m_Employee.MyNumberDirty ? m_Employee.NewMyNumber : null;
            m_MyNumberEditEmployee.Email = m_Employee.Email;
            m_MyNumberEditEmployee.Address = m_Employee.Address;
            m_MyNumberEditEmployee.Birthday = m_Employee.Birthday;
            m_MyNumberEditEmployee.MyNumberFile = ToInterfaceFile(m_Employee.MyNumberFile);
            m_MyNumberEditEmployee.IdentityFileList = ToInterfaceFiles(m_Employee.IdentityFileList);
            m_MyNumberEditEmployee.RelationFileList = ToInterfaceRelationFiles(m_Employee.RelationFileList);
            // Rebuilt on each Execute. With no families, an empty list is sent, not null.
            List<CInterfaceDataMyNumberEmployeeFamily> lstFamily = new List<CInterfaceDataMyNumberEmployeeFamily>();
            if (m_Employee.Families != null)
            {
                foreach (CEmployeeFamily family in m_Employee.Families)
                {
                    CInterfaceDataMyNumberEmployeeFamily MyNumberFamily = new CInterfaceDataMyNumberEmployeeFamily();
                    MyNumberFamily.FamilyId = family.FamilyId;
                    MyNumberFamily.LastName = family.LastName;
                    MyNumberFamily.FirstName = family.FirstName;
                    MyNumberFamily.LastNameKana = family.LastNameKana;
                    MyNumberFamily.FirstNameKana = family.FirstNameKana;
                    // Same rule as the employee's number: null unless this member's MyNumberDirty
                    // is set.
                    MyNumberFamily.MyNumber = family.MyNumberDirty ? family.NewMyNumber : null;
                    MyNumberFamily.Birthday = family.Birthday;
                    MyNumberFamily.MyNumberFile = ToInterfaceFile(family.MyNumberFile);
                    MyNumberFamily.IdentityFileList = ToInterfaceFiles(family.IdentityFileList);
                    MyNumberFamily.RelationFileList = ToInterfaceRelationFiles(family.RelationFileList);
                    lstFamily.Add(MyNumberFamily);
                }
            }
            m_MyNumberEditEmployee.FamilyList = lstFamily;
            // If the request cannot be started, the button stays enabled so the user can try
            // again. Otherwise the button stays disabled until the result handler runs.
            if (!m_MyNumberEditEmployee.AsyncRequest())
            {
                Module1.ShowMessage(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
                return;
            }
            btnExecute.Enabled = false;
            dispProcessingScreen("処理中", true);
        }

        /// <summary>A file from the PC goes as its bytes, one of the storage by its id; none is null.</summary>
        private static CInterfaceDataMyNumberEmployeeFile ToInterfaceFile(CEmployeeFile file)
        {
            if (file == null) return null;
            CInterfaceDataMyNumberEmployeeFile data = new CInterfaceDataMyNumberEmployeeFile();
            // Example: a Local file at C:\scan\card.png that holds bytes sends FileName "card.png"
            // with the data and no FileId. A Local file without bytes but with an id falls through
            // to the id branch.
            if (file.SourceLocation == SourceLocation.Local && file.LocalFileData != null)
            {
                data.FileName = Path.GetFileName(file.FilePath);
                data.FileData = file.LocalFileData;
            }
            else if (!string.IsNullOrEmpty(file.FileId))
            {
                data.FileId = file.FileId;
            }
            else
            {
                return null;
            }
            return data;
        }

        /// <summary>
        /// A null list gives an empty one. Entries that convert to null are dropped, so three
        /// files, one with neither bytes nor id, send two.
        /// </summary>
        private static List<CInterfaceDataMyNumberEmployeeFile> ToInterfaceFiles(List<CEmployeeFile> lstFile)
        {
            List<CInterfaceDataMyNumberEmployeeFile> lstData = new List<CInterfaceDataMyNumberEmployeeFile>();
            if (lstFile != null)
            {
                foreach (CEmployeeFile file in lstFile)
                {
                    CInterfaceDataMyNumberEmployeeFile data = ToInterfaceFile(file);
                    if (data != null) lstData.Add(data);
                }
            }
            return lstData;
        }

        /// <summary>
        /// Relation files go by id only, never as bytes. Null entries and entries without an id are
        /// skipped.
        /// </summary>
        private static List<CInterfaceDataMyNumberEmployeeFile> ToInterfaceRelationFiles(List<CEmployeeRelationFile> lstFile)
        {
            List<CInterfaceDataMyNumberEmployeeFile> lstData = new List<CInterfaceDataMyNumberEmployeeFile>();
            if (lstFile != null)
            {
                foreach (CEmployeeRelationFile file in lstFile)
                {
                    if (file == null || string.IsNullOrEmpty(file.FileId)) continue;
                    CInterfaceDataMyNumberEmployeeFile data = new CInterfaceDataMyNumberEmployeeFile();
                    data.FileId = file.FileId;
                    lstData.Add(data);
                }
            }
            return lstData;
        }

        /// <summary>
        /// The record is saved: the edit screen closes and the screen it came from (the detail or
        /// the list) shows the record as it now is.
        /// </summary>
        private void MyNumberEditEmployee_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            // Re-enabled before the success check, so that a failed save leaves Execute usable
            // again.
            hideProcessingScreen();
            btnExecute.Enabled = true;
            if (!CMyNumberResultCheck.IsSuccess(e.RequestResult, "FBSPROP0071.cpp", "VELRINIX::FBSPROP0071::MyNumberEditEmployee_OnAsyncRequestResultRetrieved", 200, false))
            {
                return;
            }
            // When the caller is the FBSPROP0070 edit screen, that screen is closed and its own
            // BackTo becomes the target.
            VELRINIXExForm backTo = m_frmBackTo;
            FBSPROP0070 frm0070 = backTo as FBSPROP0070;
            if (frm0070 != null)
            {
                backTo = frm0070.BackTo;
                frm0070.Close();
            }
            // With no live target, this form only closes and no other screen is shown.
            if (backTo != null && !backTo.IsDisposed)
            {
                backTo.setLocation(Location);
                backTo.Location = Location;
                backTo.Show();
                backTo.Activate();
                // The detail screen reads the employee again; the list screen searches again.
                if (backTo is FBSPROP0060)
                {
                    ((FBSPROP0060)backTo).GetEmployee();
                }
                else if (backTo is FBSPROP0050)
                {
                    ((FBSPROP0050)backTo).Search(false);
                }
            }
            Close();
        }

        /// <summary>
        /// Acts only while the back screen still exists; otherwise the click does nothing and this
        /// form stays open.
        /// </summary>
        private void btnBack_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
        {
            VELRINIXExForm frmBackTo = m_frmBackTo;
            if (frmBackTo != null && !frmBackTo.IsDisposed)
            {
                frmBackTo.setLocation(Location);
                frmBackTo.Location = Location;
                frmBackTo.Show();
                frmBackTo.Activate();
                Close();
            }
        }

        /// <summary>
        /// Each click opens a new FBSPROP0300 for the clicked file id and path.
        /// </summary>
        private void EmployeeInfo_OnVELRINIXFileLinkClicked(object sender, Bratadex.EventArgs.CFBSFileLinkClickedEventArgs e)
        {
            new FBSPROP0300().Show1(m_strSessionId, m_strTerminalAuthId, e.FileId, e.FilePath);
        }

        /// <summary>
        /// If any step throws, the finally block disposes the form and the exception still
        /// propagates to the caller.
        /// </summary>
        public FBSPROP0071()
        {
            bool bInit = false;
            try
            {
                InitializeComponent();
                // Called after InitializeComponent, which has set EmployeeInfo.Mode to
                // Confirmation.
                EmployeeInfo.UpdateFileImageBoxMode();
                m_MyNumberEditEmployee = new CInterfaceMyNumberEditEmployee();
                btnBack.Command += new Bratadex.Delegate.ButtonCommandHandler(btnBack_OnCommand);
                btnExecute.Command += new Bratadex.Delegate.ButtonCommandHandler(btnExecute_OnCommand);
                EmployeeInfo.VELRINIXFileLinkClicked += new Bratadex.Delegate.VELRINIXFileLinkClickedHandler(EmployeeInfo_OnVELRINIXFileLinkClicked);
                m_MyNumberEditEmployee.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(MyNumberEditEmployee_OnAsyncRequestResultRetrieved);
                bInit = true;
            }
            finally
            {
                if (!bInit) base.Dispose(true);
            }
        }

        /// <summary>
        /// Later-added controls sit lower in z-order, so EmployeeInfo is drawn over the white panel
        /// it overlaps. AutoScroll lets a long record scroll within its 433-pixel height above the
        /// buttons at y 540.
        /// </summary>
        private void InitializeComponent()
        {
            this.picWhiteBack = new PictureBox();
            this.lblTitle = new Label();
            this.lblMessage = new Label();
            this.btnBack = new FBSPROP0050_ImageButton();
            this.btnExecute = new FBSPROP0050_ImageButton();
            this.EmployeeInfo = new FBSPROP0071_EmployeeInfo();
            this.SuspendLayout();
            // Placeholder art of the buttons (the same manifest pictures the other MyNumber screens load).
            this.btnBack.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBack.png"));
            this.btnBack.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBackOver.png"));
            this.btnBack.Image = this.btnBack.ImageNormal;
            this.btnExecute.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnExecute.png"));
            this.btnExecute.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnExecuteOver.png"));
            this.btnExecute.Image = this.btnExecute.ImageNormal;
            this.picWhiteBack.BackColor = Color.White;
            this.picWhiteBack.Controls.Add(this.lblTitle);
            this.picWhiteBack.Controls.Add(this.lblMessage);
            this.picWhiteBack.Location = new Point(64, 30);
            this.picWhiteBack.Size = new Size(816, 500);
            this.lblTitle.Font = new Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new Point(10, 14);
            this.lblTitle.Size = new Size(300, 12);
            this.lblTitle.Text = "マイナンバー情報　修正　確認";
            this.lblMessage.Location = new Point(21, 37);
            this.lblMessage.Size = new Size(400, 12);
            this.lblMessage.Text = "以下の内容でマイナンバー情報を修正します。";
            this.EmployeeInfo.AutoScroll = true;
            this.EmployeeInfo.Mode = FileImageBoxMode.Confirmation;
            this.EmployeeInfo.Location = new Point(64, 92);
            this.EmployeeInfo.Size = new Size(816, 433);
            this.btnBack.Location = new Point(60, 540);
            this.btnBack.Size = new Size(138, 43);
            this.btnExecute.Location = new Point(746, 540);
            this.btnExecute.Size = new Size(138, 43);
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(944, 602);
            this.Controls.Add(this.EmployeeInfo);
            this.Controls.Add(this.btnExecute);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.picWhiteBack);
            this.Name = "FBSPROP0071";
            this.Text = "自動バックアップ　専用ツール";
            this.ResumeLayout(false);
        }
    }
}
