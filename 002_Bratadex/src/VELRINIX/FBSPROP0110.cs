/*
 * Shows one collection request's per-employee progress as a paged, filterable grid, with buttons
 * that lead to the edit, cancel, per-employee detail and password-reset screens. Show1 stores the
 * session, request ID and return form, then shows the form; the form's Load event calls Request,
 * which sends a blocking server query. loadResult turns the stored server response into
 * m_lstClcTgt, keeping only rows that match the status filter. dispScreen and dispScreen2 copy one
 * 100-row page of that list into m_lstClcTgtList, which the grid reads. The paging control, the
 * status combo and the grid's row buttons drive these steps again.
 */
namespace VELRINIX
{
    using Bratadex;
    using Bratadex.Data;
    using Bratadex.EventArgs;
    using Bratadex.Http.ResponseData;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Reflection;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Security.Cryptography;
    using System.Threading;
    using System.Windows.Forms;

    public unsafe partial class FBSPROP0110 : VELRINIXExForm
    {
        private string m_strSessionId;
        private string m_strTerminalAuthId;
        /// <summary>
        /// Cached reset screen, reused by btnReset_Click until it is disposed.
        /// </summary>
        private VELRINIXExForm frm0260;
        /// <summary>
        /// Form that btnBack_Click returns to; Show1 changes it only when a non-null form is
        /// passed.
        /// </summary>
        private VELRINIXExForm m_frmBackTo;
        private string m_strRequestID;
        /// <summary>
        /// Zero-based index of the page shown; the paging control displays it plus one.
        /// </summary>
        private int lPageOffset;
        private int lLastPage;
        /// <summary>
        /// Selected index of cmbStatus. 0 keeps every employee, and index k keeps status k-1.
        /// </summary>
        private int lFilteringIndex;
        private CGridSingle gsCollectSubjectList;
        private CMNCollectionState m_CollectionState;
        /// <summary>
        /// Every employee row that passes the status filter, rebuilt by loadResult.
        /// </summary>
        private List<CMNCollectionTarget> m_lstClcTgt;
        /// <summary>
        /// Copies of the rows on the current page only; grid row indexes point into this list, not
        /// into m_lstClcTgt.
        /// </summary>
        private List<CMNCollectionTarget> m_lstClcTgtList;
        private Bratadex.Http.VELRINIX.CInterfaceMyNumberGetRequest m_MyNumberGetRequest;
        /// <summary>
        /// Server response that loadResult reads; a null value yields an empty list.
        /// </summary>
        private CMyNumberRequestRoot xmlMyNumberRequest;
        private System.Windows.Forms.PictureBox pictureBox1;
        private VELRINIXLabel lblTitle;
        private VELRINIXLabel lblMessage1;
        private System.Windows.Forms.Label lblHeadTitle;
        private System.Windows.Forms.Label lblHeadPurpose;
        private System.Windows.Forms.Label lblHeadCollectSubject;
        private System.Windows.Forms.Label lblHeadStatus;
        private System.Windows.Forms.Label lblHeadCollectPeriod;
        private System.Windows.Forms.Label lblHeadMakeDate;
        private System.Windows.Forms.Label lblHeadComment;
        private System.Windows.Forms.TextBox txtItemTitle;
        private System.Windows.Forms.TextBox txtItemPurpose;
        private System.Windows.Forms.Label lblItemSubject;
        private System.Windows.Forms.Label lblItemPeriodBefore;
        private System.Windows.Forms.Label lblSeparator1;
        private System.Windows.Forms.Label lblItemPeriodAfter;
        private System.Windows.Forms.Label lblItemMakeDate;
        private System.Windows.Forms.RichTextBox txtItemComment;
        private System.Windows.Forms.ComboBox cmbStatus;
        private System.Windows.Forms.TextBox txtItemPurpose2;
        private VELRINIXImageLabelButton btnDropList;
        private FBSPROP0050_Page pgPaging;
        private VELRINIXImageButton btnBack;
        private VELRINIXImageButton btnMyNumberEditing;
        private VELRINIXImageButton btnMyNumberCancel;
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Returns false, without showing anything, when the session ID or request ID is null or
        /// empty; the terminal auth ID is not checked.
        /// </summary>
        public bool Show1(
            // 引数
            string strSessionId,
            string strTerminalAuthId,
            string strRequestID,
            VELRINIXExForm frmBackTo)
        {
            // 引数の検証
            if (string.IsNullOrEmpty(strSessionId))
            {
                return false;
            }
            if (string.IsNullOrEmpty(strRequestID))
            {
                return false;
            }
            // 前画面の保存
            if (frmBackTo != null)
            {
                // A null frmBackTo keeps whatever return form was stored before.
                this.m_frmBackTo = frmBackTo;
            }
            // 引数保存
            this.m_strSessionId = strSessionId;
            this.m_strTerminalAuthId = strTerminalAuthId;
            // These values are stored before Show() because showing the form raises Load, and Load
            // calls Request, which reads them.
            this.m_strRequestID = strRequestID;

            this.m_CollectionState = new CMNCollectionState();
            // Fresh state for each call, so loadResult and dispScreen2 always have non-null
            // objects to read and fill.
            this.m_lstClcTgt = new List<CMNCollectionTarget>();

            // 基本情報設定
            this.setConnectSettings(Bratadex.VELRINIX.CParam.m_p_cConnectSettings);
            this.setClientData(Bratadex.VELRINIX.CParam.m_p_cClientData);
            this.setLoginData(Bratadex.VELRINIX.CParam.m_p_cLoginData);
            // 表示場所
            if (frmBackTo != null && !frmBackTo.IsDisposed)
            {
                // Opens at the previous screen's position so the switch does not move the window;
                // a disposed form's position is not used.
                this.Location = frmBackTo.Location;
                this.setLocation(this.Location);
            }
            this.Show();
            // 画面の最前面に移動させる
            this.Activate();
            this.ActiveControl = null;
            return true;
        }

