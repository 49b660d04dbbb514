/*
 * Shows a confirmation screen for registering one employee record and, when the execute button is
 * pressed, starts an asynchronous request through one CInterfaceMyNumberCreateEmployee instance
 * created in the constructor. Show1 must be called first: it stores the session id, terminal auth
 * id, employee and return form, fills the EmployeeInfo control, and places this form where the
 * return form sits. The execute handler copies the stored employee and its families onto the
 * request object, and the result arrives through the handler the constructor subscribes. The back
 * button hides this form and reopens the return form at this form's position.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using Bratadex.Http.VELRINIX;

namespace VELRINIX
{
    /// <summary>
    /// 従業員・個人事業主情報の作成共通画面クラスです
    /// </summary>
    public partial class FBSPROP0211 : VELRINIXExForm
    {
        /// <summary>
        /// One request object is reused for every press of the execute button; its properties are
        /// overwritten on each press, and the result handler is attached to it once in the
        /// constructor.
        /// </summary>
        private CInterfaceMyNumberCreateEmployee m_MyNumberCreateEmployee;
        private string m_strSessionId;
        private string m_strTerminalAuthId;
        /// <summary>
        /// Set only by Show1; the execute button does nothing while it is null.
        /// </summary>
        private Bratadex.Data.CEmployee m_Employee;
        /// <summary>
        /// Kept across calls: Show1 with a null frmBackTo leaves an earlier value, including one
        /// set through BackTo, in place.
        /// </summary>
        private VELRINIXExForm m_frmBackTo;
        
        /// <summary>
        /// 画面を表示します
        /// </summary>
        /// <param name="strSessionId"></param>
        /// <param name="strTerminalAuthId"></param>
        /// <param name="Employee"></param>
        /// <param name="frmBackTo"></param>
        /// <returns></returns>
        public bool Show1(
            string strSessionId,
            string strTerminalAuthId,
            Bratadex.Data.CEmployee Employee,
            VELRINIXExForm frmBackTo)
        {
            // Both checks run before any field is written, so a rejected call leaves the form's
            // state unchanged and the form not shown.
            if (string.IsNullOrEmpty(strSessionId))
                return false;
            if (Employee == null)
                return false;
            if (frmBackTo != null)
                m_frmBackTo = frmBackTo;
            // The fields are stored before SetEdit runs, so if SetEdit fails they still hold the
            // new values even though Show1 returns false and the form is not shown.
            m_strSessionId = strSessionId;
            m_strTerminalAuthId = strTerminalAuthId;
            m_Employee = Employee;
            if (!this.EmployeeInfo.SetEdit(Employee))
            {
                // 表示に失敗
                Module1.ShowMessage(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
                return false;
            }
            // Copying the return form's position makes this screen appear where the previous one
            // was; a disposed form is skipped.
            if (frmBackTo != null &&
                frmBackTo.IsDisposed == false)
            {
                this.Location = frmBackTo.Location;
                this.setLocation(this.Location);
            }
            this.Show();
            this.Activate();
            // Clearing ActiveControl leaves no control focused when the screen appears.
            this.ActiveControl = null;
            return true;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FBSPROP0211()
        {
            // bInit becomes true only after every step below succeeds; if any step throws, the
            // finally block disposes the half-built form and the exception still reaches the
            // caller.
            bool bInit = false;
            try
            {
                // インスタンスの作成
                m_MyNumberCreateEmployee = new CInterfaceMyNumberCreateEmployee();

                //
                // この呼び出しは、Windows フォーム デザイナで必要です。
                //
                this.InitializeComponent();

                // ロード
                this.Load += new EventHandler(this.Form_Load);
                // コマンドボタン
                this.btnExecute.Command += new Bratadex.Delegate.ButtonCommandHandler(btnExecute_OnCommand);
                // Handlers are attached after InitializeComponent because the buttons do not exist
                // before it runs.
                this.btnBack.Command += new Bratadex.Delegate.ButtonCommandHandler(btnBack_OnCommand);
                // 非同期関連
                m_MyNumberCreateEmployee.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(MyNumberCreateEmployee_OnAsyncRequestResultRetrieved);
                bInit = true;
            }
            finally
            {
                if (bInit == false)
                    this.Dispose(true);
            }
        }

        /// <summary>
        /// ロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 実行ボタン押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExecute_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
        {
            // m_Employee stays null until Show1 gets past its checks, so a press before that is
            // ignored.
            if (m_Employee == null)
                return;
            // The processing screen comes first, and the request is started only at the end, after
            // every parameter below has been set.
            this.dispProcessingScreen("処理中", true);
            // 通信インスタンスにパラメータを設定
            m_MyNumberCreateEmployee.SessionId = m_strSessionId;
            m_MyNumberCreateEmployee.TerminalAuthId = m_strTerminalAuthId;
            // Every scalar field of the employee is copied on each press, so values from a
            // previous press never remain on the shared request object.
            m_MyNumberCreateEmployee.ControlType = m_Employee.ControlType;
            m_MyNumberCreateEmployee.ControlNumber = m_Employee.ControlNumber;
            m_MyNumberCreateEmployee.Department = m_Employee.Department;
            m_MyNumberCreateEmployee.LastName = m_Employee.LastName;
            m_MyNumberCreateEmployee.FirstName = m_Employee.FirstName;
            m_MyNumberCreateEmployee.LastNameKana = m_Employee.LastNameKana;
            m_MyNumberCreateEmployee.FirstNameKana = m_Employee.FirstNameKana;
            m_MyNumberCreateEmployee.Email = m_Employee.Email;
            m_MyNumberCreateEmployee.Address = m_Employee.Address;
            m_MyNumberCreateEmployee.Birthday = m_Employee.Birthday;
            // FamilyList is assigned only when there is at least one family member; with none
            // it is left cleared.
            m_MyNumberCreateEmployee.FamilyList = null;
            if (m_Employee.Families != null)
            {
                // Each family becomes one new CInterfaceDataMyNumberEmployeeFamily in the same
                // order; for example two families give a FamilyList of two entries, index 0 then
                // 1. Only the name, kana name and birthday fields are copied.
                int nFamilyCount = m_Employee.Families.Count;
                if (nFamilyCount > 0)
                {
                    m_MyNumberCreateEmployee.FamilyList = new List<CInterfaceDataMyNumberEmployeeFamily>();
                    for (int i = 0; i < nFamilyCount; i++)
                    {
                        Bratadex.Data.CEmployeeFamily EmployeeFamily = m_Employee.Families[i];
                        CInterfaceDataMyNumberEmployeeFamily MyNumberFamily = new CInterfaceDataMyNumberEmployeeFamily();
                        MyNumberFamily.LastName = EmployeeFamily.LastName;
                        MyNumberFamily.FirstName = EmployeeFamily.FirstName;
                        MyNumberFamily.LastNameKana = EmployeeFamily.LastNameKana;
                        MyNumberFamily.FirstNameKana = EmployeeFamily.FirstNameKana;
                        MyNumberFamily.Birthday = EmployeeFamily.Birthday;
                        m_MyNumberCreateEmployee.FamilyList.Add(MyNumberFamily);
                    }
                }
            }
            // 通信開始
            m_MyNumberCreateEmployee.AsyncRequest();
        }

        /// <summary>
        /// 戻るボタン押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBack_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
        {
            // The form is only hidden, not disposed, so its fields and the request object stay
            // alive and Show1 can be called on it again.
            this.Hide();
            VELRINIXExForm frmBackTo = m_frmBackTo;
            if (frmBackTo != null &&
                frmBackTo.IsDisposed == false)
            {
                // The return form takes this form's position, so a window moved here carries its
                // place back to the previous screen; if the return form is null or disposed, this
                // handler only hides this form.
                m_frmBackTo.setLocation(this.Location);
                m_frmBackTo.Location = this.Location;
                m_frmBackTo.Show();
                m_frmBackTo.Activate();
            }
        }

        /// <summary>
        /// 親画面へ内容の引渡しを行う場合にセッションIDを渡す用のプロパティ
        /// </summary>
        public string SessionId
        {
            get
            {
                return m_strSessionId;
            }
            set
            {
                // Setting this after Show1 changes the session id sent on the next execute press.
                m_strSessionId = value;
            }
        }

        /// <summary>
        /// 端末認証Idを渡す用のプロパティ
        /// </summary>
        public string TerminalAuthId
        {
            get
            {
                return m_strTerminalAuthId;
            }
            set
            {
                // Setting this after Show1 changes the terminal auth id sent on the next execute
                // press.
                m_strTerminalAuthId = value;
            }
        }

        /// <summary>
        /// 戻る場合の画面を設定します
        /// </summary>
        public VELRINIXExForm BackTo
        {
            get
            {
                return m_frmBackTo;
            }
            set
            {
                // Overrides the form the back button returns to; Show1 replaces it only when given
                // a non-null form.
                m_frmBackTo = value;
            }
        }
    }
}
