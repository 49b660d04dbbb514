namespace VELRINIX
{
    public partial class FBSPROP0050_SearchBox
    {
        #region events

        public event global::Bratadex.Delegate.VELRINIXErrorHandler VELRINIXMessageCode;
        protected void raise_VELRINIXMessageCode(object value0, Bratadex.EventArgs.CFBSErrorEventArgs value1)
        { 
            if (VELRINIXMessageCode != null)
            { 
                VELRINIXMessageCode(value0, value1);
            }
            return;
        }

        public event global::Bratadex.Delegate.SearchEmployeeHandler SearchEmployee;
        protected void raise_SearchEmployee(object value0, Bratadex.EventArgs.CSearchEmployeeEventArgs value1)
        {
            if (SearchEmployee != null)
            {
                SearchEmployee(value0, value1);
            }
            return;
        }

        #endregion

        #region event handlers

        protected void btnCollapse_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
        { 
            this.ShowControls(false);
            return;
        }

        protected void btnExpand_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
        { 
            this.ShowControls(true);
            return;
        }
        #endregion

        #region public methods

        public event System.EventHandler BoxCollapse;
        protected void raise_BoxCollapse(object value0, System.EventArgs value1)
        { 
            if (BoxCollapse != null)
            {
                BoxCollapse(value0, value1);
            }
            return;
        }
        
        public event System.EventHandler BoxExpand;
        protected void raise_BoxExpand(object value0, System.EventArgs value1)
        { 
            if (BoxExpand != null)
            {
                BoxExpand(value0, value1);
            }
            return;
        }

        public void ShowControls(bool bVisible)
        { 
            if (bVisible == true)
            { 
                this.pnlSaerch2.Visible = false;

                this.Height = 235;
            }
            else
            { 
                this.Height = this.pnlSaerch2.Height;

                this.pnlSaerch2.Visible = true; 
                this.pnlSaerch2.Left = 0;
                this.pnlSaerch2.Top = 0; 
            }


            this.lblFromToDate.Visible = bVisible; 
            this.cmbFromYear.Visible = bVisible;
            this.cmbFromMonth.Visible = bVisible; 
            this.cmbFromDay.Visible = bVisible; 
            this.cmbToYear.Visible = bVisible; 
            this.cmbToMonth.Visible = bVisible; 
            this.cmbToDay.Visible = bVisible;
            this.lblFromYear.Visible = bVisible; 
            this.lblFromMonth.Visible = bVisible;
            this.lblFromDay.Visible = bVisible; 
            this.lblFromTo.Visible = bVisible;
            this.lblToYear.Visible = bVisible; 
            this.lblToMonth.Visible = bVisible; 
            this.lblToDay.Visible = bVisible;
                                     
            this.cmbIdentitiyFileStatus.Visible = bVisible; 
            this.lblIdentityFileStatus2.Visible = bVisible;
            this.lblIdentityFileStatus.Visible = bVisible;
            this.cmbMyNumberFileStatus.Visible = bVisible; 
            this.lblMyNumberFileStatus2.Visible = bVisible;
            this.lblMyNumberFileStatus.Visible = bVisible; 
            this.cmbMyNumberStatus.Visible = bVisible;
            this.lblMyNumberStatus.Visible = bVisible; 
            this.cmbControlType.Visible = bVisible;
            this.txtAddress.Visible = bVisible; 
            this.lblAddress.Visible = bVisible; 
            this.txtFirstNameKana.Visible = bVisible; 
            this.txtLastNameKana.Visible = bVisible; 
            this.lblFullNameKana.Visible = bVisible; 
            this.txtFirmstName.Visible = bVisible;
            this.txtLastName.Visible = bVisible; 
            this.lblFullName.Visible = bVisible; 
            this.txtDepartment.Visible = bVisible; 
            this.lblDepartment.Visible = bVisible; 
            this.txtControlNumber.Visible = bVisible; 
            this.lblControlNumber.Visible = bVisible; 
            this.lblControlType.Visible = bVisible;
            this.btnSearch.Visible = bVisible; 
            this.btnCollapse.Visible = bVisible;

            if (bVisible == true)
            { 
                raise_BoxExpand(this, new System.EventArgs());
            }
            else
            { 
                raise_BoxCollapse(this, new System.EventArgs());
            }

            return;
        }

        public void SearchKeyInit()
        {
            /* 区分 を初期化 */
            this.cmbControlType.SelectedIndex = 0;
            /* 社員・管理番号 を初期化 */
            this.txtControlNumber.Text = "";
            /* 部署 を初期化 */
            this.txtDepartment.Text = "";
            /* 氏 を初期化 */
            this.txtLastName.Text = "";
            /* 名 を初期化 */
            this.txtFirmstName.Text = "";
            /* 氏名カナ姓を初期化 */
            this.txtLastNameKana.Text = "";
            /* 氏名カナ名を初期化 */
            this.txtFirstNameKana.Text = "";
            /* 住所を初期化 */
            this.txtAddress.Text = "";
            /* 個人番号登録状況を初期化 */
            this.cmbMyNumberStatus.SelectedIndex = 0;

            /* 個人番号確認用ファイル を初期化 */
            this.cmbMyNumberFileStatus.SelectedIndex = 0;
            /* 身元確認用ファイル を初期化 */
            this.cmbIdentitiyFileStatus.SelectedIndex = 0;
            /* 個人番号登録日FROMを初期化 */
            this.cmbFromYear.SelectedIndex = 0;
            this.cmbFromMonth.SelectedIndex = 0;
            this.cmbFromDay.SelectedIndex = 0;
            /* 個人番号登録日TOを初期化 */
            this.cmbToYear.SelectedIndex = 0;
            this.cmbToMonth.SelectedIndex = 0;
            this.cmbToDay.SelectedIndex = 0;
            return;
        }

        public bool SearchKeyIsEmpty()
        {
            /* 区分 */
            if (this.cmbControlType.SelectedIndex != 0)
            { 
                return false;             
            }
            /* 社員・管理番号 */
            if (this.txtControlNumber.Text.CompareTo("") != 0)
            { 
                return false;             
            }
            /* 部署 */
            if (this.txtDepartment.Text.CompareTo("") != 0)
            { 
                return false;             
            }
            /* 氏 */
            if (this.txtLastName.Text.CompareTo("") != 0)
            { 
                return false;             
            }
            /* 名 */
            if (this.txtFirmstName.Text.CompareTo("") != 0)
            { 
                return false;             
            }
            /* 氏名カナ姓*/
            if (this.txtLastNameKana.Text.CompareTo("") != 0)
            { 
                return false;             
            }
            /* 氏名カナ名*/
            if (this.txtFirstNameKana.Text.CompareTo("") != 0)
            { 
                return false;             
            }
            /* 住所 */
            if (this.txtAddress.Text.CompareTo("") != 0)
            { 
                return false;             
            }
            /* 個人番号登録状況 */
            if (this.cmbMyNumberStatus.SelectedIndex != 0)
            {
                return false;
            }

            /* 個人番号確認用ファイル */
            if (this.cmbMyNumberFileStatus.SelectedIndex != 0)
            {
                return false;
            }
            /* 身元確認用ファイル */
            if (this.cmbIdentitiyFileStatus.SelectedIndex != 0)
            {
                return false;
            }
            /* 個人番号登録日FROM */
            if (Module1.isDateSelected(this.cmbFromYear, this.cmbFromMonth, this.cmbFromDay) == true)
            {
                return false;
            }
            /* 個人番号登録日TO */
            if (Module1.isDateSelected(this.cmbToYear, this.cmbToMonth, this.cmbToDay) == true)
            {
                return false;
            }
            return true;
        }

        #endregion

        #region constructor/destructor

        public FBSPROP0050_SearchBox()
        { try {
            this.InitializeComponent();

            this.btnCollapse.Command += new Bratadex.Delegate.ButtonCommandHandler(this.btnCollapse_OnCommand);
            this.btnExpand.Command   += new Bratadex.Delegate.ButtonCommandHandler(this.btnExpand_OnCommand);
            this.btnSearch.Command   += new Bratadex.Delegate.ButtonCommandHandler(this.btnSearch_OnCommand);


            this.pnlSaerch2.Visible = false;

            /// <summary>
            /// 検索キー１　区分
            /// </summary>
            this.cmbControlType.Items.Add("すべて");
            this.cmbControlType.Items.Add("従業員");
            this.cmbControlType.Items.Add("個人事業主");
            this.cmbControlType.SelectedIndex = 0;

            /// <summary>
            /// 検索キー１　個人番号登録状況
            /// </summary>
            this.cmbMyNumberStatus.Items.Add("-");
            this.cmbMyNumberStatus.Items.Add("未登録");
            this.cmbMyNumberStatus.Items.Add("登録済み");
           
            this.cmbMyNumberStatus.SelectedIndex = 0;


            /// <summary>
            /// 検索キー１　マイナンバー提出物状況
            /// </summary>
            this.cmbMyNumberFileStatus.Items.Add("-");
            this.cmbMyNumberFileStatus.Items.Add("未登録");
            this.cmbMyNumberFileStatus.Items.Add("登録済み");
            this.cmbMyNumberFileStatus.SelectedIndex = 0;

            /// <summary>
            /// 検索キー１　身元確認書類状況
            /// </summary>
            this.cmbIdentitiyFileStatus.Items.Add("-");
            this.cmbIdentitiyFileStatus.Items.Add("未登録");
            this.cmbIdentitiyFileStatus.Items.Add("登録済み");
            this.cmbIdentitiyFileStatus.SelectedIndex = 0;

            /// <summary>
            /// 検索キー１　マイナンバー登録日
            /// </summary>
            this.cmbFromYear.Items.Add("-");
            this.cmbToYear.Items.Add("-");
            for (int iPos1 = 2016; iPos1 <= System.DateTime.Now.Year; iPos1++)
            {
                this.cmbFromYear.Items.Add(string.Format("{0:D4}", iPos1));
                this.cmbToYear.Items.Add(string.Format("{0:D4}", iPos1));
            }
            this.cmbFromYear.SelectedIndex = 0;
            this.cmbToYear.SelectedIndex = 0;

            this.cmbFromMonth.Items.Add("-");
            this.cmbToMonth.Items.Add("-");
            for (int iPos1 = 1; iPos1 <= 12; iPos1++)
            {
                this.cmbFromMonth.Items.Add(string.Format("{0:D2}", iPos1));
                this.cmbToMonth.Items.Add(string.Format("{0:D2}", iPos1));
            }
            this.cmbFromMonth.SelectedIndex = 0;
            this.cmbToMonth.SelectedIndex = 0;

            this.cmbFromDay.Items.Add("-");
            this.cmbToDay.Items.Add("-");
            for (int iPos1 = 1; iPos1 <= 31; iPos1++)
            {
                this.cmbFromDay.Items.Add(string.Format("{0:D2}", iPos1));
                this.cmbToDay.Items.Add(string.Format("{0:D2}", iPos1));
            }
            this.cmbFromDay.SelectedIndex = 0;
            this.cmbToDay.SelectedIndex = 0;

        } catch { base.Dispose(true); throw; } }

        #endregion
    }
}