        /// <summary>
        /// 一覧画面への要求(情報取得)
        /// </summary>
        /// <returns></returns>
        public void Request()
        {
            // Shows the processing overlay first; dispScreen2 removes it once a page is drawn.
            this.dispProcessingScreen("取得中", true);
            // The return value is not used here.
            MyNumberGetRequest_Request();
        }

        /// <summary>
        /// 要求情報取得要求
        /// </summary>
        /// <returns></returns>
        private int MyNumberGetRequest_Request()
        {
            // Copies the stored IDs into the reusable request object, so Show1 must run before
            // this.
            this.m_MyNumberGetRequest.RequestId = this.m_strRequestID;
            this.m_MyNumberGetRequest.SessionId = this.m_strSessionId;
            this.m_MyNumberGetRequest.TerminalAuthId = this.m_strTerminalAuthId;
            this.m_MyNumberGetRequest.OrderBy = Bratadex.Http.VELRINIX.OrderBy.Asc;
            this.m_MyNumberGetRequest.Limit = 0;
            this.m_MyNumberGetRequest.Offset = 0;
            // WaitForAsyncCompleted blocks the UI thread until the request ends. The result is
            // delivered through the OnAsyncRequestResultRetrieved handler wired in the
            // constructor. The method always returns 0.
            this.m_MyNumberGetRequest.AsyncRequest();
            this.m_MyNumberGetRequest.WaitForAsyncCompleted();
            return 0;
        }

        /// <summary>
        /// Rebuilds m_lstClcTgt from the stored response and the current filter, then copies the
        /// request header fields from m_CollectionState into the labels and text boxes.
        /// </summary>
        private int loadResult()
        {
            CMyNumberRequestRoot xmlRoot = this.xmlMyNumberRequest;
            CMyNumberRequestEmployee xml = null;
            CMNCollectionTarget row = null;
            int lNum = 0;
            int ix = 0;
            if (null != xmlRoot)
            {
                // decimal.ToInt32 throws OverflowException for totals outside the int range; the
                // value also caps how many Employee entries are read.
                lNum = decimal.ToInt32(xmlRoot.Employees.Total);
            }
            this.m_lstClcTgt.Clear();
            ix = 0;
            if (0 < lNum)
            {
                do
                {
                    // Indexes Employee directly up to Total, so the array must hold at least Total
                    // entries.
                    xml = this.xmlMyNumberRequest.Employees.Employee[ix];
                    if (null != xml)
                    {
                        // Filter example: lFilteringIndex 3, the third status entry, keeps only
                        // employees with EmployeeStatus 2.
                        if (0 == lFilteringIndex || (lFilteringIndex - 1) == xml.EmployeeStatus)
                        {
                            row = new CMNCollectionTarget();
                            row.EmployeeId = xml.EmployeeId;
                            row.ControlType = xml.ControlType;
                            row.ControlNumber = xml.ControlNumber;
                            row.Department = xml.Department;
                            // Joins last and first name with one space; a missing part leaves a
                            // leading or trailing space.
                            row.Name = string.Format("{0} {1}", xml.LastName, xml.FirstName);
                            row.NameKana = string.Format("{0} {1}", xml.LastNameKana, xml.FirstNameKana);
                            row.Email = xml.Email;
                            row.Status = xml.EmployeeStatus;
                            m_lstClcTgt.Add(row);
                        }
                    }
                    ix++;
                } while (ix < lNum);
            }
            //前面の画面から引き継いだ要求情報を画面にセット
            txtItemTitle.Text = this.m_CollectionState.Title;
            txtItemPurpose.Text = this.m_CollectionState.Purpose;
            // Fills the pop-up copy of the purpose as well, which btnDropList shows in full.
            txtItemPurpose2.Text = this.m_CollectionState.Purpose;
            lblItemPeriodBefore.Text = this.m_CollectionState.RequestStart;
            lblItemPeriodAfter.Text = this.m_CollectionState.RequestEnd;
            lblItemMakeDate.Text = this.m_CollectionState.CreateDate;
            txtItemComment.Text = this.m_CollectionState.Comment;

            return 0;
        }

        /// <summary>
        /// 画面初期化
        /// </summary>
        private int dispScreen()
        {
            //最終ページ
            int num3 = 0;
            // Last page is the ceiling of count/100. For example, 250 rows give 2 full pages plus
            // a remainder of 50, so 3 pages; 0 rows give 0.
            int num2 = this.m_lstClcTgt.Count;
            int num1 = num2 / 100;
            num3 = num1;
            if (num2 - (num1 * 100) != 0)
            {
                num3 += 1;
            }
            this.pgPaging.LastPage = num3;
            // The paging control is one-based, and lPageOffset is zero-based.
            this.pgPaging.CurrPage = this.lPageOffset + 1;
            return this.dispScreen2(this.lPageOffset);
        }

