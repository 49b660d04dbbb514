/*
 * Shows one employee's details read-only and fetches the MyNumber value from the server only on
 * request. SetConnectSettings stores the session and terminal ids and copies them into the file
 * boxes. SetEdit then fills the labels, rebuilds the identity-file boxes (the designer box plus
 * one added box per further file) and the relation-file list, and resizes the control. The
 * control's height follows whichever is lower: the relation-file box or the last identity box.
 * Each resize raises this class's own Layout event. The show button toggles between starting an
 * asynchronous request, whose callback unmasks the value, and masking it again.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using Bratadex.Ctrl;
using Bratadex.Data;
using Bratadex.Delegate;
using Bratadex.EventArgs;
using Bratadex.VELRINIX;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;
using Bratadex.Http.ResponseData;
using Bratadex.Http.Thread;
using Bratadex.Message;

namespace VELRINIX
{
    public partial class FBSPROP0060_SelfInfo : UserControl
    {
        //=======================================================
        //定数
        //-------------------------------------------------------
        #region 定数

        #endregion
        //=======================================================
        //構造体
        //-------------------------------------------------------
        #region 構造体

        #endregion
        //=======================================================
        //列挙体
        //-------------------------------------------------------
        #region 列挙体
        private enum ImgShowNumberButton
        {
            /// <summary>
            /// Indexes into ilShowMyNumber, in the same order as the keys the designer sets for
            /// images 0 to 3. The Show pair is used while the value is masked, and the Hide pair
            /// while it is visible.
            /// </summary>
            MyNumberShow = 0,
            MyNumberShowOver = 1,
            MyNumberHide = 2,
            MyNumberHideOver = 3,
        }
        #endregion
        //=======================================================
        //静的変数
        //-------------------------------------------------------
        #region 静的変数

        #endregion
        //=======================================================
        //静的メソッド
        //-------------------------------------------------------
        #region 静的メソッド

        #endregion
        //=======================================================
        //定数
        //-------------------------------------------------------
        #region 定数

        #endregion
        //=======================================================
        //変数
        //-------------------------------------------------------
        #region 変数
        private List<FBSPROP0070_FileImageBox> m_lstIdentityFile = null;   //  身元確認用ファイルリスト

        private String m_strSessionId = null;       //  セッションＩＤ
        private String m_strTerminalAuthId = null;   //  端末連携ＩＤ
        private String m_strEmployeeId = null;
        /// <summary>
        /// Show means the value is masked and the next click requests it. Hide means the value is
        /// visible and the next click masks it.
        /// </summary>
        private DispType m_enumShowMyNumber = DispType.Show;
        private CInterfaceMyNumberMyNumber m_MyNumberMyNumber = null;
        /// <summary>
        /// Holds the employee id captured when a request starts. The callback compares it with
        /// m_strEmployeeId and drops any reply that arrives after SetEdit has switched to another
        /// employee.
        /// </summary>
        private String m_strRequestEmployeeId = null;
        #endregion

        //=======================================================
        //イベント
        //-------------------------------------------------------
        #region イベント
        //----------------------------------------------
        //発生するイベント
        //----------------------------------------------

        //----------------------------------------------
        //受けるイベント
        //----------------------------------------------
        #region レイアウト(EventHandler)
        #region ℡[Δ|void]OnLayout(object)
        private void rfbRelationFile_OnLayout(object sender, EventArgs e)
        {
            // Uses the same height rule as Expand. With the designer positions, the relation box
            // bottom is 332+54=386 and the identity box bottom is 227+138=365, so the height
            // becomes 386.
            int nBottom = (rfbRelationFile.Bottom);

            // The last list entry is the lowest identity box, because AddIdentityFile places each
            // new box at the bottom of the previous last one.
            FBSPROP0070_FileImageBox fib = (m_lstIdentityFile[m_lstIdentityFile.Count - 1]);
            nBottom = Math.Max(nBottom, fib.Bottom);

            this.Height = nBottom;

            // The class hides UserControl.Layout with its own event, so parents only learn of size
            // changes through these explicit raises.
            raise_Layout(this, new EventArgs());
        }
        #endregion
        #endregion
        //----------------------------------------

        #region VELRINIX ファイルリンククリック(VELRINIXFileLinkClickedHandler)
        #region ℡[Δ|void]OnVELRINIXFileLinkClicked(object,EventArgs)
        private void rfbRelationFile_OnVELRINIXFileLinkClicked(object sender, CFBSFileLinkClickedEventArgs e)
        {
            // Passes the original sender through, so subscribers see the relation box rather than
            // this control.
            raise_VELRINIXFileLinkClicked(sender, e);
        }
        #endregion
        #endregion

        #region コマンド(CommandHandler)
        #region ℡[Δ|void]OnCommand(object,EventArgs)
        private void btnShowMyNumber_OnCommand(object sender, CButtonCommandEventArgs e)
        {
            switch (m_enumShowMyNumber)
            {
                case DispType.Show:
                    {
                        // Skips the click while a request is already in flight. The state stays
                        // Show until the callback flips it. If the session or employee id is
                        // empty, GetMyNumber returns false and nothing happens.
                        if (m_MyNumberMyNumber.IsAsyncBusy() == false)
                        {
                            GetMyNumber();
                        }
                        break;
                    }
                case DispType.Hide:
                    {
                        // Both Image and ImageHover get the Over variant and ImageNormal gets the
                        // plain one, matching the pattern the callback uses for the Hide images.
                        btnShowMyNumber.Image = ilShowMyNumber.Images[(Int32)(ImgShowNumberButton.MyNumberShowOver)];
                        btnShowMyNumber.ImageHover = ilShowMyNumber.Images[(Int32)(ImgShowNumberButton.MyNumberShowOver)];
                        btnShowMyNumber.ImageNormal = ilShowMyNumber.Images[(Int32)(ImgShowNumberButton.MyNumberShow)];
                        // Uses the same twelve-asterisk mask as SetEdit, so the masked look is the
                        // same after a toggle and after a fresh load.
                        lblMyNumberValue.Text = "************";
                        m_enumShowMyNumber = DispType.Show;
                        break;
                    }
            }
        }
        #endregion

        #region ℡[Δ|void]MyNumberMyNumber_OnAsyncRequestResultRetrieved(object,CRequestResultRetrievedEventArgs)
        private void MyNumberMyNumber_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {

            //リクエスト結果を取得
            CRequestResult RequestResult = e.RequestResult;

            //リクエスト正常終了
            if (RequestResult.RequestStatus == RequestStatus.Success)
            {
                // The request reached the server but was refused. The error code comes from the
                // response header, and the alert follows only when VELRINIXInform returns something
                // other than None.
                if (RequestResult.ResponseStatusCode != 200)
                {
                    // On a non-200 reply the state stays Show and the text stays masked, so
                    // another click can retry.
                    Int32 nVELRINIXErrorCode = VELRINIXCommon.VELRINIX_GetMessage(RequestResult.ResponseHeader);

                    if (VELRINIXCommon.VELRINIXInform(RequestResult.ResponseStatusCode, nVELRINIXErrorCode) != DialogResult.None)
                    {
                        VELRINIXCommon.VELRINIXAlert("FBSPROP0060_SelfInfo.cpp", "VELRINIX::FBSPROP0060_SelfInfo::MyNumberMyNumber_OnAsyncRequestResultRetrieved", 365, RequestResult.ResponseStatusCode, nVELRINIXErrorCode);
                    }
                    return;
                }

                //レスポンスデータなしは処理失敗
                if (RequestResult.XmlData == null)
                {
                    // Only logs the raw response; the display and state are unchanged.
                    Debug.WriteLine(RequestResult.XmlString);
                    return;
                }
                CMyNumberMyNumberRoot MyNumberMyNumberRoot = RequestResult.XmlData as CMyNumberMyNumberRoot;

                Debug.WriteLine("マイナンバー個人番号取得");

                // This is an ordinal, case-sensitive comparison. A reply for an employee other
                // than the one now shown is discarded without touching the UI.
                if (String.Compare(m_strRequestEmployeeId, m_strEmployeeId, false) != 0)
                {
                    return;
                }

                String MyNumber = MyNumberMyNumberRoot.MyNumber;

                // Switches the button to the Hide images so the next click reads as masking.
                btnShowMyNumber.Image = ilShowMyNumber.Images[(Int32)(ImgShowNumberButton.MyNumberHideOver)];
                btnShowMyNumber.ImageHover = ilShowMyNumber.Images[(Int32)(ImgShowNumberButton.MyNumberHideOver)];
                btnShowMyNumber.ImageNormal = ilShowMyNumber.Images[(Int32)(ImgShowNumberButton.MyNumberHide)];

                lblMyNumberValue.Text = MyNumber;

                // Only a successful, current reply reaches this point. Any earlier return keeps
                // the state Show.
                m_enumShowMyNumber = DispType.Hide;
            }
            //リクエスト異常終了
            else
            {
                //「証明書の信頼関係を解けませんでした。」の場合
                if ((RequestResult.ResponseStatusCode == 401) &&
                    (String.Compare(RequestResult.ResponseStatusDescription, "Trust Failure", false) == 0))
                {
                    // A 401 status whose description is exactly "Trust Failure" raises message
                    // code MEPCZ126 to subscribers instead of showing anything here.
                    CFBSMessageEventArgs evtMessage = new CFBSMessageEventArgs("FBSPROP0060_SelfInfo.cpp", 344, Bratadex.VELRINIXMessageCode.MEPCZ126, null);
                    raise_VELRINIXMessage(this, evtMessage);
                    return;
                }
                //接続失敗
                else
                {
                    // Any other failed request status raises message code MEPCZ903. Neither branch
                    // changes the button or the masked text.
                    CFBSMessageEventArgs evtMessage = new CFBSMessageEventArgs("FBSPROP0060_SelfInfo.cpp", 353, Bratadex.VELRINIXMessageCode.MEPCZ903, null);
                    raise_VELRINIXMessage(this, evtMessage);
                    return;
                }
            }
        }
        #endregion
        #endregion

        #region PreviewFile発生ハンドラ
        #region ℡[Δ|void]OnBtnMyNumberFilePreviewFile(object,EventArgs)
        /// <summary>
        /// フォルダ・ファイル リンククリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fibMyNumberFile_OnPreviewFile(object sender, CPreviewFileEventArgs e)
        {
            // Forwards with the original sender, so the receiver can tell which file box asked for
            // a preview.
            raise_PreviewFile(sender, e);
        }
        #endregion
        #region ℡[Δ|void]OnBtnMyNumberFilePreviewFile(object,EventArgs)
        /// <summary>
        /// フォルダ・ファイル リンククリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fibIdentityFile_OnPreviewFile(object sender, CPreviewFileEventArgs e)
        {
            // This handler is also attached to every box that AddIdentityFile creates. One handler
            // serves all identity boxes, and the sender tells them apart.
            raise_PreviewFile(sender, e);
        }
        #endregion
        #endregion

        //-------------------------------------------------------
        #region §[パブリック|セキュリティ]レイアウト(EventHandler)
        public new event EventHandler Layout = null;
        #region ℡[abstract|void|virtual]OnLayout(object,EventArgs)
        /// <summary>
        /// Does nothing when no one has subscribed.
        /// </summary>
        protected void raise_Layout(Object value0, EventArgs value1)
        {
            if (Layout != null)
                Layout(value0, value1);
        }
        #endregion
        #endregion
        //-------------------------------------------------------
        #region VELRINIX Message(VELRINIXMessageHandler)
        public event VELRINIXMessageHandler VELRINIXMessage = null;

        /// <summary>
        /// Does nothing when no one has subscribed. This control does not display these messages
        /// itself.
        /// </summary>
        protected void raise_VELRINIXMessage(Object value0, CFBSMessageEventArgs value1)
        {
            if (VELRINIXMessage != null)
                VELRINIXMessage(value0, value1);
        }
        #endregion
        #region §[パブリック]VELRINIXFileLinkClicked(VELRINIXFileLinkClickedHandler)
        /// <summary>
        /// Is raised only when a link in the relation-file box is clicked, as forwarded by
        /// rfbRelationFile_OnVELRINIXFileLinkClicked.
        /// </summary>
        public event VELRINIXFileLinkClickedHandler VELRINIXFileLinkClicked = null;
        #region ℡[Δ|void]OnVELRINIXFileLinkClicked(object,EventArgs)
        protected void raise_VELRINIXFileLinkClicked(Object value0, CFBSFileLinkClickedEventArgs value1)
        {
            if (VELRINIXFileLinkClicked != null)
                VELRINIXFileLinkClicked(value0, value1);
        }
        #endregion
        #endregion
        //-------------------------------------------------------
        #region PreviewFile(PreviewFileHandler)
        public event PreviewFileHandler PreviewFile = null;

        /// <summary>
        /// Is raised for preview requests from the MyNumber box and from every identity box.
        /// </summary>
        protected void raise_PreviewFile(Object value0, CPreviewFileEventArgs value1)
        {
            if (PreviewFile != null)
                PreviewFile(value0, value1);
        }
        #endregion
        #region §[パブリック]SetConnectSettings(string,string)
        /// <summary>
        /// Returns false and keeps the previous settings when the session id is null or empty. The
        /// terminal id is stored as given, even if null. GetMyNumber refuses to run until a session
        /// id is stored here.
        /// </summary>
        public Boolean SetConnectSettings(String strSessionId, String strTerminalAuthId)
        {
            if (String.IsNullOrEmpty(strSessionId) == true)
            {
                return (false);
            }

            m_strSessionId = strSessionId;
            m_strTerminalAuthId = strTerminalAuthId;

            // The MyNumber box receives the session id from the parameter, while the identity
            // boxes read it from the field just set. Both hold the same value.
            fibMyNumberFile.SessionId = strSessionId;
            fibMyNumberFile.TerminalAuthId = m_strTerminalAuthId;

            // The list already contains fibIdentityFile from the constructor, so the designer box
            // is updated in this loop too. Boxes added later copy the fields when they are
            // created.
            if (m_lstIdentityFile != null)
            {
                Int32 nCount = m_lstIdentityFile.Count;
                for (Int32 nCnt = 0; nCnt < nCount; nCnt++)
                {
                    FBSPROP0070_FileImageBox fib = m_lstIdentityFile[nCnt];
                    fib.SessionId = m_strSessionId;
                    fib.TerminalAuthId = m_strTerminalAuthId;
                }
            }
            return (true);
        }
        #endregion
        #region §[パブリック]SetEdit(CEmployee)
        /// <summary>
        /// Returns false for a null employee, or as soon as any file fails to load. An early return
        /// skips every later section, which keeps whatever it showed before.
        /// </summary>
        public Boolean SetEdit(CEmployee Employee)
        {
            if (Employee == null)
            {
                return (false);
            }

            // Moves the rows before they are filled, so a non-employee record gets the compacted
            // layout without a department row.
            LayoutDisp(Employee.ControlType);

            // Starts every newly loaded employee in the masked state.
            m_enumShowMyNumber = DispType.Show;

            // Replacing the id here causes the callback to ignore any reply still pending for the
            // previous employee.
            m_strEmployeeId = Employee.EmployeeId;

            String strControlTypeValue;
            // Any ControlType other than Employee gets the second label text.
            if (Employee.ControlType == (Int32)ControlType.Employee)
            {
                strControlTypeValue = "従業員";
            }
            else
            {
                strControlTypeValue = "個人事業主";
            }
            lblControlTypeValue.Text = strControlTypeValue;
            txtControlNumber.Text = Employee.ControlNumber;
            txtDepartment.Text = Employee.Department;
            // Parts are joined with a single space. A null part concatenates as empty, so two null
            // names give " ".
            txtFullName.Text = Employee.LastName + " " + Employee.FirstName;
            txtFullNameKana.Text = Employee.LastNameKana + " " + Employee.FirstNameKana;

            // Only whether Employee.MyNumber is empty is used here. The displayed value always
            // comes from the server through GetMyNumber, and the button is hidden when there is
            // nothing to fetch.
            if (String.IsNullOrEmpty(Employee.MyNumber) == true)
            {
                lblMyNumberValue.Text = "";
                btnShowMyNumber.Visible = false;
            }
            else
            {
                lblMyNumberValue.Text = "************";
                btnShowMyNumber.Visible = true;
            }
            txtEmail.Text = Employee.Email;
            txtAddress.Text = Employee.Address;
            lblBirthdayValue.Text = Employee.Birthday;

            //マイナンバー通知書
            fibMyNumberFile.Mode = FileImageBoxMode.Detail;
            fibMyNumberFile.Type = FileImageBoxType.MyNumberFile;
            // Clears the box before a new source is set. When MyNumberFile is null, the box stays
            // initialized with no file.
            fibMyNumberFile.Initialize();

            if(Employee.MyNumberFile != null)
            {
                CEmployeeFile FileInfo = Employee.MyNumberFile;
                // A failure here returns before the identity list is trimmed.
                if (fibMyNumberFile.SetSource(FileInfo) == false)
                {
                    return (false);
                }
            }

            //身元確認用ファイルリスト
            while (m_lstIdentityFile.Count > 1)
            {
                // Removes boxes from the end until only fibIdentityFile is left. Each box is
                // unsubscribed, taken off the control and disposed, so no handler or window
                // outlives it.
                FBSPROP0070_FileImageBox fibOld = m_lstIdentityFile[m_lstIdentityFile.Count - 1];
                m_lstIdentityFile.RemoveAt(m_lstIdentityFile.Count - 1);
                fibOld.PreviewFile -= new PreviewFileHandler(fibIdentityFile_OnPreviewFile);
                this.Controls.Remove(fibOld);
                fibOld.Dispose();
            }
            // Recomputes the height after the removals, before any new boxes are added.
            Expand();

            fibIdentityFile.Mode = FileImageBoxMode.Detail;
            fibIdentityFile.Type = FileImageBoxType.IdentityFile;
            fibIdentityFile.Initialize();

            if (Employee.IdentityFileList != null)
            {
                Int32 nCount = Employee.IdentityFileList.Count;
                for (Int32 nCnt = 0; nCnt < nCount; nCnt++)
                {
                    CEmployeeFile FileInfo = Employee.IdentityFileList[nCnt];

                    //先頭は、失敗したら失敗
                    if (nCnt == 0)
                    {
                        // The first file reuses the designer box. For example, three files leave
                        // fibIdentityFile plus two added boxes, and the list count is 3.
                        if (fibIdentityFile.SetSource(FileInfo) == false)
                        {
                            return (false);
                        }
                    }
                    //２個め以降は、インスタンスを作る
                    else
                    {
                        // Each call places the new box below the current last one, so the boxes
                        // stack in list order.
                        if (AddIdentityFile(FileInfo) == false)
                        {
                            return (false);
                        }
                    }
                }
            }

            //関連ファイル／フォルダ
            rfbRelationFile.RemoveAllFiles();
            // RemoveAllFiles runs first, so a null list leaves the relation box empty.
            if (Employee.RelationFileList != null)
            {
                Int32 nCount = Employee.RelationFileList.Count;
                for (Int32 nCnt = 0; nCnt < nCount; nCnt++)
                {
                    CEmployeeRelationFile FileInfo = Employee.RelationFileList[nCnt];
                    if (rfbRelationFile.AddFile(FileInfo) == false)
                    {
                        return (false);
                    }
                }
            }

            return (true);
        }
        #endregion
        #region §[パブリック]Expand()
        /// <summary>
        /// Relies on the list never being empty; the constructor's entry guarantees this. The
        /// height is set to the larger bottom, for example max(386, 365) = 386 with the designer
        /// layout.
        /// </summary>
        public void Expand()
        {
            int nBottom = (rfbRelationFile.Bottom);

            FBSPROP0070_FileImageBox fib = (m_lstIdentityFile[m_lstIdentityFile.Count - 1]);
            nBottom = Math.Max(nBottom, fib.Bottom);

            this.Height = nBottom;

            raise_Layout(this, new EventArgs());
        }
        #endregion
        #region §[パブリック]AddIdentityFile(CEmployeeFile)
        /// <summary>
        /// The box is added to Controls and to the list before SetSource runs. When SetSource
        /// fails, the method returns false with the box still in place and without recomputing the
        /// height.
        /// </summary>
        public Boolean AddIdentityFile(CEmployeeFile IdentityFile)
        {
            //身元確認用ファイル最後尾を基準とする
            Int32 nTargetTop = (m_lstIdentityFile[m_lstIdentityFile.Count - 1]).Bottom;

            //身元確認用ファイルエリアを生成
            FBSPROP0070_FileImageBox Item = new FBSPROP0070_FileImageBox();
            // Adding the control here, before it is configured, makes it a child of this control,
            // so SetEdit can remove and dispose it later.
            this.Controls.Add(Item);

            //身元確認用ファイルリストに登録
            m_lstIdentityFile.Add(Item);

            Item.Mode = FileImageBoxMode.Detail;
            Item.Type = FileImageBoxType.IdentityFile;

            // The box copies the ids stored at this moment. SetConnectSettings also updates every
            // listed box later.
            Item.SessionId = m_strSessionId;
            Item.TerminalAuthId = m_strTerminalAuthId;

            // The box lines up with the designer box's left edge. Its top is the previous last
            // box's bottom, for example 365 under the designer box.
            Item.Left = fibIdentityFile.Left;
            Item.Top = nTargetTop;

            Item.PreviewFile += new PreviewFileHandler(fibIdentityFile_OnPreviewFile);

            // A null file leaves the new box initialized but empty.
            if (IdentityFile != null)
            {
                if (Item.SetSource(IdentityFile) == false)
                {
                    return false;
                }
            }

            // Repeats Expand's rule now that the new box is the last list entry.
            int nBottom = (rfbRelationFile.Bottom);

            FBSPROP0070_FileImageBox fib = (m_lstIdentityFile[m_lstIdentityFile.Count - 1]);
            nBottom = Math.Max(nBottom, fib.Bottom);
            this.Height = nBottom;

            raise_Layout(this, new EventArgs());
            return true;
        }
        #endregion
        
        #region §[パブリック]GetMyNumber()
        /// <summary>
        /// Returns false without sending anything when the session id or employee id is empty. A
        /// true return only means the request was started; the result arrives in
        /// MyNumberMyNumber_OnAsyncRequestResultRetrieved.
        /// </summary>
        public Boolean GetMyNumber()
        {
            if (String.IsNullOrEmpty(m_strSessionId) == true)
            {
                return (false);
            }

            if (String.IsNullOrEmpty(m_strEmployeeId) == true)
            {
                return (false);
            }

            m_MyNumberMyNumber.SessionId = m_strSessionId;
            m_MyNumberMyNumber.TerminalAuthId = m_strTerminalAuthId;
            m_MyNumberMyNumber.Id = m_strEmployeeId;
            // Records which employee this request is for, so the callback can recognize a reply
            // that has gone stale.
            m_strRequestEmployeeId = m_strEmployeeId;
            m_MyNumberMyNumber.IdType = (Int32)(IdType.ByEmployeeId);

            // Returns immediately. The busy check in btnShowMyNumber_OnCommand prevents a second
            // request while this one is pending.
            m_MyNumberMyNumber.AsyncRequest();

            return true;
        }
        #endregion
        #region §[パブリック]LayoutDisp(Int32)
        /// <summary>
        /// Employee records use the designer positions. Any other type hides the department row and
        /// moves each later row up 30 pixels, for example the name row from 142 to 112.
        /// </summary>
        public void LayoutDisp(Int32 nControlType)
        {
            if (nControlType == (Int32)ControlType.Employee)
            {
                lblDepartment.Visible = true;
                txtDepartment.Visible = true;
                lblFullName.Top = Convert.ToInt32(142);
                txtFullName.Top = Convert.ToInt32(142);
                lblFullNameKana.Top = Convert.ToInt32(172);
                txtFullNameKana.Top = Convert.ToInt32(172);
                lblMyNumber.Top = Convert.ToInt32(202);
                lblMyNumberValue.Top = Convert.ToInt32(202);
                // The button sits 10 pixels above its label row (192 against 202) to centre its
                // 30-pixel height on the 12-pixel text.
                btnShowMyNumber.Top = Convert.ToInt32(192);
                lblEmail.Top = Convert.ToInt32(232);
                txtEmail.Top = Convert.ToInt32(232);
                lblAddress.Top = Convert.ToInt32(262);
                txtAddress.Top = Convert.ToInt32(262);
                lblBirthday.Top = Convert.ToInt32(292);
                lblBirthdayValue.Top = Convert.ToInt32(292);
            }
            else
            {
                // Only the detail rows move. picLine2, the relation box and the file boxes keep
                // their designer positions.
                lblDepartment.Visible = false;
                txtDepartment.Visible = false;
                lblFullName.Top = Convert.ToInt32(112);
                txtFullName.Top = Convert.ToInt32(112);
                lblFullNameKana.Top = Convert.ToInt32(142);
                txtFullNameKana.Top = Convert.ToInt32(142);
                lblMyNumber.Top = Convert.ToInt32(172);
                lblMyNumberValue.Top = Convert.ToInt32(172);
                btnShowMyNumber.Top = Convert.ToInt32(162);
                lblEmail.Top = Convert.ToInt32(202);
                txtEmail.Top = Convert.ToInt32(202);
                lblAddress.Top = Convert.ToInt32(232);
                txtAddress.Top = Convert.ToInt32(232);
                lblBirthday.Top = Convert.ToInt32(262);
                lblBirthdayValue.Top = Convert.ToInt32(262);
            }
        }
        #endregion
        //----------------------------------------------
        //主な処理
        //----------------------------------------------

        //=======================================================
        //コンストラクタ・デストラクタ
        //-------------------------------------------------------
        #region コンストラクタ
        public FBSPROP0060_SelfInfo()
        {
            // Transparent-background support is needed because the designer sets BackColor to
            // Transparent on this control.
            base.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            base.SetStyle(ControlStyles.UserPaint, true);
            base.SetStyle(ControlStyles.ResizeRedraw, true);
            // The list and the request object are created before InitializeComponent, so neither
            // is null once the control exists.
            m_lstIdentityFile = new List<FBSPROP0070_FileImageBox>();
            m_MyNumberMyNumber = new CInterfaceMyNumberMyNumber();

            InitializeComponent();

            // Handlers are attached only after InitializeComponent, because the child controls do
            // not exist before it runs.
            rfbRelationFile.Layout +=new EventHandler(rfbRelationFile_OnLayout);
            rfbRelationFile.VELRINIXFileLinkClicked += new VELRINIXFileLinkClickedHandler(rfbRelationFile_OnVELRINIXFileLinkClicked);
            btnShowMyNumber.Command += new ButtonCommandHandler(btnShowMyNumber_OnCommand);
            m_MyNumberMyNumber.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(MyNumberMyNumber_OnAsyncRequestResultRetrieved);
            fibMyNumberFile.PreviewFile += new PreviewFileHandler(fibMyNumberFile_OnPreviewFile);
            fibIdentityFile.PreviewFile += new PreviewFileHandler(fibIdentityFile_OnPreviewFile);

            // Makes the designer box the first list entry. Expand, AddIdentityFile and
            // rfbRelationFile_OnLayout all index Count - 1 and depend on the list never being
            // empty.
            m_lstIdentityFile.Add(fibIdentityFile);

            // Sets the relation-file box to read-only display.
            rfbRelationFile.SetEditable(false);
        }

        #endregion
        #endregion
    }
}
