using System.Windows.Forms;

namespace VELRINIX
{
    public partial class FBSPROP0050_SearchBox
    {
        /// <summary>
        /// Gathers the search keys (a "-" or "すべて" choice leaves the key out) and raises
        /// SearchEmployee. A date chosen only in part, or one that does not exist, raises error
        /// 109 with the field's name; an end date before the start date raises 110.
        /// </summary>
        protected void btnSearch_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
        {
            string strFromDate;
            string strToDate;
            if (!this.ReadDate(this.cmbFromYear, this.cmbFromMonth, this.cmbFromDay, out strFromDate))
            {
                raise_VELRINIXMessageCode(this, new Bratadex.EventArgs.CFBSErrorEventArgs(109, "開始日"));
                return;
            }
            if (!this.ReadDate(this.cmbToYear, this.cmbToMonth, this.cmbToDay, out strToDate))
            {
                raise_VELRINIXMessageCode(this, new Bratadex.EventArgs.CFBSErrorEventArgs(109, "終了日"));
                return;
            }
            if (strFromDate != null && strToDate != null && string.CompareOrdinal(strToDate, strFromDate) < 0)
            {
                raise_VELRINIXMessageCode(this, new Bratadex.EventArgs.CFBSErrorEventArgs(110, null));
                return;
            }

            Bratadex.Query.CEmployee query = new Bratadex.Query.CEmployee();
            query.ControlType = this.cmbControlType.SelectedIndex - 1;
            query.ControlNumber = this.txtControlNumber.Text;
            query.Department = this.txtDepartment.Text;
            query.LastName = this.txtLastName.Text;
            query.FirstName = this.txtFirmstName.Text;
            query.LastNameKana = this.txtLastNameKana.Text;
            query.FirstNameKana = this.txtFirstNameKana.Text;
            query.Address = this.txtAddress.Text;
            query.MyNumberStatus = this.cmbMyNumberStatus.SelectedIndex - 1;
            query.MyNumberFile = this.cmbMyNumberFileStatus.SelectedIndex - 1;
            query.IdentityFile = this.cmbIdentitiyFileStatus.SelectedIndex - 1;
            query.MyNumberDateFrom = strFromDate;
            query.MyNumberDateTo = strToDate;
            raise_SearchEmployee(this, new Bratadex.EventArgs.CSearchEmployeeEventArgs(query));
        }

        /// <summary>The date as YYYYMMDD, null when nothing is chosen; false when it is incomplete or does not exist.</summary>
        private bool ReadDate(ComboBox cmbYear, ComboBox cmbMonth, ComboBox cmbDay, out string strDate)
        {
            strDate = null;
            if (!Module1.isDateSelected(cmbYear, cmbMonth, cmbDay))
            {
                return true;
            }
            if (cmbYear.SelectedIndex <= 0 || cmbMonth.SelectedIndex <= 0 || cmbDay.SelectedIndex <= 0)
            {
                return false;
            }
            int nYear = int.Parse(cmbYear.Text);
            if (cmbDay.SelectedIndex > System.DateTime.DaysInMonth(nYear, cmbMonth.SelectedIndex))
            {
                return false;
            }
            strDate = cmbYear.Text + cmbMonth.Text + cmbDay.Text;
            return true;
        }
    }
}