        /// <summary>
        /// Copies at most 100 rows starting at lPageNumber*100 into m_lstClcTgtList, then rebuilds
        /// the grid. For example, page 2 copies rows 200 to 299, or fewer at the end of the list. A
        /// start index past the end leaves the page empty.
        /// </summary>
        private int dispScreen2(int lPageNumber)
        {
            CMNCollectionTarget row = null;
            CMNCollectionTarget rowList = null;
            int count = 0;
            int ix = 0;
            int page = 0;
            List<CMNCollectionTarget> oLstClcTgt = this.m_lstClcTgt;
            if (null != oLstClcTgt)
            {
                count = oLstClcTgt.Count;
            }
            // Cleared before filling so the grid never shows rows from the previous page.
            this.m_lstClcTgtList.Clear();
            page = 0;
            ix = lPageNumber * 100;
            while (((0 != count) && ix < count))
            {
                rowList = this.m_lstClcTgt[ix];
                row = new CMNCollectionTarget();
                row.EmployeeId = rowList.EmployeeId;
                row.ControlType = rowList.ControlType;
                row.ControlNumber = rowList.ControlNumber;
                row.Department = rowList.Department;
                row.Name = rowList.Name;
                row.NameKana = rowList.NameKana;
                row.Email = rowList.Email;
                row.Status = rowList.Status;
                m_lstClcTgtList.Add(row);
                page++;
                ix++;
                if (page >= 100)
                {
                    break;
                }
            }
            // Sets the grid to exactly as many rows as the page holds; Layout then raises
            // OnGridRowLayouted for each row.
            this.gsCollectSubjectList.ComposeRows(this.m_lstClcTgtList.Count);
            this.gsCollectSubjectList.Layout();
            // 収集停止の場合は、編集を出来ないように制限する。
            if (this.m_CollectionState.Cancel != 0) {
                // A cancelled request hides the edit button. Nothing here shows it again.
                this.btnMyNumberEditing.Visible = false;
            }
            // The cancel button is hidden when the request is already cancelled or when
            // CancelPropriety is 0.
            if (this.m_CollectionState.Cancel != 0 || this.m_CollectionState.CancelPropriety == 0) {
                this.btnMyNumberCancel.Visible = false;
            }

            if (1 <= lPageNumber + 1)
            {
                // Removes the overlay that Request displayed.
                this.hideProcessingScreen();
                this.Refresh();
            }
            return 0;
        }

        //起動時設定
        private void Form_Load(object sender, System.EventArgs e)
        {
            //初期情報
            Request();
        }

        /// <summary>
        /// Hands back the position, shows the previous form, and refreshes it by calling Search
        /// only when its exact type is FBSPROP0100; subclasses are not matched. Then this form
        /// closes.
        /// </summary>
        private void btnBack_Click(object sender, System.EventArgs e)
        {
            // 画面の場所を渡す
            this.m_frmBackTo.setLocation(this.Location);
            this.m_frmBackTo.Location = this.Location;
            this.m_frmBackTo.Show();
            this.m_frmBackTo.Activate();
            if (this.m_frmBackTo.GetType() == typeof(FBSPROP0100)) {
                (this.m_frmBackTo as FBSPROP0100).Search();
            }
            this.closeSelf();
        }

        private void btnMyNumberEditing_Click(object sender, System.EventArgs e)
        {
            // This form is passed as the return target, so the next screen can bring it back.
            this.Hide();
            new FBSPROP0130().Show1(m_strSessionId, m_strTerminalAuthId, m_strRequestID, this);
        }

        /// <summary>
        /// 収集依頼を取消へ
        /// </summary>
        private void btnMyNumberCancel_Click(object sender, System.EventArgs e)
        {
            this.Hide();
            new FBSPROP0140().Show1(m_strSessionId, m_strTerminalAuthId, m_strRequestID, this);
        }

        /// <summary>
        /// Opens the larger read-only purpose box over the other controls. Mouse capture lets
        /// txtItemPurpose2_MouseCaptureChanged react to a click outside it.
        /// </summary>
        private void btnDropList_Click(object sender, System.EventArgs e)
        {
            this.txtItemPurpose2.BringToFront();
            this.txtItemPurpose2.Visible = true;
            this.txtItemPurpose2.Capture = true;
        }

        private void btnOpen_Click(object sender, CGridRowCommandedEventArgs e)
        {
            // RealRow is an index into the current page, so it is looked up in m_lstClcTgtList.
            int index = e.RowCommanded.RealRow;
            CMNCollectionTarget row = this.m_lstClcTgtList[index];
            string strEmployeeID = row.EmployeeId;

            this.Hide();
            // Sends the employee ID, the request ID and title from m_CollectionState, and the row
            // status to the detail screen.
            new FBSPROP0060().Show2(m_strSessionId, m_strTerminalAuthId, strEmployeeID, this.m_CollectionState.RequestID, this.m_CollectionState.Title, row.Status, this);
        }

        private void btnReset_Click(object sender, CGridRowCommandedEventArgs e)
        {
            int index = e.RowCommanded.RealRow;
            CMNCollectionTarget row = this.m_lstClcTgtList[index];
            VELRINIXExForm form = this.frm0260;
            // Creates a new reset screen only when none exists or the last one was disposed;
            // otherwise the same instance is shown again.
            if ((form == null) || form.IsDisposed)
            {
                this.frm0260 = new FBSPROP0260();
            }

            this.Hide();
            (this.frm0260 as FBSPROP0260).Show1(m_strSessionId, m_strTerminalAuthId, m_strRequestID, row, this);
        }

