/*
 * Builds the layout of the collapsible search-criteria user control and releases its components on
 * disposal. The constructor calls InitializeComponent first, so every field below exists before
 * buttons are wired and combo boxes are filled. The narrow strip pnlSaerch2 and the full criteria
 * grid both start at the control's origin, and ShowControls shows one or the other.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Bratadex.Delegate;
using Bratadex.EventArgs;

namespace VELRINIX
{
    public partial class FBSPROP0050_SearchBox : UserControl
    {
        #region private fields
        private System.Windows.Forms.Label lblControlType;
        private System.Windows.Forms.ComboBox cmbControlType;
        private System.Windows.Forms.Label lblControlNumber;
        private System.Windows.Forms.TextBox txtControlNumber;
        private System.Windows.Forms.Label lblDepartment;
        private System.Windows.Forms.TextBox txtDepartment;
        private System.Windows.Forms.Label lblFullName;
        private global::BratadexPlaceholderTextBox txtLastName;
        private global::BratadexPlaceholderTextBox txtFirmstName;
        private System.Windows.Forms.Label lblFullNameKana;
        private global::BratadexPlaceholderTextBox txtLastNameKana;
        private global::BratadexPlaceholderTextBox txtFirstNameKana;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label lblMyNumberStatus;
        private System.Windows.Forms.ComboBox cmbMyNumberStatus;
        private System.Windows.Forms.Label lblMyNumberFileStatus;
        private System.Windows.Forms.Label lblMyNumberFileStatus2;
        private System.Windows.Forms.ComboBox cmbMyNumberFileStatus;
        private System.Windows.Forms.Label lblIdentityFileStatus;
        private System.Windows.Forms.Label lblIdentityFileStatus2;
        private System.Windows.Forms.ComboBox cmbIdentitiyFileStatus;
        private System.Windows.Forms.Label lblFromToDate;
        private System.Windows.Forms.ComboBox cmbFromYear;
        private System.Windows.Forms.Label lblFromYear;
        private System.Windows.Forms.ComboBox cmbFromMonth;
        private System.Windows.Forms.Label lblFromMonth;
        private System.Windows.Forms.ComboBox cmbFromDay;
        private System.Windows.Forms.Label lblFromDay;
        private System.Windows.Forms.Label lblFromTo;
        private System.Windows.Forms.ComboBox cmbToYear;
        private System.Windows.Forms.Label lblToYear;
        private System.Windows.Forms.ComboBox cmbToMonth;
        private System.Windows.Forms.Label lblToMonth;
        private System.Windows.Forms.ComboBox cmbToDay;
        private System.Windows.Forms.Label lblToDay;
        /// <summary>
        /// This 895x40 strip holds only btnExpand. When the box is collapsed, the control shrinks
        /// to the strip's height.
        /// </summary>
        private System.Windows.Forms.Panel pnlSaerch2;
        private FBSPROP0050_ImageButton btnExpand;
        /// <summary>
        /// It is added to the control itself rather than the strip, so ShowControls hides it
        /// together with the criteria fields.
        /// </summary>
        private FBSPROP0050_ImageButton btnCollapse;
        private FBSPROP0050_ImageButton btnSearch;


        #region private methods

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // A true flag means Dispose was called explicitly, so the owned container is released
            // as well; with false, only the base runs.
            if (disposing != false)
            { try {
                this.DisposeComponents();

            } finally {
                // This runs in finally so the base control is still torn down even if disposing
                // the container throws.
                base.Dispose(disposing);
            } }
            else
            {
                base.Dispose(disposing);
            }
            return;
        }

        private void DisposeComponents()
        {
            // If no container was created, there is nothing to release and the step is skipped.
            System.ComponentModel.Container container = this.components;
            if (container != null)
            { 
                container.Dispose();
            }
            return;
        }
        #endregion
        #endregion
        #region private fields
        private System.ComponentModel.Container components;
        #endregion


        #region private methods

        /// <summary>
        /// Layout is suspended on the strip and on the control while children are created and
        /// sized. It is resumed and performed once at the end, so all positions are computed in one
        /// pass. Images are read from resources keyed by this type.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblControlType = new System.Windows.Forms.Label();
            this.cmbControlType = new System.Windows.Forms.ComboBox();
            this.lblControlNumber = new System.Windows.Forms.Label();
            this.txtControlNumber = new System.Windows.Forms.TextBox();
            this.lblDepartment = new System.Windows.Forms.Label();
            this.txtDepartment = new System.Windows.Forms.TextBox();
            this.lblFullName = new System.Windows.Forms.Label();
            this.txtLastName = new BratadexPlaceholderTextBox();
            this.txtFirmstName = new BratadexPlaceholderTextBox();
            this.lblFullNameKana = new System.Windows.Forms.Label();
            this.txtLastNameKana = new BratadexPlaceholderTextBox();
            this.txtFirstNameKana = new BratadexPlaceholderTextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.lblMyNumberStatus = new System.Windows.Forms.Label();
            this.cmbMyNumberStatus = new System.Windows.Forms.ComboBox();
            this.lblMyNumberFileStatus = new System.Windows.Forms.Label();
            this.lblMyNumberFileStatus2 = new System.Windows.Forms.Label();
            this.cmbMyNumberFileStatus = new System.Windows.Forms.ComboBox();
            this.lblIdentityFileStatus = new System.Windows.Forms.Label();
            this.lblIdentityFileStatus2 = new System.Windows.Forms.Label();
            this.cmbIdentitiyFileStatus = new System.Windows.Forms.ComboBox();
            this.lblFromToDate = new System.Windows.Forms.Label();
            this.cmbFromYear = new System.Windows.Forms.ComboBox();
            this.lblFromYear = new System.Windows.Forms.Label();
            this.cmbFromMonth = new System.Windows.Forms.ComboBox();
            this.lblFromMonth = new System.Windows.Forms.Label();
            this.cmbFromDay = new System.Windows.Forms.ComboBox();
            this.lblFromDay = new System.Windows.Forms.Label();
            this.lblFromTo = new System.Windows.Forms.Label();
            this.cmbToYear = new System.Windows.Forms.ComboBox();
            this.lblToYear = new System.Windows.Forms.Label();
            this.cmbToMonth = new System.Windows.Forms.ComboBox();
            this.lblToMonth = new System.Windows.Forms.Label();
            this.cmbToDay = new System.Windows.Forms.ComboBox();
            this.lblToDay = new System.Windows.Forms.Label();
            this.pnlSaerch2 = new System.Windows.Forms.Panel();
            this.btnExpand = new FBSPROP0050_ImageButton();

            this.btnCollapse = new FBSPROP0050_ImageButton();
            this.btnSearch = new FBSPROP0050_ImageButton();

            this.pnlSaerch2.SuspendLayout();
            this.SuspendLayout();

            //
            // lblControlType
            //
            this.lblControlType.AutoSize = true;
            this.lblControlType.BackColor = System.Drawing.Color.White;
            this.lblControlType.Location = new System.Drawing.Point(9, 12);
            this.lblControlType.Name = "lblControlType";
            this.lblControlType.Size = new System.Drawing.Size(29, 12);
            this.lblControlType.TabIndex = 0;
            this.lblControlType.Text = "区分";
            this.lblControlType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // cmbControlType
            //
            this.cmbControlType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbControlType.FormattingEnabled = true;
            this.cmbControlType.Location = new System.Drawing.Point(123, 8);
            this.cmbControlType.Name = "cmbControlType";
            this.cmbControlType.Size = new System.Drawing.Size(90, 20);
            this.cmbControlType.TabIndex = 1;
            //
            // lblControlNumber
            //
            this.lblControlNumber.AutoSize = true;
            this.lblControlNumber.BackColor = System.Drawing.Color.White;
            this.lblControlNumber.Location = new System.Drawing.Point(9, 37);
            this.lblControlNumber.Name = "lblControlNumber";
            this.lblControlNumber.Size = new System.Drawing.Size(83, 12);
            this.lblControlNumber.TabIndex = 2;
            this.lblControlNumber.Text = "社員・管理番号";
            this.lblControlNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtControlNumber
            //
            this.txtControlNumber.Location = new System.Drawing.Point(123, 34);
            this.txtControlNumber.Name = "txtControlNumber";
            this.txtControlNumber.Size = new System.Drawing.Size(140, 19);
            this.txtControlNumber.TabIndex = 3;
            //
            // lblDepartment
            //
            this.lblDepartment.AutoSize = true;
            this.lblDepartment.BackColor = System.Drawing.Color.White;
            this.lblDepartment.Location = new System.Drawing.Point(291, 37);
            this.lblDepartment.Name = "lblDepartment";
            this.lblDepartment.Size = new System.Drawing.Size(29, 12);
            this.lblDepartment.TabIndex = 4;
            this.lblDepartment.Text = "部署";
            this.lblDepartment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtDepartment
            //
            this.txtDepartment.Location = new System.Drawing.Point(332, 34);
            this.txtDepartment.Name = "txtDepartment";
            this.txtDepartment.Size = new System.Drawing.Size(140, 19);
            this.txtDepartment.TabIndex = 5;
            //
            // lblFullName
            //
            this.lblFullName.AutoSize = true;
            this.lblFullName.BackColor = System.Drawing.Color.White;
            this.lblFullName.Location = new System.Drawing.Point(9, 62);
            this.lblFullName.Name = "lblFullName";
            this.lblFullName.Size = new System.Drawing.Size(29, 12);
            this.lblFullName.TabIndex = 6;
            this.lblFullName.Text = "氏名";
            this.lblFullName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtLastName
            //
            this.txtLastName.Location = new System.Drawing.Point(123, 59);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(140, 19);
            this.txtLastName.TabIndex = 7;
            this.txtLastName.WatermarkText = "姓";
            //
            // txtFirmstName
            //
            this.txtFirmstName.Location = new System.Drawing.Point(293, 59);
            this.txtFirmstName.Name = "txtFirmstName";
            this.txtFirmstName.Size = new System.Drawing.Size(140, 19);
            this.txtFirmstName.TabIndex = 8;
            this.txtFirmstName.WatermarkText = "名";
            //
            // lblFullNameKana
            //
            this.lblFullNameKana.AutoSize = true;
            this.lblFullNameKana.BackColor = System.Drawing.Color.White;
            this.lblFullNameKana.Location = new System.Drawing.Point(9, 87);
            this.lblFullNameKana.Name = "lblFullNameKana";
            this.lblFullNameKana.Size = new System.Drawing.Size(48, 12);
            this.lblFullNameKana.TabIndex = 9;
            this.lblFullNameKana.Text = "氏名カナ";
            this.lblFullNameKana.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtLastNameKana
            //
            this.txtLastNameKana.Location = new System.Drawing.Point(123, 84);
            this.txtLastNameKana.Name = "txtLastNameKana";
            this.txtLastNameKana.Size = new System.Drawing.Size(140, 19);
            this.txtLastNameKana.TabIndex = 10;
            this.txtLastNameKana.WatermarkText = "セイ";
            //
            // txtFirstNameKana
            //
            this.txtFirstNameKana.Location = new System.Drawing.Point(293, 84);
            this.txtFirstNameKana.Name = "txtFirstNameKana";
            this.txtFirstNameKana.Size = new System.Drawing.Size(140, 19);
            this.txtFirstNameKana.TabIndex = 11;
            this.txtFirstNameKana.WatermarkText = "メイ";
            //
            // lblAddress
            //
            this.lblAddress.AutoSize = true;
            this.lblAddress.BackColor = System.Drawing.Color.White;
            this.lblAddress.Location = new System.Drawing.Point(9, 112);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(29, 12);
            this.lblAddress.TabIndex = 12;
            this.lblAddress.Text = "住所";
            this.lblAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtAddress
            //
            this.txtAddress.Location = new System.Drawing.Point(123, 109);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(310, 19);
            this.txtAddress.TabIndex = 13;
            //
            // lblMyNumberStatus
            //
            this.lblMyNumberStatus.AutoSize = true;
            this.lblMyNumberStatus.BackColor = System.Drawing.Color.White;
            this.lblMyNumberStatus.Location = new System.Drawing.Point(9, 138);
            this.lblMyNumberStatus.Name = "lblMyNumberStatus";
            this.lblMyNumberStatus.Size = new System.Drawing.Size(101, 12);
            this.lblMyNumberStatus.TabIndex = 14;
            this.lblMyNumberStatus.Text = "個人番号登録状況";
            this.lblMyNumberStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // cmbMyNumberStatus
            //
            this.cmbMyNumberStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMyNumberStatus.FormattingEnabled = true;
            this.cmbMyNumberStatus.Location = new System.Drawing.Point(123, 134);
            this.cmbMyNumberStatus.Name = "cmbMyNumberStatus";
            this.cmbMyNumberStatus.Size = new System.Drawing.Size(80, 20);
            this.cmbMyNumberStatus.TabIndex = 15;
            //
            // lblMyNumberFileStatus
            //
            this.lblMyNumberFileStatus.AutoSize = true;
            this.lblMyNumberFileStatus.BackColor = System.Drawing.Color.White;
            this.lblMyNumberFileStatus.Location = new System.Drawing.Point(233, 138);
            this.lblMyNumberFileStatus.Name = "lblMyNumberFileStatus";
            this.lblMyNumberFileStatus.Size = new System.Drawing.Size(123, 12);
            this.lblMyNumberFileStatus.TabIndex = 16;
            this.lblMyNumberFileStatus.Text = "個人番号確認用ファイル";
            this.lblMyNumberFileStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblMyNumberFileStatus2
            //
            this.lblMyNumberFileStatus2.AutoSize = true;
            this.lblMyNumberFileStatus2.BackColor = System.Drawing.Color.White;
            this.lblMyNumberFileStatus2.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)128));
            this.lblMyNumberFileStatus2.Location = new System.Drawing.Point(354, 139);
            this.lblMyNumberFileStatus2.Name = "lblMyNumberFileStatus2";
            this.lblMyNumberFileStatus2.Size = new System.Drawing.Size(120, 11);
            this.lblMyNumberFileStatus2.TabIndex = 17;
            this.lblMyNumberFileStatus2.Text = "(マイナンバー通知カード等)";
            this.lblMyNumberFileStatus2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // cmbMyNumberFileStatus
            //
            this.cmbMyNumberFileStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMyNumberFileStatus.FormattingEnabled = true;
            this.cmbMyNumberFileStatus.Location = new System.Drawing.Point(480, 134);
            this.cmbMyNumberFileStatus.Name = "cmbMyNumberFileStatus";
            this.cmbMyNumberFileStatus.Size = new System.Drawing.Size(70, 20);
            this.cmbMyNumberFileStatus.TabIndex = 18;
            //
            // lblIdentityFileStatus
            //
            this.lblIdentityFileStatus.AutoSize = true;
            this.lblIdentityFileStatus.BackColor = System.Drawing.Color.White;
            this.lblIdentityFileStatus.Location = new System.Drawing.Point(579, 138);
            this.lblIdentityFileStatus.Name = "lblIdentityFileStatus";
            this.lblIdentityFileStatus.Size = new System.Drawing.Size(99, 12);
            this.lblIdentityFileStatus.TabIndex = 19;
            this.lblIdentityFileStatus.Text = "身元確認用ファイル";
            this.lblIdentityFileStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblIdentityFileStatus2
            //
            this.lblIdentityFileStatus2.AutoSize = true;
            this.lblIdentityFileStatus2.BackColor = System.Drawing.Color.White;
            this.lblIdentityFileStatus2.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)128));
            this.lblIdentityFileStatus2.Location = new System.Drawing.Point(681, 139);
            this.lblIdentityFileStatus2.Name = "lblIdentityFileStatus2";
            this.lblIdentityFileStatus2.Size = new System.Drawing.Size(77, 11);
            this.lblIdentityFileStatus2.TabIndex = 20;
            this.lblIdentityFileStatus2.Text = "(運転免許証等)";
            this.lblIdentityFileStatus2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // cmbIdentitiyFileStatus
            //
            this.cmbIdentitiyFileStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIdentitiyFileStatus.FormattingEnabled = true;
            this.cmbIdentitiyFileStatus.Location = new System.Drawing.Point(771, 134);
            this.cmbIdentitiyFileStatus.Name = "cmbIdentitiyFileStatus";
            this.cmbIdentitiyFileStatus.Size = new System.Drawing.Size(70, 20);
            this.cmbIdentitiyFileStatus.TabIndex = 21;
            //
            // lblFromToDate
            //
            this.lblFromToDate.AutoSize = true;
            this.lblFromToDate.BackColor = System.Drawing.Color.White;
            this.lblFromToDate.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)128));
            this.lblFromToDate.Location = new System.Drawing.Point(9, 164);
            this.lblFromToDate.Name = "lblFromToDate";
            this.lblFromToDate.Size = new System.Drawing.Size(89, 12);
            this.lblFromToDate.TabIndex = 22;
            this.lblFromToDate.Text = "個人番号登録日";
            this.lblFromToDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // cmbFromYear
            //
            this.cmbFromYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFromYear.FormattingEnabled = true;
            this.cmbFromYear.Location = new System.Drawing.Point(123, 160);
            this.cmbFromYear.Name = "cmbFromYear";
            this.cmbFromYear.Size = new System.Drawing.Size(64, 20);
            this.cmbFromYear.TabIndex = 23;
            //
            // lblFromYear
            //
            this.lblFromYear.AutoSize = true;
            this.lblFromYear.BackColor = System.Drawing.Color.White;
            this.lblFromYear.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)128));
            this.lblFromYear.Location = new System.Drawing.Point(193, 164);
            this.lblFromYear.Name = "lblFromYear";
            this.lblFromYear.Size = new System.Drawing.Size(17, 12);
            this.lblFromYear.TabIndex = 24;
            this.lblFromYear.Text = "年";
            this.lblFromYear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // cmbFromMonth
            //
            this.cmbFromMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFromMonth.FormattingEnabled = true;
            this.cmbFromMonth.Location = new System.Drawing.Point(216, 160);
            this.cmbFromMonth.Name = "cmbFromMonth";
            this.cmbFromMonth.Size = new System.Drawing.Size(43, 20);
            this.cmbFromMonth.TabIndex = 25;
            //
            // lblFromMonth
            //
            this.lblFromMonth.AutoSize = true;
            this.lblFromMonth.BackColor = System.Drawing.Color.White;
            this.lblFromMonth.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)128));
            this.lblFromMonth.Location = new System.Drawing.Point(265, 164);
            this.lblFromMonth.Name = "lblFromMonth";
            this.lblFromMonth.Size = new System.Drawing.Size(17, 12);
            this.lblFromMonth.TabIndex = 26;
            this.lblFromMonth.Text = "月";
            this.lblFromMonth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // cmbFromDay
            //
            this.cmbFromDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFromDay.FormattingEnabled = true;
            this.cmbFromDay.Location = new System.Drawing.Point(288, 160);
            this.cmbFromDay.Name = "cmbFromDay";
            this.cmbFromDay.Size = new System.Drawing.Size(43, 20);
            this.cmbFromDay.TabIndex = 27;
            //
            // lblFromDay
            //
            this.lblFromDay.AutoSize = true;
            this.lblFromDay.BackColor = System.Drawing.Color.White;
            this.lblFromDay.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)128));
            this.lblFromDay.Location = new System.Drawing.Point(337, 164);
            this.lblFromDay.Name = "lblFromDay";
            this.lblFromDay.Size = new System.Drawing.Size(17, 12);
            this.lblFromDay.TabIndex = 28;
            this.lblFromDay.Text = "日";
            this.lblFromDay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // lblFromTo
            //
            this.lblFromTo.AutoSize = true;
            this.lblFromTo.BackColor = System.Drawing.Color.White;
            this.lblFromTo.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)128));
            this.lblFromTo.Location = new System.Drawing.Point(360, 164);
            this.lblFromTo.Name = "lblFromTo";
            this.lblFromTo.Size = new System.Drawing.Size(17, 12);
            this.lblFromTo.TabIndex = 29;
            this.lblFromTo.Text = "～";
            this.lblFromTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // cmbToYear
            //
            this.cmbToYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbToYear.FormattingEnabled = true;
            this.cmbToYear.Location = new System.Drawing.Point(383, 160);
            this.cmbToYear.Name = "cmbToYear";
            this.cmbToYear.Size = new System.Drawing.Size(64, 20);
            this.cmbToYear.TabIndex = 30;
            //
            // lblToYear
            //
            this.lblToYear.AutoSize = true;
            this.lblToYear.BackColor = System.Drawing.Color.White;
            this.lblToYear.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)128));
            this.lblToYear.Location = new System.Drawing.Point(453, 164);
            this.lblToYear.Name = "lblToYear";
            this.lblToYear.Size = new System.Drawing.Size(17, 12);
            this.lblToYear.TabIndex = 31;
            this.lblToYear.Text = "年";
            this.lblToYear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // cmbToMonth
            //
            this.cmbToMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbToMonth.FormattingEnabled = true;
            this.cmbToMonth.Location = new System.Drawing.Point(476, 160);
            this.cmbToMonth.Name = "cmbToMonth";
            this.cmbToMonth.Size = new System.Drawing.Size(43, 20);
            this.cmbToMonth.TabIndex = 32;
            //
            // lblToMonth
            //
            this.lblToMonth.AutoSize = true;
            this.lblToMonth.BackColor = System.Drawing.Color.White;
            this.lblToMonth.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)128));
            this.lblToMonth.Location = new System.Drawing.Point(525, 164);
            this.lblToMonth.Name = "lblToMonth";
            this.lblToMonth.Size = new System.Drawing.Size(17, 12);
            this.lblToMonth.TabIndex = 33;
            this.lblToMonth.Text = "月";
            this.lblToMonth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // cmbToDay
            //
            this.cmbToDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbToDay.FormattingEnabled = true;
            this.cmbToDay.Location = new System.Drawing.Point(548, 160);
            this.cmbToDay.Name = "cmbToDay";
            this.cmbToDay.Size = new System.Drawing.Size(43, 20);
            this.cmbToDay.TabIndex = 34;
            //
            // lblToDay
            //
            this.lblToDay.AutoSize = true;
            this.lblToDay.BackColor = System.Drawing.Color.White;
            this.lblToDay.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)128));
            this.lblToDay.Location = new System.Drawing.Point(597, 164);
            this.lblToDay.Name = "lblToDay";
            this.lblToDay.Size = new System.Drawing.Size(17, 12);
            this.lblToDay.TabIndex = 35;
            this.lblToDay.Text = "日";
            this.lblToDay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pnlSaerch2
            //
            this.pnlSaerch2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlSaerch2.BackgroundImage = ((System.Drawing.Image)(new System.Resources.ResourceManager(typeof(FBSPROP0050_SearchBox)).GetObject("pnlSaerch2.BackgroundImage")));
            this.pnlSaerch2.Controls.Add(this.btnExpand);
            this.pnlSaerch2.Location = new System.Drawing.Point(0, 0);
            this.pnlSaerch2.Name = "pnlSaerch2";
            this.pnlSaerch2.Size = new System.Drawing.Size(895, 40);
            this.pnlSaerch2.TabIndex = 163;
            //
            // btnExpand
            //
            this.btnExpand.BackColor = System.Drawing.Color.Transparent;
            this.btnExpand.Image = ((System.Drawing.Image)(new System.Resources.ResourceManager(typeof(FBSPROP0050_SearchBox)).GetObject("btnExpand.Image")));
            this.btnExpand.ImageHover = ((System.Drawing.Image)(new System.Resources.ResourceManager(typeof(FBSPROP0050_SearchBox)).GetObject("btnExpand.ImageHover")));
            this.btnExpand.ImageNormal = ((System.Drawing.Image)(new System.Resources.ResourceManager(typeof(FBSPROP0050_SearchBox)).GetObject("btnExpand.ImageNormal")));
            this.btnExpand.Location = new System.Drawing.Point(860, 7);
            this.btnExpand.Margin = new System.Windows.Forms.Padding(0);
            this.btnExpand.Name = "btnExpand";
            this.btnExpand.Size = new System.Drawing.Size(26, 26);
            this.btnExpand.TabIndex = 0;
            //
            // btnCollapse
            //
            this.btnCollapse.BackColor = System.Drawing.Color.Transparent;
            this.btnCollapse.Image = ((System.Drawing.Image)(new System.Resources.ResourceManager(typeof(FBSPROP0050_SearchBox)).GetObject("btnCollapse.Image")));
            this.btnCollapse.ImageHover = ((System.Drawing.Image)(new System.Resources.ResourceManager(typeof(FBSPROP0050_SearchBox)).GetObject("btnCollapse.ImageHover")));
            this.btnCollapse.ImageNormal = ((System.Drawing.Image)(new System.Resources.ResourceManager(typeof(FBSPROP0050_SearchBox)).GetObject("btnCollapse.ImageNormal")));
            this.btnCollapse.Location = new System.Drawing.Point(860, 201);
            this.btnCollapse.Margin = new System.Windows.Forms.Padding(0);
            this.btnCollapse.Name = "btnCollapse";
            this.btnCollapse.Size = new System.Drawing.Size(26, 26);
            this.btnCollapse.TabIndex = 37;
            //
            // btnSearch
            //
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.Image = ((System.Drawing.Image)(new System.Resources.ResourceManager(typeof(FBSPROP0050_SearchBox)).GetObject("btnSearch.Image")));
            this.btnSearch.ImageHover = ((System.Drawing.Image)(new System.Resources.ResourceManager(typeof(FBSPROP0050_SearchBox)).GetObject("btnSearch.ImageHover")));
            this.btnSearch.ImageNormal = ((System.Drawing.Image)(new System.Resources.ResourceManager(typeof(FBSPROP0050_SearchBox)).GetObject("btnSearch.ImageNormal")));
            this.btnSearch.Location = new System.Drawing.Point(378, 184);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(138, 43);
            this.btnSearch.TabIndex = 36;
            //
            // $this
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(new System.Resources.ResourceManager(typeof(FBSPROP0050_SearchBox)).GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.lblToDay);
            this.Controls.Add(this.cmbToDay);
            this.Controls.Add(this.lblToMonth);
            this.Controls.Add(this.lblToYear);
            this.Controls.Add(this.cmbToMonth);
            this.Controls.Add(this.cmbToYear);
            this.Controls.Add(this.lblFromDay);
            this.Controls.Add(this.cmbFromDay);
            this.Controls.Add(this.lblFromMonth);
            this.Controls.Add(this.lblFromYear);
            this.Controls.Add(this.cmbFromMonth);
            this.Controls.Add(this.cmbFromYear);
            this.Controls.Add(this.pnlSaerch2);
            this.Controls.Add(this.lblFromTo);
            this.Controls.Add(this.lblFromToDate);
            this.Controls.Add(this.cmbIdentitiyFileStatus);
            this.Controls.Add(this.lblIdentityFileStatus2);
            this.Controls.Add(this.lblIdentityFileStatus);
            this.Controls.Add(this.cmbMyNumberFileStatus);
            this.Controls.Add(this.lblMyNumberFileStatus2);
            this.Controls.Add(this.lblMyNumberFileStatus);
            this.Controls.Add(this.cmbMyNumberStatus);
            this.Controls.Add(this.lblMyNumberStatus);
            this.Controls.Add(this.cmbControlType);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.txtFirstNameKana);
            this.Controls.Add(this.txtLastNameKana);
            this.Controls.Add(this.lblFullNameKana);
            this.Controls.Add(this.txtFirmstName);
            this.Controls.Add(this.txtLastName);
            this.Controls.Add(this.lblFullName);
            this.Controls.Add(this.txtDepartment);
            this.Controls.Add(this.lblDepartment);
            this.Controls.Add(this.txtControlNumber);
            this.Controls.Add(this.lblControlNumber);
            this.Controls.Add(this.lblControlType);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnCollapse);
            this.Name = "FBSPROP0050_SearchBox";
            this.Size = new System.Drawing.Size(895, 235);
            this.pnlSaerch2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

            return;
        }
        #endregion
    }
}
