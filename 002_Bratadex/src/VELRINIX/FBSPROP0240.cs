/*
 * Exports My Number data for a list of employees and family members, either as a CSV file in one
 * of several formats or as a password-protected .tze file made by a two-step request. ShowDialog1
 * stores the session values and the employee list, then shows the form modally. Form_Load starts a
 * list request. After that, the format combo box and the child controls switch between four
 * layouts, and each layout decides whether Execute is enabled. Execute chooses a handler from the
 * combo index and m_strRequestId. The two handlers that write a file start an asynchronous
 * request, set m_bDownloading and close the form, and ShowDialog1 then opens the downloading form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Reflection.Emit;
using System.Runtime.ExceptionServices;

using Bratadex;
using Bratadex.Data;
using Bratadex.Delegate;
using Bratadex.Http.VELRINIX;
using Bratadex.Http.ResponseData;
using Bratadex.EventArgs;

namespace VELRINIX
{
    public partial class FBSPROP0240 : VELRINIXExForm
    {
        private System.Windows.Forms.PictureBox picWhiteBack1;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.ComboBox cmbFormat;
        private System.Windows.Forms.PictureBox picFormat;
        private System.Windows.Forms.Label lblTargetCountValue;
        private System.Windows.Forms.Label lblFormat;
        private System.Windows.Forms.Label lblTargetCount;
        private System.Windows.Forms.Label lblMessage2;
        private System.Windows.Forms.Label lblMessage1;
        private System.Windows.Forms.Label lblTitle;
        private FBSPROP0240_Selector selSelector;
        private FBSPROP0240_Password pwdPassword;
        private System.Windows.Forms.PictureBox picWhiteBack2;
        private System.Windows.Forms.PictureBox picWhiteBack3;
        private FBSPROP0050_ImageButton btnClose;
        private FBSPROP0050_ImageButton btnExecute;

        private string m_strSessionId;
        private string m_strTerminalAuthId;
        /// <summary>
        /// Decides which employees GetUserList sends: the zero value sends no list, Checked sends
        /// only checked rows, and any other value sends every row.
        /// </summary>
        private CommandTarget m_enumCommandTarget;
        private List<CEmployee> m_lstEmployee;
        /// <summary>
        /// Set only by the two file-writing handlers just before Close, and read by ShowDialog1
        /// once the modal loop returns.
        /// </summary>
        private bool m_bDownloading;
        /// <summary>
        /// While this is empty, the index 3 format runs the first request (Sub21). Once it holds a
        /// value, Execute runs the password step (Sub22) and the combo switches to a password
        /// layout.
        /// </summary>
        private string m_strRequestId;
        private CInterfaceMyNumberEmployeeCsvList m_MyNumberEmployeeCsvList;
        private CInterfaceMyNumberEmployeeCsvDownload m_MyNumberEmployeeCsvDownload;
        /// <summary>
        /// Two separate instances of the same request type: the first sends the warning-check
        /// request, the second sends the password and file path. The constructor wires each one to
        /// a different result handler.
        /// </summary>
        private CInterfaceMyNumberEmployeeCsvDownloadTatsuzin m_MyNumberEmployeeCsvDownloadTatsuzin1;
        private CInterfaceMyNumberEmployeeCsvDownloadTatsuzin m_MyNumberEmployeeCsvDownloadTatsuzin2;
        /// <summary>
        /// Form whose screen position Form_Load copies, so the dialog opens over it.
        /// </summary>
        private VELRINIXExForm m_frmBackTo;
        /// <summary>
        /// InitializeComponent does not assign this, so it can be null at dispose time.
        /// </summary>
        private System.ComponentModel.Container components;

        /// <summary>
        /// Returns false without showing anything when the session id is null or empty. A null
        /// frmBackTo leaves any form set earlier through BackTo in place. Once the modal dialog
        /// closes, true is returned whether or not a download started.
        /// </summary>
        public bool ShowDialog1(string strSessionId, string strTerminalAuthId, CommandTarget enumCommandTarget, List<CEmployee> lstEmployee, VELRINIXExForm frmBackTo)
        {
            if (string.IsNullOrEmpty(strSessionId) == true) return false;
            if (frmBackTo != null) this.m_frmBackTo = frmBackTo;

            this.m_strSessionId = strSessionId;
            this.m_strTerminalAuthId = strTerminalAuthId;
            this.m_enumCommandTarget = enumCommandTarget;
            this.m_lstEmployee = lstEmployee;

            // Blocks until Close is called. When a file-writing handler closes the form,
            // m_bDownloading is already true at this point.
            this.ShowDialog();

            if (this.m_bDownloading == true)
            {
                openDownloadingForm();
            }

            return true;
        }

        /// <summary>
        /// Default layout with the short background. Every layout places pnlHeader 16 pixels inside
        /// its background and the buttons 2 pixels below the background's bottom edge; if the
        /// background were 180 high at Top 200, the buttons would sit at 382.
        /// </summary>
        private void Layout1()
        {
            this.picWhiteBack1.Visible = true;
            this.picWhiteBack2.Visible = false;
            this.picWhiteBack3.Visible = false;
            this.pnlHeader.Visible = true;
            this.selSelector.Visible = false;
            this.pwdPassword.Visible = false;

            this.picWhiteBack1.Top = 200;
            this.pnlHeader.Left = this.picWhiteBack1.Left + 16;
            this.pnlHeader.Top = this.picWhiteBack1.Top + 16;
            this.btnClose.Top = this.picWhiteBack1.Bottom + 2;
            this.btnExecute.Top = this.btnClose.Top;

            // Shows the total number of rows passed in, not only the checked ones. A null list
            // throws here.
            this.lblTargetCountValue.Text = Convert.ToString(this.m_lstEmployee.Count) + "件";

            // Execute stays disabled for the "-" placeholder at index 0 and for the manual entry,
            // which uses Layout2 instead. Index 3 is enabled here while no request id exists, so
            // Execute leads to Sub21.
            if (cmbFormat.SelectedIndex != 0 && cmbFormat.SelectedItem != "手動設定")
            {
                this.btnExecute.Enabled = true;
            }
            else
            {
                this.btnExecute.Enabled = false;
            }
        }
        /// <summary>
        /// Manual-setting layout: the tall background with the item selector under the header.
        /// Execute needs at least one selected item.
        /// </summary>
        private void Layout2()
        {
            this.picWhiteBack1.Visible = false;
            this.picWhiteBack2.Visible = true;
            this.picWhiteBack3.Visible = false;
            this.pnlHeader.Visible = true;
            this.selSelector.Visible = true;
            this.pwdPassword.Visible = false;

            this.picWhiteBack2.Top = 30;
            this.pnlHeader.Left = this.picWhiteBack2.Left + 16;
            this.pnlHeader.Top = this.picWhiteBack2.Top + 16;
            this.selSelector.Top = this.pnlHeader.Bottom;
            this.btnClose.Top = this.picWhiteBack2.Bottom + 2;
            this.btnExecute.Top = this.btnClose.Top;

            this.lblTargetCountValue.Text = Convert.ToString(this.m_lstEmployee.Count) + "件";

            if (this.selSelector.SelectedCount > 0)
            {
                this.btnExecute.Enabled = true;
            }
            else
            {
                this.btnExecute.Enabled = false;
            }
        }
        /// <summary>
        /// Password layout on the medium background. Execute is enabled once the password control
        /// reports that its fields are filled.
        /// </summary>
        private void Layout3()
        {
            this.picWhiteBack1.Visible = false;
            this.picWhiteBack2.Visible = false;
            this.picWhiteBack3.Visible = true;
            this.pnlHeader.Visible = true;
            this.selSelector.Visible = false;
            this.pwdPassword.Visible = true;

            this.picWhiteBack3.Top = 85;
            this.pnlHeader.Left = this.picWhiteBack3.Left + 16;
            this.pnlHeader.Top = this.picWhiteBack3.Top + 16;
            this.pwdPassword.Top = this.pnlHeader.Bottom;
            // Crops the password control so its bottom edge is that of its child panel named
            // pnlInput; everything below that panel is hidden.
            this.pwdPassword.Height = this.pwdPassword.Controls["pnlInput"].Bottom;
            this.btnClose.Top = this.picWhiteBack3.Bottom + 2;
            this.btnExecute.Top = this.btnClose.Top;

            this.lblTargetCountValue.Text = Convert.ToString(this.m_lstEmployee.Count) + "件";

            if (this.pwdPassword.IsFilled() == true)
            {
                this.btnExecute.Enabled = true;
            }
            else
            {
                this.btnExecute.Enabled = false;
            }
        }
        /// <summary>
        /// Same as Layout3, but it uses the tall background at Top 30 so the password control has
        /// room for its warning text.
        /// </summary>
        private void Layout4()
        {
            this.picWhiteBack1.Visible = false;
            this.picWhiteBack2.Visible = true;
            this.picWhiteBack3.Visible = false;
            this.pnlHeader.Visible = true;
            this.selSelector.Visible = false;
            this.pwdPassword.Visible = true;

            this.picWhiteBack2.Top = 30;
            this.pnlHeader.Left = this.picWhiteBack2.Left + 16;
            this.pnlHeader.Top = this.picWhiteBack2.Top + 16;
            this.pwdPassword.Top = this.pnlHeader.Bottom;
            this.pwdPassword.Height = this.pwdPassword.Controls["pnlInput"].Bottom;
            this.btnClose.Top = this.picWhiteBack2.Bottom + 2;
            this.btnExecute.Top = this.btnClose.Top;

            this.lblTargetCountValue.Text = Convert.ToString(this.m_lstEmployee.Count) + "件";

            if (this.pwdPassword.IsFilled() == true)
            {
                this.btnExecute.Enabled = true;
            }
            else
            {
                this.btnExecute.Enabled = false;
            }
        }

        /// <summary>
        /// Returns null when the target is the zero value, the list is null, or the list is empty.
        /// If the list has rows but the target is Checked and none are checked, it returns an empty
        /// list instead of null. For example, three rows with two checked and target Checked give
        /// two entries.
        /// </summary>
        private System.Collections.Generic.List<CInterfaceDataMyNumberEmployeeCsvUser> GetUserList()
        {
            System.Collections.Generic.List<CInterfaceDataMyNumberEmployeeCsvUser> result = null;

            if (this.m_enumCommandTarget != 0)
            {
                System.Collections.Generic.List<CEmployee> list = this.m_lstEmployee;
                if (list != null)
                {
                    int count = list.Count;
                    if (count > 0)
                    {
                        result = new System.Collections.Generic.List<CInterfaceDataMyNumberEmployeeCsvUser>();
                    }
                    for (int i = 0; i < count; i++)
                    {
                        CEmployee cEmployee = this.m_lstEmployee[i];
                        // Every row passes unless the target is Checked, in which case only rows
                        // with Checked true pass.
                        if (this.m_enumCommandTarget != CommandTarget.Checked || cEmployee.Checked == true)
                        {
                            CInterfaceDataMyNumberEmployeeCsvUser cInterfaceDataMyNumberEmployeeCsvUser = new CInterfaceDataMyNumberEmployeeCsvUser();
                            // Employee rows send EmployeeId with IdType 1. Any other control kind
                            // sends FamilyId with IdType 2.
                            if (cEmployee.ControlKind == CControlKind.Employee)
                            {
                                cInterfaceDataMyNumberEmployeeCsvUser.Id = cEmployee.EmployeeId;
                                cInterfaceDataMyNumberEmployeeCsvUser.IdType = 1;
                            }
                            else
                            {
                                cInterfaceDataMyNumberEmployeeCsvUser.Id = cEmployee.FamilyId;
                                cInterfaceDataMyNumberEmployeeCsvUser.IdType = 2;
                            }
                            result.Add(cInterfaceDataMyNumberEmployeeCsvUser);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Builds the three arguments for message MIPCP215: the item label, a code chosen by the
        /// item, and the control number. For example, FamilyNum "3" with ItemName "3" gives
        /// "家族情報3の住所" and "41". An unknown ItemName leaves the label with only the family prefix
        /// (or empty) and the code empty.
        /// </summary>
        private string ComposeWarningMessage(CMyNumberEmployeeCsvExportWarning xmlWarning)
        {
            List<string> list = new List<string>();
            string str1 = "";
            string str2 = str1;
            string str3 = str1;
            int num = 0;
            // The family prefix is added only when FamilyNum parses as an integer from 1 to 10.
            // Other values are ignored, and no exception is thrown.
            if (string.IsNullOrEmpty(xmlWarning.FamilyNum) == false && int.TryParse(xmlWarning.FamilyNum, out num) == true && 1 <= num && num <= 10)
            {
                str2 = str2 + string.Format("家族情報{0}の", num);
            }
            if (xmlWarning.ItemName == "1")
            {
                str2 = str2 + "氏名";
                str3 = "17";
            }
            else if (xmlWarning.ItemName == "2")
            {
                str2 = str2 + "氏名カナ";
                str3 = "17";
            }
            else if (xmlWarning.ItemName == "3")
            {
                str2 = str2 + "住所";
                str3 = "41";
            }
            list.Add(str2);
            list.Add(str3);
            list.Add(xmlWarning.ControlNumber);


            return Module1.getMessageString(VELRINIXMessageCode.MIPCP215, list);
        }

        /// <summary>
        /// SessionId, TerminalAuthId and BackTo read and write the same fields that ShowDialog1
        /// sets. Changing them before Load changes the credentials that the list request uses.
        /// </summary>
        public string SessionId
        {
            get
            {
                return this.m_strSessionId;
            }
            set
            {
                this.m_strSessionId = value;
            }
        }
        public string TerminalAuthId
        {
            get
            {
                return this.m_strTerminalAuthId;
            }
            set
            {
                this.m_strTerminalAuthId = value;
            }
        }
        public VELRINIXExForm BackTo
        {
            get
            {
                return this.m_frmBackTo;
            }
            set
            {
                this.m_frmBackTo = value;
            }
        }

        /// <summary>
        /// Runs when the modal dialog first shows. The position is copied only from a back-to form
        /// that has not been disposed.
        /// </summary>
        private void Form_Load(object sender, System.EventArgs e)
        {
            this.Activate();

            if (this.m_frmBackTo != null && this.m_frmBackTo.IsDisposed == false)
            {
                System.Drawing.Point location = this.m_frmBackTo.Location;
                this.Location = location;
            }
            this.Layout1();

            this.m_MyNumberEmployeeCsvList.SessionId = this.m_strSessionId;
            this.m_MyNumberEmployeeCsvList.TerminalAuthId = this.m_strTerminalAuthId;
            // Sent once per load. The result arrives through
            // MyNumberEmployeeCsvList_OnAsyncRequestResultRetrieved.
            this.m_MyNumberEmployeeCsvList.AsyncRequest();
        }
        private void btnClose_OnCommand(object sender, CButtonCommandEventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Index 3 uses the two-step flow: the first press runs Sub21, and once a request id
        /// exists, the next press runs Sub22. Every other index goes through the CSV handler Sub11.
        /// </summary>
        private void btnExecute_OnCommand(object sender, CButtonCommandEventArgs e)
        {
            if (this.cmbFormat.SelectedIndex == 3)
            {
                if (string.IsNullOrEmpty(this.m_strRequestId) == true)
                {
                    this.btnExecuteSub21_OnCommand(sender, e);
                    return;
                }
                this.btnExecuteSub22_OnCommand(sender, e);
                return;
            }
            this.btnExecuteSub11_OnCommand(sender, e);
        }
        /// <summary>
        /// Cancelling the save dialog leaves the form open with nothing sent. The suggested file
        /// name is the current local time to the minute (yyyyMMddHHmm) with ".csv" added.
        /// </summary>
        private void btnExecuteSub11_OnCommand(object sender, CButtonCommandEventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.FileName = string.Format("{0}.csv", DateTime.Now.ToString("yyyyMMddHHmm"));
            saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            saveFileDialog.Filter = "CSV ファイル(*.csv)|*.csv";
            saveFileDialog.FilterIndex = 0;
            saveFileDialog.Title = "ファイル名を指定してください";
            if (saveFileDialog.ShowDialog() != DialogResult.Cancel)
            {
                string fileName = saveFileDialog.FileName;
                int num;
                // Maps the combo index to OutputType: index 1 gives 0, index 2 gives 1, and the
                // manual entry gives 2. Index 0 and any other non-manual item return after the
                // file dialog without sending anything.
                switch (this.cmbFormat.SelectedIndex)
                {
                    case 0:
                        return;
                    case 1:
                        num = 0;
                        break;
                    case 2:
                        num = 1;
                        break;
                    default:
                        if (this.cmbFormat.SelectedItem != "手動設定")
                        {
                            return;
                        }
                        num = 2;
                        break;
                }
                int num2 = 0;
                int titleOutput;
                // The title row flag comes from the selector's checkbox whatever the format. The
                // selector is shown only in the manual layout.
                if (this.selSelector.Checked == true)
                {
                    titleOutput = 1;
                }
                else
                {
                    titleOutput = num2;
                }
                List<string> list = null;
                // Item ids are collected only for the manual type. Each selected item's Data is
                // added, or null if it is not a string. In every other case DataId stays null.
                if (num == 2 && this.selSelector.Selected.Items != null)
                {
                    int selectedCount = this.selSelector.SelectedCount;
                    for (int j = 0; j < selectedCount; j++)
                    {
                        string text = this.selSelector.Selected.Items[j].Data as string;
                        if (list == null)
                        {
                            list = new List<string>();
                        }
                        list.Add(text);
                    }
                }
                this.m_MyNumberEmployeeCsvDownload.SessionId = this.m_strSessionId;
                this.m_MyNumberEmployeeCsvDownload.TerminalAuthId = this.m_strTerminalAuthId;
                this.m_MyNumberEmployeeCsvDownload.OutputType = num;
                this.m_MyNumberEmployeeCsvDownload.TitleOutput = titleOutput;
                this.m_MyNumberEmployeeCsvDownload.DataId = list;
                // Recomputed at each press, so check marks changed after the dialog opened still
                // count.
                this.m_MyNumberEmployeeCsvDownload.User = this.GetUserList();
                this.m_MyNumberEmployeeCsvDownload.FilePath = fileName;
                this.m_MyNumberEmployeeCsvDownload.AsyncRequest();
                // The flag is set before closing. Closing ends the modal ShowDialog in ShowDialog1 (a hidden modal form leaves the other windows disabled under Mono),
                // which then opens the progress form while the request runs in the background.
                this.m_bDownloading = true;
                this.Close();
            }
        }
        /// <summary>
        /// First step of the index 3 flow. It shows the processing screen and sends the user list
        /// with ExportWarning 1 and no file path. The form stays open for the result.
        /// </summary>
        private void btnExecuteSub21_OnCommand(object sender, CButtonCommandEventArgs e)
        {
            this.dispProcessingScreen("処理中", true);
            this.m_MyNumberEmployeeCsvDownloadTatsuzin1.SessionId = this.m_strSessionId;
            this.m_MyNumberEmployeeCsvDownloadTatsuzin1.TerminalAuthId = this.m_strTerminalAuthId;
            this.m_MyNumberEmployeeCsvDownloadTatsuzin1.User = this.GetUserList();
            this.m_MyNumberEmployeeCsvDownloadTatsuzin1.ExportWarning = 1;
            this.m_MyNumberEmployeeCsvDownloadTatsuzin1.AsyncRequest();
        }
        /// <summary>
        /// Second step. It runs only when ValidNewPassword passes and the user picks a .tze file.
        /// It sends the stored request id and the password with ExportWarning 0 and no user list.
        /// </summary>
        private void btnExecuteSub22_OnCommand(object sender, CButtonCommandEventArgs e)
        {
            if (this.pwdPassword.ValidNewPassword() == true)
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.FileName = string.Format("{0}.csv.tze", DateTime.Now.ToString("yyyyMMddHHmm"));
                saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                saveFileDialog.Filter = "TZE ファイル(*.tze)|*.tze";
                saveFileDialog.FilterIndex = 0;
                saveFileDialog.Title = "ファイル名を指定してください";
                if (saveFileDialog.ShowDialog() != DialogResult.Cancel)
                {
                    string fileName = saveFileDialog.FileName;
                    this.m_MyNumberEmployeeCsvDownloadTatsuzin2.SessionId = this.m_strSessionId;
                    this.m_MyNumberEmployeeCsvDownloadTatsuzin2.TerminalAuthId = this.m_strTerminalAuthId;
                    this.m_MyNumberEmployeeCsvDownloadTatsuzin2.ExportWarning = 0;
                    this.m_MyNumberEmployeeCsvDownloadTatsuzin2.RequestId = this.m_strRequestId;
                    this.m_MyNumberEmployeeCsvDownloadTatsuzin2.Password = this.pwdPassword.Password;
                    this.m_MyNumberEmployeeCsvDownloadTatsuzin2.FilePath = fileName;
                    this.m_MyNumberEmployeeCsvDownloadTatsuzin2.AsyncRequest();
                    // Same close-then-download order as in Sub11.
                    this.m_bDownloading = true;
                    this.Close();
                }
            }
        }

        /// <summary>
        /// The manual entry always takes priority. Index 3 shows a password layout only once a
        /// request id exists; before that, it falls back to Layout1 like the other formats.
        /// </summary>
        private void cmbFormat_OnSelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cmbFormat.SelectedItem == "手動設定")
            {
                Layout2();
                return;
            }
            if (this.cmbFormat.SelectedIndex == 3 && string.IsNullOrEmpty(this.m_strRequestId) == false)
            {
                // Layout4 reuses the taller background and a password area with room for the
                // warning text. Layout3 uses the shorter background without it.
                if (this.pwdPassword.DispWarning == true)
                {
                    this.Layout4();
                    return;
                }
                this.Layout3();
                return;
            }
            else
            {
                this.Layout1();
            }
        }
        /// <summary>
        /// Keeps Execute in step with the selection count after Layout2 has set it.
        /// </summary>
        private void selSelector_OnValueChanged(object sender, System.EventArgs e)
        {
            if (this.selSelector.SelectedCount > 0)
            {
                this.btnExecute.Enabled = true;
                return;
            }
            this.btnExecute.Enabled = false;
        }
        /// <summary>
        /// Keeps Execute in step with the password fields while Layout3 or Layout4 is shown.
        /// </summary>
        private void pwdPassword_OnValueChanged(object sender, System.EventArgs e)
        {
            this.btnExecute.Enabled = this.pwdPassword.IsFilled();
        }

        /// <summary>
        /// If anything in the try block throws, flag stays false and the finally block disposes the
        /// form, so a half-built form is not left open.
        /// </summary>
        public FBSPROP0240()
        {
            bool flag = false;
            try
            {
                this.m_strSessionId = null;
                this.m_strTerminalAuthId = null;
                this.m_bDownloading = false;
                this.m_strRequestId = null;
                this.m_MyNumberEmployeeCsvList = new CInterfaceMyNumberEmployeeCsvList();
                this.m_MyNumberEmployeeCsvDownload = new CInterfaceMyNumberEmployeeCsvDownload();
                this.m_MyNumberEmployeeCsvDownloadTatsuzin1 = new CInterfaceMyNumberEmployeeCsvDownloadTatsuzin();
                this.m_MyNumberEmployeeCsvDownloadTatsuzin2 = new CInterfaceMyNumberEmployeeCsvDownloadTatsuzin();
                this.InitializeComponent();

                // Item order matters: btnExecute, Layout1 and btnExecuteSub11 use these positions,
                // with index 0 as the placeholder and index 3 as the two-step format. The manual
                // entry is matched by its text.
                this.cmbFormat.Items.Add("-");
                this.cmbFormat.Items.Add("弥生 - 弥生給与シリーズ（弥生給与、やよいの給与計算等）");
                this.cmbFormat.Items.Add("OBC - 奉行シリーズ（給与奉行等）");
                this.cmbFormat.Items.Add("NTTデータ - 達人シリーズ（データ管理の達人等）");
                this.cmbFormat.Items.Add("手動設定");
                // Set before the event handlers are attached below, so this change does not run
                // cmbFormat_OnSelectedIndexChanged.
                this.cmbFormat.SelectedIndex = 0;
                this.btnClose.Enabled = true;
                this.btnExecute.Enabled = false;
                base.Load += new System.EventHandler(this.Form_Load);
                this.btnClose.Command += new ButtonCommandHandler(this.btnClose_OnCommand);
                this.btnExecute.Command += new ButtonCommandHandler(this.btnExecute_OnCommand);
                this.cmbFormat.SelectedIndexChanged += new System.EventHandler(this.cmbFormat_OnSelectedIndexChanged);
                this.selSelector.ValueChanged += new System.EventHandler(this.selSelector_OnValueChanged);
                this.pwdPassword.ValueChanged += new System.EventHandler(this.pwdPassword_OnValueChanged);
                this.m_MyNumberEmployeeCsvList.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(this.MyNumberEmployeeCsvList_OnAsyncRequestResultRetrieved);
                this.m_MyNumberEmployeeCsvDownload.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(this.MyNumberEmployeeCsvDownload_OnAsyncRequestResultRetrieved);
                this.m_MyNumberEmployeeCsvDownloadTatsuzin1.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(this.MyNumberEmployeeCsvDownloadTatsuzin_OnAsyncRequestResultRetrieved);
                // The second two-step request reports through the same handler as the CSV
                // download, while the first one uses its own handler.
                this.m_MyNumberEmployeeCsvDownloadTatsuzin2.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(this.MyNumberEmployeeCsvDownload_OnAsyncRequestResultRetrieved);
                flag = true;
            }
            finally
            {
                if (flag == false)
                {
                    base.Dispose(true);
                }
            }
        }

        private void DisposeComponents()
        {
            System.ComponentModel.Container container = this.components;
            if (container != null)
            {
                container.Dispose();
            }
        }

        /// <summary>
        /// Builds the controls. The buttons, password control, selector and header are added before
        /// the three backgrounds, so they sit above the backgrounds in z-order; that lets the
        /// layouts place them over whichever background is visible.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0240));
            this.picWhiteBack1 = new System.Windows.Forms.PictureBox();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.cmbFormat = new System.Windows.Forms.ComboBox();
            this.picFormat = new System.Windows.Forms.PictureBox();
            this.lblTargetCountValue = new System.Windows.Forms.Label();
            this.lblFormat = new System.Windows.Forms.Label();
            this.lblTargetCount = new System.Windows.Forms.Label();
            this.lblMessage2 = new System.Windows.Forms.Label();
            this.lblMessage1 = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.selSelector = new FBSPROP0240_Selector();
            this.pwdPassword = new FBSPROP0240_Password();
            this.picWhiteBack2 = new System.Windows.Forms.PictureBox();
            this.picWhiteBack3 = new System.Windows.Forms.PictureBox();
            this.btnClose = new FBSPROP0050_ImageButton();
            this.btnExecute = new FBSPROP0050_ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.picWhiteBack1)).BeginInit();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWhiteBack2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWhiteBack3)).BeginInit();
            this.SuspendLayout();
            this.picWhiteBack1.BackColor = System.Drawing.Color.Transparent;
            this.picWhiteBack1.Image = ((System.Drawing.Image)(resources.GetObject("picWhiteBack1.Image")));
            this.picWhiteBack1.Location = new System.Drawing.Point(64, 200);
            this.picWhiteBack1.Name = "picWhiteBack1";
            this.picWhiteBack1.Size = new System.Drawing.Size(816, 180);
            this.picWhiteBack1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picWhiteBack1.TabIndex = 131;
            this.picWhiteBack1.TabStop = false;
            this.pnlHeader.BackColor = System.Drawing.Color.White;
            this.pnlHeader.Controls.Add(this.cmbFormat);
            this.pnlHeader.Controls.Add(this.picFormat);
            this.pnlHeader.Controls.Add(this.lblTargetCountValue);
            this.pnlHeader.Controls.Add(this.lblFormat);
            this.pnlHeader.Controls.Add(this.lblTargetCount);
            this.pnlHeader.Controls.Add(this.lblMessage2);
            this.pnlHeader.Controls.Add(this.lblMessage1);
            this.pnlHeader.Controls.Add(this.lblTitle);
            this.pnlHeader.Location = new System.Drawing.Point(80, 46);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(650, 125);
            this.pnlHeader.TabIndex = 0;
            this.cmbFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFormat.DropDownWidth = 300;
            this.cmbFormat.Location = new System.Drawing.Point(305, 97);
            this.cmbFormat.Name = "cmbFormat";
            this.cmbFormat.Size = new System.Drawing.Size(320, 20);
            this.cmbFormat.TabIndex = 6;
            this.picFormat.BackColor = System.Drawing.Color.White;
            this.picFormat.Image = ((System.Drawing.Image)(resources.GetObject("picFormat.Image")));
            this.picFormat.Location = new System.Drawing.Point(248, 99);
            this.picFormat.Name = "picFormat";
            this.picFormat.Size = new System.Drawing.Size(31, 16);
            this.picFormat.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picFormat.TabIndex = 134;
            this.picFormat.TabStop = false;
            this.lblTargetCountValue.AutoSize = true;
            this.lblTargetCountValue.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTargetCountValue.Location = new System.Drawing.Point(305, 80);
            this.lblTargetCountValue.Name = "lblTargetCountValue";
            this.lblTargetCountValue.Size = new System.Drawing.Size(38, 12);
            this.lblTargetCountValue.TabIndex = 4;
            this.lblTargetCountValue.Text = "XXX件";
            this.lblTargetCountValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFormat.AutoSize = true;
            this.lblFormat.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFormat.Location = new System.Drawing.Point(159, 101);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new System.Drawing.Size(78, 12);
            this.lblFormat.TabIndex = 5;
            this.lblFormat.Text = "業務ソフト形式";
            this.lblFormat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTargetCount.AutoSize = true;
            this.lblTargetCount.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTargetCount.Location = new System.Drawing.Point(159, 80);
            this.lblTargetCount.Name = "lblTargetCount";
            this.lblTargetCount.Size = new System.Drawing.Size(53, 12);
            this.lblTargetCount.TabIndex = 3;
            this.lblTargetCount.Text = "対象者数";
            this.lblTargetCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMessage2.AutoSize = true;
            this.lblMessage2.BackColor = System.Drawing.Color.White;
            this.lblMessage2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMessage2.Location = new System.Drawing.Point(16, 50);
            this.lblMessage2.Name = "lblMessage2";
            this.lblMessage2.Size = new System.Drawing.Size(489, 12);
            this.lblMessage2.TabIndex = 2;
            this.lblMessage2.Text = "※ 「手動設定」選択時のみ「タイトル行を出力する」にチェックすると、1行目にタイトル行を出力できます。";
            this.lblMessage2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMessage1.AutoSize = true;
            this.lblMessage1.BackColor = System.Drawing.Color.White;
            this.lblMessage1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMessage1.Location = new System.Drawing.Point(16, 32);
            this.lblMessage1.Name = "lblMessage1";
            this.lblMessage1.Size = new System.Drawing.Size(517, 12);
            this.lblMessage1.TabIndex = 1;
            this.lblMessage1.Text = "出力する項目を手動で設定したい場合は、業務ソフト形式を「手動設定」にし、出力項目を選択してください。";
            this.lblMessage1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.White;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(4, 4);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(151, 12);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "マイナンバー情報 CSV出力";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.selSelector.BackColor = System.Drawing.Color.White;
            this.selSelector.Location = new System.Drawing.Point(172, 171);
            this.selSelector.Name = "selSelector";
            this.selSelector.Size = new System.Drawing.Size(600, 316);
            this.selSelector.TabIndex = 1;
            this.selSelector.Visible = false;
            this.pwdPassword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.pwdPassword.Location = new System.Drawing.Point(172, 171);
            this.pwdPassword.Name = "pwdPassword";
            this.pwdPassword.Size = new System.Drawing.Size(600, 316);
            this.pwdPassword.TabIndex = 134;
            this.pwdPassword.Visible = false;
            this.picWhiteBack2.BackColor = System.Drawing.Color.Transparent;
            this.picWhiteBack2.Image = ((System.Drawing.Image)(resources.GetObject("picWhiteBack2.Image")));
            this.picWhiteBack2.Location = new System.Drawing.Point(64, 30);
            this.picWhiteBack2.Name = "picWhiteBack2";
            this.picWhiteBack2.Size = new System.Drawing.Size(816, 500);
            this.picWhiteBack2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picWhiteBack2.TabIndex = 133;
            this.picWhiteBack2.TabStop = false;
            this.picWhiteBack2.Visible = false;
            this.picWhiteBack3.BackColor = System.Drawing.Color.Transparent;
            this.picWhiteBack3.Image = ((System.Drawing.Image)(resources.GetObject("picWhiteBack3.Image")));
            this.picWhiteBack3.Location = new System.Drawing.Point(64, 85);
            this.picWhiteBack3.Name = "picWhiteBack3";
            this.picWhiteBack3.Size = new System.Drawing.Size(816, 390);
            this.picWhiteBack3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picWhiteBack3.TabIndex = 135;
            this.picWhiteBack3.TabStop = false;
            this.picWhiteBack3.Visible = false;
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnClose.ImageHover")));
            this.btnClose.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnClose.ImageNormal")));
            this.btnClose.Location = new System.Drawing.Point(60, 532);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(138, 43);
            this.btnClose.TabIndex = 2;
            this.btnExecute.BackColor = System.Drawing.Color.Transparent;
            this.btnExecute.Image = ((System.Drawing.Image)(resources.GetObject("btnExecute.Image")));
            this.btnExecute.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnExecute.ImageHover")));
            this.btnExecute.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnExecute.ImageNormal")));
            this.btnExecute.Location = new System.Drawing.Point(744, 532);
            this.btnExecute.Margin = new System.Windows.Forms.Padding(0);
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.Size = new System.Drawing.Size(138, 43);
            this.btnExecute.TabIndex = 3;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(944, 602);
            this.Controls.Add(this.btnExecute);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.pwdPassword);
            this.Controls.Add(this.selSelector);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.picWhiteBack3);
            this.Controls.Add(this.picWhiteBack2);
            this.Controls.Add(this.picWhiteBack1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FBSPROP0240";
            this.ShowIcon = true;
            this.Text = "自動バックアップ\u3000専用ツール";
            ((System.ComponentModel.ISupportInitialize)(this.picWhiteBack1)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWhiteBack2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWhiteBack3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// With disposing true, base.Dispose(true) runs in the finally block even if disposing the
        /// components throws. The return stops the base method from being called a second time with
        /// false.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
                return;
            }
            base.Dispose(false);
        }

    }
}