        /// <summary>
        /// Keeps the purpose pop-up open while the cursor is inside it by taking capture back. When
        /// capture is lost with the cursor outside, it hides the pop-up, so a click elsewhere
        /// closes it.
        /// </summary>
        private void txtItemPurpose2_MouseCaptureChanged(object sender, System.EventArgs e)
        {
            if (this.txtItemPurpose2.Visible == true)
            {
                Point clientPos = this.txtItemPurpose2.PointToClient(Cursor.Position);
                if (this.txtItemPurpose2.ClientRectangle.Contains(clientPos))
                {
                    this.txtItemPurpose2.Capture = true;
                }
                else
                {
                    this.txtItemPurpose2.Visible = false;
                }
            }
        }

        private void cmbStatus_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int index = this.cmbStatus.SelectedIndex;
            // Acts only on a real change, which also makes the constructor's SelectedIndex = 0 a
            // no-op while lFilteringIndex is still 0 and the lists are not ready.
            if (this.lFilteringIndex != index)
            {
                this.lFilteringIndex = index;
                // Filtering restarts at the first page, because the old page index may be past the
                // end of the smaller list.
                this.lPageOffset = 0;
                this.loadResult();
                this.dispScreen();
            }
        }

        private void OnGridRowLayouted(object sender, CGridRowLayoutedEventArgs e)
        {
            CGridRow row = e.RowLayouted;
            int realRow = row.RealRow;
            int count = this.m_lstClcTgtList.Count;
            // Skips grid rows with no matching data entry.
            if (((0 <= realRow) && (realRow < count)))
            {
                CMNCollectionTarget collectSubjectRow = this.m_lstClcTgtList[realRow];
                // Status codes 0 to 4 match cmbStatus items 1 to 5. Any other code shows a single
                // space.
                switch (collectSubjectRow.Status)
                {
                    case 0:
                        row.Cell[0].Ctrl.Text = "収集依頼済み";
                        break;
                    case 1:
                        row.Cell[0].Ctrl.Text = "未確認";
                        break;
                    case 2:
                        row.Cell[0].Ctrl.Text = "差し戻し";
                        break;
                    case 3:
                        row.Cell[0].Ctrl.Text = "承認済み";
                        break;
                    case 4:
                        row.Cell[0].Ctrl.Text = "拒否";
                        break;
                    default:
                        row.Cell[0].Ctrl.Text = " ";
                        break;
                }

                // The status cell is always drawn in red.
                Color color = Color.Red;
                row.Cell[0].Ctrl.ForeColor = color;

                row.Cell[1].Ctrl.Text = collectSubjectRow.ControlNumber;
                row.Cell[2].Ctrl.Text = collectSubjectRow.Department;
                row.Cell[3].Ctrl.Text = collectSubjectRow.Name;
                row.Cell[4].Ctrl.Text = collectSubjectRow.Email;

                // 収集停止の場合は、個別のステータス変更を出来ないように制限する。
                CGridCellCommand1 btn_Open = row.Cell[5].Ctrl as CGridCellCommand1;
                if (this.m_CollectionState.Cancel != 0) {
                    btn_Open.Enabled = false;
                } else {
                    btn_Open.Enabled = true;
                }

                CGridCellCommand2 btn_Reset = row.Cell[6].Ctrl as CGridCellCommand2;
                // Reset is enabled only while the request is not cancelled and the status is not
                // 1, 3 or 4. For example, status 2 allows it, and status 3 does not.
                if (this.m_CollectionState.Cancel == 0 && collectSubjectRow.Status != 3 && collectSubjectRow.Status != 4 && collectSubjectRow.Status != 1) {
                    btn_Reset.Enabled = true;
                } else {
                    btn_Reset.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Sends the two row commands to their handlers; any other command is ignored.
        /// </summary>
        private void OnGridRowCommanded(object sender, CGridRowCommandedEventArgs e)
        {
            // 開くボタン
            if (e.Command == GridRowCommand.Open)
            {
                this.btnOpen_Click(sender, e);
            }
            // パスワードリセットボタン
            if (e.Command == GridRowCommand.Reset)
            {
                this.btnReset_Click(sender, e);
            }
        }

        private void pgPaging_OnCurrPageGotFocus(object sender, EventArgs e)
        {
        }

        private void pgPaging_OnCurrPageChanged(object sender, CPageChangedEventArgs e)
        {
            Debug.WriteLine(string.Format("curr page = {0}", e.NewCurrPage));
            // Converts the one-based page to the zero-based offset. For example, page 3 gives
            // offset 2, which shows rows 200 to 299.
            int page = e.NewCurrPage - 1;
            this.lPageOffset = page;
            this.dispScreen2(page);
        }

        /// <summary>
        /// Builds the controls and the seven-column grid, loads the button images and wires events.
        /// If any step throws, the finally block disposes the form and the exception still
        /// propagates.
        /// </summary>
        public FBSPROP0110()
        {
            bool flag = false;
            try
            {
                // Windows フォーム デザイナのサポートに必要です。
                this.InitializeComponent();

                // InitializeComponent has already wired SelectedIndexChanged, so this raises it.
                // The handler returns at once because lFilteringIndex is still 0.
                this.cmbStatus.SelectedIndex = 0;
                this.m_strSessionId = null;
                this.m_strTerminalAuthId = null;
                this.frm0260 = null;
                this.lPageOffset = 0;
                this.lLastPage = 0;
                this.m_lstClcTgtList = new List<CMNCollectionTarget>();
                this.lFilteringIndex = 0; //すべて
                this.m_strRequestID = null;
                this.xmlMyNumberRequest = null;

                this.m_MyNumberGetRequest = new Bratadex.Http.VELRINIX.CInterfaceMyNumberGetRequest();

                this.gsCollectSubjectList = new CGridSingle();

                // The column order fixes the cell indexes 0 to 6 used in OnGridRowLayouted.
                this.gsCollectSubjectList.AddCol("ステータス", 100, typeof(CGridCellTextBox));
                this.gsCollectSubjectList.AddCol("社員・管理番号", 100, typeof(CGridCellTextBox));
                this.gsCollectSubjectList.AddCol("部署", 60, typeof(CGridCellTextBox));
                this.gsCollectSubjectList.AddCol("氏名", 140, typeof(CGridCellTextBox));
                this.gsCollectSubjectList.AddCol("メールアドレス", 140, typeof(CGridCellTextBox));
                this.gsCollectSubjectList.AddCol("従業員別詳細\n画面", 96, typeof(CGridCellCommand1));
                this.gsCollectSubjectList.AddCol("収集パスワード", 90, typeof(CGridCellCommand2));
                Color gray242 = Color.FromArgb(242, 242, 242);
                this.gsCollectSubjectList.Grid.Cols[0].BackColor = gray242;
                this.gsCollectSubjectList.Grid.Cols[1].BackColor = gray242;
                this.gsCollectSubjectList.Grid.Cols[2].BackColor = gray242;
                this.gsCollectSubjectList.Grid.Cols[3].BackColor = gray242;
                this.gsCollectSubjectList.Grid.Cols[4].BackColor = gray242;
                this.gsCollectSubjectList.Grid.Cols[5].BackColor = gray242;
                this.gsCollectSubjectList.Grid.Cols[6].BackColor = gray242;
                this.gsCollectSubjectList.Grid.ColHeight = 30;
                this.gsCollectSubjectList.Grid.RowHeight = 35;

                // The grid is placed inside pictureBox1, so its position is relative to that box.
                this.gsCollectSubjectList.CreateContainer(this.pictureBox1);
                this.gsCollectSubjectList.SetSizeAndPosition(new Point(60, 140), new Size(712 + 7, 235));//ステータス以降

                this.gsCollectSubjectList.Grid.OnGridRowLayouted += new GridRowLayoutedHandler(this.OnGridRowLayouted);
                this.gsCollectSubjectList.Grid.OnGridRowCommanded += new GridRowCommandedHandler(this.OnGridRowCommanded);
                // Starts with no rows until data arrives.
                this.gsCollectSubjectList.ComposeRows(0);
                this.gsCollectSubjectList.Layout();

                // Each image is read from an embedded manifest resource by name.
                this.btnBack.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBack.png"));
                this.btnBack.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBackOver.png"));

                this.btnMyNumberEditing.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnMyNoClcReqEdt.png"));
                this.btnMyNumberEditing.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnMyNoClcReqEdtOv.png"));

                this.btnMyNumberCancel.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnMyNoClcReqCanc.png"));
                this.btnMyNumberCancel.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnMyNoClcReqCancOv.png"));

                this.btnDropList.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnSrchBxOp.png"));
                this.btnDropList.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnSrchBxOpOv.png"));

                // イベント接続
                this.btnBack.Click += new EventHandler(this.btnBack_Click);
                this.btnMyNumberCancel.Click += new EventHandler(this.btnMyNumberCancel_Click);
                this.btnMyNumberEditing.Click += new EventHandler(this.btnMyNumberEditing_Click);
                this.btnDropList.Click += new EventHandler(this.btnDropList_Click);

                this.txtItemPurpose2.MouseCaptureChanged += new EventHandler(this.txtItemPurpose2_MouseCaptureChanged);

                this.pgPaging.CurrPageGotFocus += new EventHandler(this.pgPaging_OnCurrPageGotFocus);
                this.pgPaging.CurrPageChanged += new Bratadex.Delegate.CurrPageChangedHandler(this.pgPaging_OnCurrPageChanged);

                // The server result arrives through this handler, which lets
                // MyNumberGetRequest_Request's blocking wait finish.
                this.m_MyNumberGetRequest.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(this.MyNumberGetRequest_OnAsyncRequestResultRetrieved);

                // Reached only when every step above succeeded; otherwise the finally block
                // disposes the form.
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }        

        /// <summary>
        /// Disposes the designer container if one was created.
        /// </summary>
        private void DisposeComponents()
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }

        /// <summary>
        /// Designer layout. The cmbStatus item order defines the filter mapping used by loadResult,
        /// with "すべて" first for no filter.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FBSPROP0110));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pgPaging = new FBSPROP0050_Page();
            this.btnMyNumberEditing = new VELRINIXImageButton();
            this.btnMyNumberCancel = new VELRINIXImageButton();
            this.btnBack = new VELRINIXImageButton();
            this.txtItemPurpose2 = new System.Windows.Forms.TextBox();
            this.btnDropList = new VELRINIXImageLabelButton();
            this.txtItemComment = new System.Windows.Forms.RichTextBox();
            this.lblHeadComment = new System.Windows.Forms.Label();
            this.lblItemMakeDate = new System.Windows.Forms.Label();
            this.lblHeadMakeDate = new System.Windows.Forms.Label();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.lblHeadStatus = new System.Windows.Forms.Label();
            this.lblItemPeriodAfter = new System.Windows.Forms.Label();
            this.lblSeparator1 = new System.Windows.Forms.Label();
            this.lblItemPeriodBefore = new System.Windows.Forms.Label();
            this.lblHeadCollectPeriod = new System.Windows.Forms.Label();
            this.lblItemSubject = new System.Windows.Forms.Label();
            this.lblHeadCollectSubject = new System.Windows.Forms.Label();
            this.txtItemPurpose = new System.Windows.Forms.TextBox();
            this.lblHeadPurpose = new System.Windows.Forms.Label();
            this.txtItemTitle = new System.Windows.Forms.TextBox();
            this.lblHeadTitle = new System.Windows.Forms.Label();
            this.lblMessage1 = new VELRINIXLabel();
            this.lblTitle = new VELRINIXLabel();
            this.pictureBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.Controls.Add(this.lblTitle);
            this.pictureBox1.Controls.Add(this.lblMessage1);
            this.pictureBox1.Controls.Add(this.lblHeadTitle);
            this.pictureBox1.Controls.Add(this.txtItemTitle);
            this.pictureBox1.Controls.Add(this.lblHeadPurpose);
            this.pictureBox1.Controls.Add(this.txtItemPurpose);
            this.pictureBox1.Controls.Add(this.lblHeadCollectSubject);
            this.pictureBox1.Controls.Add(this.lblItemSubject);
            this.pictureBox1.Controls.Add(this.lblHeadCollectPeriod);
            this.pictureBox1.Controls.Add(this.lblItemPeriodBefore);
            this.pictureBox1.Controls.Add(this.lblSeparator1);
            this.pictureBox1.Controls.Add(this.lblItemPeriodAfter);
            this.pictureBox1.Controls.Add(this.lblHeadStatus);
            this.pictureBox1.Controls.Add(this.cmbStatus);
            this.pictureBox1.Controls.Add(this.lblHeadMakeDate);
            this.pictureBox1.Controls.Add(this.lblItemMakeDate);
            this.pictureBox1.Controls.Add(this.lblHeadComment);
            this.pictureBox1.Controls.Add(this.txtItemComment);
            this.pictureBox1.Controls.Add(this.txtItemPurpose2);
            this.pictureBox1.Controls.Add(this.btnDropList);
            this.pictureBox1.Location = new System.Drawing.Point(64, 30);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(816, 500);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(10, 14);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.ReadOnly = true;
            this.lblTitle.Size = new System.Drawing.Size(682, 12);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.TabStop = false;
            this.lblTitle.Text = "タイトル別進捗状況管理";
            // 
            // lblMessage1
            // 
            this.lblMessage1.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMessage1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMessage1.Location = new System.Drawing.Point(21, 37);
            this.lblMessage1.Name = "lblMessage1";
            this.lblMessage1.ReadOnly = true;
            this.lblMessage1.Size = new System.Drawing.Size(670, 12);
            this.lblMessage1.TabIndex = 2;
            this.lblMessage1.TabStop = false;
            this.lblMessage1.Text = "各収集対象者のステータスを変更する場合は、「開く」ボタンを選択し、従業員別詳細画面で実施してください。";
            // 
            // lblHeadTitle
            // 
            this.lblHeadTitle.BackColor = System.Drawing.Color.White;
            this.lblHeadTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblHeadTitle.Location = new System.Drawing.Point(44, 65);
            this.lblHeadTitle.Name = "lblHeadTitle";
            this.lblHeadTitle.Size = new System.Drawing.Size(120, 21);
            this.lblHeadTitle.TabIndex = 11;
            this.lblHeadTitle.Text = "タイトル";
            this.lblHeadTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtItemTitle
            // 
            this.txtItemTitle.BackColor = System.Drawing.Color.White;
            this.txtItemTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtItemTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtItemTitle.Location = new System.Drawing.Point(190, 69);
            this.txtItemTitle.Name = "txtItemTitle";
            this.txtItemTitle.ReadOnly = true;
            this.txtItemTitle.Size = new System.Drawing.Size(608, 12);
            this.txtItemTitle.TabIndex = 12;
            this.txtItemTitle.TabStop = false;
            this.txtItemTitle.Text = "タイトルです";
            this.txtItemTitle.WordWrap = false;
            // 
            // lblHeadPurpose
            // 
            this.lblHeadPurpose.BackColor = System.Drawing.Color.White;
            this.lblHeadPurpose.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblHeadPurpose.Location = new System.Drawing.Point(44, 88);
            this.lblHeadPurpose.Name = "lblHeadPurpose";
            this.lblHeadPurpose.Size = new System.Drawing.Size(120, 21);
            this.lblHeadPurpose.TabIndex = 13;
            this.lblHeadPurpose.Text = "利用の目的";
            this.lblHeadPurpose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtItemPurpose
            // 
            this.txtItemPurpose.BackColor = System.Drawing.Color.White;
            this.txtItemPurpose.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtItemPurpose.ForeColor = System.Drawing.Color.Red;
            this.txtItemPurpose.Location = new System.Drawing.Point(190, 92);
            this.txtItemPurpose.Multiline = true;
            this.txtItemPurpose.Name = "txtItemPurpose";
            this.txtItemPurpose.ReadOnly = true;
            this.txtItemPurpose.Size = new System.Drawing.Size(470, 12);
            this.txtItemPurpose.TabIndex = 14;
            this.txtItemPurpose.TabStop = false;
            this.txtItemPurpose.Text = "利用の目的です。";
            this.txtItemPurpose.WordWrap = true;
            // 
            // lblHeadCollectSubject
            // 
            this.lblHeadCollectSubject.BackColor = System.Drawing.Color.White;
            this.lblHeadCollectSubject.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblHeadCollectSubject.Location = new System.Drawing.Point(44, 111);
            this.lblHeadCollectSubject.Name = "lblHeadCollectSubject";
            this.lblHeadCollectSubject.Size = new System.Drawing.Size(120, 21);
            this.lblHeadCollectSubject.TabIndex = 18;
            this.lblHeadCollectSubject.Text = "収集対象者";
            this.lblHeadCollectSubject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblItemSubject
            // 
            this.lblItemSubject.BackColor = System.Drawing.Color.White;
            this.lblItemSubject.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblItemSubject.Location = new System.Drawing.Point(190, 111);
            this.lblItemSubject.Name = "lblItemSubject";
            this.lblItemSubject.Size = new System.Drawing.Size(240, 21);
            this.lblItemSubject.TabIndex = 20;
            this.lblItemSubject.Text = "収集対象者一覧";
            this.lblItemSubject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHeadCollectPeriod
            // 
            this.lblHeadCollectPeriod.BackColor = System.Drawing.Color.White;
            this.lblHeadCollectPeriod.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblHeadCollectPeriod.Location = new System.Drawing.Point(44, 407);
            this.lblHeadCollectPeriod.Name = "lblHeadCollectPeriod";
            this.lblHeadCollectPeriod.Size = new System.Drawing.Size(120, 21);
            this.lblHeadCollectPeriod.TabIndex = 21;
            this.lblHeadCollectPeriod.Text = "収集期間";
            this.lblHeadCollectPeriod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblItemPeriodBefore
            // 
            this.lblItemPeriodBefore.BackColor = System.Drawing.Color.White;
            this.lblItemPeriodBefore.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblItemPeriodBefore.Location = new System.Drawing.Point(190, 407);
            this.lblItemPeriodBefore.Name = "lblItemPeriodBefore";
            this.lblItemPeriodBefore.Size = new System.Drawing.Size(65, 21);
            this.lblItemPeriodBefore.TabIndex = 22;
            this.lblItemPeriodBefore.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSeparator1
            // 
            this.lblSeparator1.BackColor = System.Drawing.Color.White;
            this.lblSeparator1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSeparator1.Location = new System.Drawing.Point(253, 407);
            this.lblSeparator1.Name = "lblSeparator1";
            this.lblSeparator1.Size = new System.Drawing.Size(20, 21);
            this.lblSeparator1.TabIndex = 23;
            this.lblSeparator1.Text = "～";
            this.lblSeparator1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblItemPeriodAfter
            // 
            this.lblItemPeriodAfter.BackColor = System.Drawing.Color.White;
            this.lblItemPeriodAfter.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblItemPeriodAfter.Location = new System.Drawing.Point(270, 407);
            this.lblItemPeriodAfter.Name = "lblItemPeriodAfter";
            this.lblItemPeriodAfter.Size = new System.Drawing.Size(65, 21);
            this.lblItemPeriodAfter.TabIndex = 24;
            this.lblItemPeriodAfter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHeadStatus
            // 
            this.lblHeadStatus.BackColor = System.Drawing.Color.White;
            this.lblHeadStatus.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblHeadStatus.Location = new System.Drawing.Point(571, 111);
            this.lblHeadStatus.Name = "lblHeadStatus";
            this.lblHeadStatus.Size = new System.Drawing.Size(100, 21);
            this.lblHeadStatus.TabIndex = 16;
            this.lblHeadStatus.Text = "ステータス ";
            this.lblHeadStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbStatus
            // 
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Items.AddRange(new object[] {
            "すべて",
            "収集依頼済み",
            "未確認",
            "差し戻し",
            "承認済み",
            "拒否"});
            this.cmbStatus.Location = new System.Drawing.Point(672, 111);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(108, 20);
            this.cmbStatus.TabIndex = 17;
            this.cmbStatus.SelectedIndexChanged += new System.EventHandler(this.cmbStatus_SelectedIndexChanged);
            // 
            // lblHeadMakeDate
            // 
            this.lblHeadMakeDate.BackColor = System.Drawing.Color.White;
            this.lblHeadMakeDate.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblHeadMakeDate.Location = new System.Drawing.Point(44, 430);
            this.lblHeadMakeDate.Name = "lblHeadMakeDate";
            this.lblHeadMakeDate.Size = new System.Drawing.Size(120, 21);
            this.lblHeadMakeDate.TabIndex = 25;
            this.lblHeadMakeDate.Text = "作成日時";
            this.lblHeadMakeDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblItemMakeDate
            // 
            this.lblItemMakeDate.BackColor = System.Drawing.Color.White;
            this.lblItemMakeDate.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblItemMakeDate.Location = new System.Drawing.Point(190, 430);
            this.lblItemMakeDate.Name = "lblItemMakeDate";
            this.lblItemMakeDate.Size = new System.Drawing.Size(120, 21);
            this.lblItemMakeDate.TabIndex = 26;
            this.lblItemMakeDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHeadComment
            // 
            this.lblHeadComment.BackColor = System.Drawing.Color.White;
            this.lblHeadComment.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblHeadComment.Location = new System.Drawing.Point(44, 453);
            this.lblHeadComment.Name = "lblHeadComment";
            this.lblHeadComment.Size = new System.Drawing.Size(120, 21);
            this.lblHeadComment.TabIndex = 27;
            this.lblHeadComment.Text = "コメント";
            this.lblHeadComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtItemComment
            // 
            this.txtItemComment.BackColor = System.Drawing.Color.White;
            this.txtItemComment.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtItemComment.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtItemComment.Location = new System.Drawing.Point(190, 453);
            this.txtItemComment.Name = "txtItemComment";
            this.txtItemComment.ReadOnly = true;
            this.txtItemComment.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.txtItemComment.Size = new System.Drawing.Size(500, 33);
            this.txtItemComment.TabIndex = 28;
            this.txtItemComment.TabStop = false;
            this.txtItemComment.Text = "コメント表示欄です";
            // 
            // txtItemPurpose2
            // 
            this.txtItemPurpose2.BackColor = System.Drawing.Color.White;
            this.txtItemPurpose2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtItemPurpose2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtItemPurpose2.ForeColor = System.Drawing.Color.Red;
            this.txtItemPurpose2.Location = new System.Drawing.Point(190, 88);
            this.txtItemPurpose2.MaxLength = 4;
            this.txtItemPurpose2.Multiline = true;
            this.txtItemPurpose2.Name = "txtItemPurpose2";
            this.txtItemPurpose2.ReadOnly = true;
            this.txtItemPurpose2.Size = new System.Drawing.Size(480, 180);
            this.txtItemPurpose2.TabIndex = 29;
            this.txtItemPurpose2.TabStop = false;
            this.txtItemPurpose2.Visible = false;
            // 
            // btnDropList
            // 
            this.btnDropList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDropList.BackColor = System.Drawing.Color.White;
            this.btnDropList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDropList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDropList.Image = ((System.Drawing.Image)(resources.GetObject("btnDropList.Image")));
            this.btnDropList.ImageHover = null;
            this.btnDropList.ImageInvalid = null;
            this.btnDropList.ImageNormal = null;
            this.btnDropList.Location = new System.Drawing.Point(672, 88);
            this.btnDropList.Margin = new System.Windows.Forms.Padding(0);
            this.btnDropList.Name = "btnDropList";
            this.btnDropList.Size = new System.Drawing.Size(25, 25);
            this.btnDropList.TabIndex = 30;
            // 
            // pgPaging
            // 
            this.pgPaging.BackColor = System.Drawing.Color.White;
            this.pgPaging.CurrPage = 1;
            this.pgPaging.LastPage = 1;
            this.pgPaging.Location = new System.Drawing.Point(460, 406);
            this.pgPaging.Name = "pgPaging";
            this.pgPaging.Size = new System.Drawing.Size(383, 31);
            this.pgPaging.TabIndex = 31;
            this.pgPaging.TabStop = false;
            // 
            // btnMyNumberEditing
            // 
            this.btnMyNumberEditing.AutoSize = true;
            this.btnMyNumberEditing.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnMyNumberEditing.BackColor = System.Drawing.Color.Transparent;
            this.btnMyNumberEditing.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMyNumberEditing.FlatAppearance.BorderSize = 0;
            this.btnMyNumberEditing.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMyNumberEditing.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnMyNumberEditing.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMyNumberEditing.Image = ((System.Drawing.Image)(resources.GetObject("btnMyNumberEditing.Image")));
            this.btnMyNumberEditing.ImageHover = null;
            this.btnMyNumberEditing.ImageInvalid = null;
            this.btnMyNumberEditing.ImageNormal = null;
            this.btnMyNumberEditing.Location = new System.Drawing.Point(560, 532);
            this.btnMyNumberEditing.Margin = new System.Windows.Forms.Padding(0);
            this.btnMyNumberEditing.Name = "btnMyNumberEditing";
            this.btnMyNumberEditing.Size = new System.Drawing.Size(158, 43);
            this.btnMyNumberEditing.TabIndex = 93;
            this.btnMyNumberEditing.UseVisualStyleBackColor = false;
            // 
            // btnMyNumberCancel
            // 
            this.btnMyNumberCancel.AutoSize = true;
            this.btnMyNumberCancel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnMyNumberCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnMyNumberCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMyNumberCancel.FlatAppearance.BorderSize = 0;
            this.btnMyNumberCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMyNumberCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnMyNumberCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMyNumberCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnMyNumberCancel.Image")));
            this.btnMyNumberCancel.ImageHover = null;
            this.btnMyNumberCancel.ImageInvalid = null;
            this.btnMyNumberCancel.ImageNormal = null;
            this.btnMyNumberCancel.Location = new System.Drawing.Point(724, 532);
            this.btnMyNumberCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnMyNumberCancel.Name = "btnMyNumberCancel";
            this.btnMyNumberCancel.Size = new System.Drawing.Size(158, 43);
            this.btnMyNumberCancel.TabIndex = 92;
            this.btnMyNumberCancel.UseVisualStyleBackColor = false;
            // 
            // btnBack
            // 
            this.btnBack.AutoSize = true;
            this.btnBack.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnBack.BackColor = System.Drawing.Color.Transparent;
            this.btnBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBack.FlatAppearance.BorderSize = 0;
            this.btnBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.ImageHover = null;
            this.btnBack.ImageInvalid = null;
            this.btnBack.ImageNormal = null;
            this.btnBack.Location = new System.Drawing.Point(60, 532);
            this.btnBack.Margin = new System.Windows.Forms.Padding(0);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(138, 43);
            this.btnBack.TabIndex = 91;
            this.btnBack.UseVisualStyleBackColor = false;
            // 
            // FBSPROP0110
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(944, 602);
            this.Controls.Add(this.pgPaging);
            this.Controls.Add(this.btnMyNumberEditing);
            this.Controls.Add(this.btnMyNumberCancel);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.pictureBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FBSPROP0110";
            this.ShowIcon = true;
            this.Text = "自動バックアップ\u3000専用ツール";
            this.Load += new System.EventHandler(this.Form_Load);
            this.pictureBox1.ResumeLayout(false);
            this.pictureBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Disposes the designer components when disposing is true.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeComponents();
                }
                finally
                {
                    // In the finally block, so the base form is disposed even if disposing the
                    // components throws.
                    base.Dispose(true);
                }
            }
            else
            {
                // On the finalizer path, only the base class cleanup runs.
                base.Dispose(false);
            }
        }
    }
}
