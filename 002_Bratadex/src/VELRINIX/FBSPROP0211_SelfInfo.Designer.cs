using Bratadex;
using Bratadex.Ctrl;
using Bratadex.Data;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace VELRINIX
{
  public class FBSPROP0211_SelfInfo : UserControl
  {
    private Label lblTitle;
    private PictureBox picLine1;
    private Label lblControlType;
    private Label lblControlTypeValue;
    private Label lblControlNumber;
    private CDragableTextBox txtControlNumber;
    private Label lblDepartment;
    private CDragableTextBox txtDepartment;
    private Label lblFullName;
    private CDragableTextBox txtFullName;
    private Label lblFullNameKana;
    private CDragableTextBox txtFullNameKana;
    private Label lblEmail;
    private CDragableTextBox txtEmail;
    private Label lblAddress;
    private CDragableTextBox txtAddress;
    private Label lblBirthday;
    private Label lblBirthdayValue;
    private Container components = null;

    public string ControlType
    {
      get
      {
        return this.lblControlTypeValue.Text;
      }
      set
      {
        this.lblControlTypeValue.Text = value;
      }
    }

    public string ControlNumber
    {
      get
      {
        return this.txtControlNumber.Text;
      }
      set
      {
        this.txtControlNumber.Text = value;
      }
    }

    public string Department
    {
      get
      {
        return this.txtDepartment.Text;
      }
      set
      {
        this.txtDepartment.Text = value;
      }
    }

    public string FullName
    {
      get
      {
        return this.txtFullName.Text;
      }
      set
      {
        this.txtFullName.Text = value;
      }
    }

    public string FullNameKana
    {
      get
      {
        return this.txtFullNameKana.Text;
      }
      set
      {
        this.txtFullNameKana.Text = value;
      }
    }

    public string Email
    {
      get
      {
        return this.txtEmail.Text;
      }
      set
      {
        this.txtEmail.Text = value;
      }
    }

    public string Address
    {
      get
      {
        return this.txtAddress.Text;
      }
      set
      {
        this.txtAddress.Text = value;
      }
    }

    public string Birthday
    {
      get
      {
        return this.lblBirthdayValue.Text;
      }
      set
      {
        this.lblBirthdayValue.Text = value;
      }
    }

    public bool SetEdit(CEmployee Employee)
    {
      if (Employee == null)
        return false;
      int controlType = Employee.ControlType;
      this.LayoutDisp(controlType);
      string str;
      if (controlType == 0)
        str = "従業員";
      else
        str = "個人事業主";
      this.lblControlTypeValue.Text = str;
      this.txtControlNumber.Text = Employee.ControlNumber;
      this.txtDepartment.Text = Employee.Department;
      this.txtFullName.Text = Employee.LastName + " " + Employee.FirstName;
      this.txtFullNameKana.Text = Employee.LastNameKana + " " + Employee.FirstNameKana;
      this.txtEmail.Text = Employee.Email;
      this.txtAddress.Text = Employee.Address;
      this.lblBirthdayValue.Text = Employee.Birthday;
      return true;
    }

    public void LayoutDisp(int nControlType)
    {
      if (nControlType == 0)
      {
        this.lblDepartment.Visible = true;
        this.txtDepartment.Visible = true;
        this.lblFullName.Top = 138;
        this.txtFullName.Top = 138;
        this.lblFullNameKana.Top = 168;
        this.txtFullNameKana.Top = 168;
        this.lblEmail.Top = 198;
        this.txtEmail.Top = 198;
        this.lblAddress.Top = 228;
        this.txtAddress.Top = 228;
        this.lblBirthday.Top = 258;
        this.lblBirthdayValue.Top = 258;
      }
      else
      {
        this.lblDepartment.Visible = false;
        this.txtDepartment.Visible = false;
        this.lblFullName.Top = 108;
        this.txtFullName.Top = 108;
        this.lblFullNameKana.Top = 138;
        this.txtFullNameKana.Top = 138;
        this.lblEmail.Top = 168;
        this.txtEmail.Top = 168;
        this.lblAddress.Top = 198;
        this.txtAddress.Top = 198;
        this.lblBirthday.Top = 228;
        this.lblBirthdayValue.Top = 228;
      }
    }

    public FBSPROP0211_SelfInfo()
    {
      try
      {
        this.InitializeComponent();
      }
      catch
      {
        this.Dispose();
        throw;
      }
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose(bool disposing)
    {
      try
      {
        if (!disposing || this.components == null)
          return;
        this.components.Dispose();
      }
      finally
      {
        base.Dispose(disposing);
      }
    }

    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(FBSPROP0211_SelfInfo));
      this.lblTitle = new Label();
      this.picLine1 = new PictureBox();
      this.lblControlType = new Label();
      this.lblControlTypeValue = new Label();
      this.lblControlNumber = new Label();
      this.txtControlNumber = new CDragableTextBox();
      this.lblDepartment = new Label();
      this.txtDepartment = new CDragableTextBox();
      this.lblFullName = new Label();
      this.txtFullName = new CDragableTextBox();
      this.lblFullNameKana = new Label();
      this.txtFullNameKana = new CDragableTextBox();
      this.lblEmail = new Label();
      this.txtEmail = new CDragableTextBox();
      this.lblAddress = new Label();
      this.txtAddress = new CDragableTextBox();
      this.lblBirthday = new Label();
      this.lblBirthdayValue = new Label();
      ((ISupportInitialize) this.picLine1).BeginInit();
      this.SuspendLayout();
      this.lblTitle.AutoSize = true;
      this.lblTitle.BackColor = Color.Transparent;
      this.lblTitle.Font = new Font("MS UI Gothic", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 128);
      this.lblTitle.Location = new Point(16, 45);
      this.lblTitle.Name = "lblTitle";
      this.lblTitle.Size = new Size(57, 12);
      this.lblTitle.TabIndex = 2;
      this.lblTitle.Text = "本人情報";
      this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
      this.picLine1.Image = (Image) resources.GetObject("picLine1.Image");
      this.picLine1.Location = new Point(16, 64);
      this.picLine1.Name = "picLine1";
      this.picLine1.Size = new Size(750, 2);
      this.picLine1.SizeMode = PictureBoxSizeMode.StretchImage;
      this.picLine1.TabIndex = 181;
      this.picLine1.TabStop = false;
      this.lblControlType.AutoSize = true;
      this.lblControlType.BackColor = Color.Transparent;
      this.lblControlType.Location = new Point(30, 14);
      this.lblControlType.Name = "lblControlType";
      this.lblControlType.Size = new Size(29, 12);
      this.lblControlType.TabIndex = 0;
      this.lblControlType.Text = "区分";
      this.lblControlType.TextAlign = ContentAlignment.MiddleLeft;
      this.lblControlTypeValue.AutoSize = true;
      this.lblControlTypeValue.BackColor = Color.Transparent;
      this.lblControlTypeValue.Location = new Point(160, 14);
      this.lblControlTypeValue.Name = "lblControlTypeValue";
      this.lblControlTypeValue.Size = new Size(53, 12);
      this.lblControlTypeValue.TabIndex = 1;
      this.lblControlTypeValue.Text = "区分表示";
      this.lblControlTypeValue.TextAlign = ContentAlignment.MiddleLeft;
      this.lblControlNumber.AutoSize = true;
      this.lblControlNumber.BackColor = Color.Transparent;
      this.lblControlNumber.Location = new Point(30, 78);
      this.lblControlNumber.Name = "lblControlNumber";
      this.lblControlNumber.Size = new Size(83, 12);
      this.lblControlNumber.TabIndex = 3;
      this.lblControlNumber.Text = "社員・管理番号";
      this.lblControlNumber.TextAlign = ContentAlignment.MiddleLeft;
      this.txtControlNumber.BackColor = Color.Transparent;
      this.txtControlNumber.BorderStyle = BorderStyle.None;
      this.txtControlNumber.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel, (byte) 128);
      this.txtControlNumber.Location = new Point(160, 78);
      this.txtControlNumber.Name = "txtControlNumber";
      this.txtControlNumber.ReadOnly = true;
      this.txtControlNumber.Size = new Size(500, 12);
      this.txtControlNumber.TabIndex = 4;
      this.txtControlNumber.TabStop = false;
      this.txtControlNumber.Text = "社員・管理番号表示";
      this.lblDepartment.AutoSize = true;
      this.lblDepartment.BackColor = Color.Transparent;
      this.lblDepartment.Location = new Point(30, 108);
      this.lblDepartment.Name = "lblDepartment";
      this.lblDepartment.Size = new Size(29, 12);
      this.lblDepartment.TabIndex = 5;
      this.lblDepartment.Text = "部署";
      this.lblDepartment.TextAlign = ContentAlignment.MiddleLeft;
      this.txtDepartment.BackColor = Color.Transparent;
      this.txtDepartment.BorderStyle = BorderStyle.None;
      this.txtDepartment.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel, (byte) 128);
      this.txtDepartment.Location = new Point(160, 108);
      this.txtDepartment.Name = "txtDepartment";
      this.txtDepartment.ReadOnly = true;
      this.txtDepartment.Size = new Size(500, 12);
      this.txtDepartment.TabIndex = 6;
      this.txtDepartment.TabStop = false;
      this.txtDepartment.Text = "部署表示";
      this.lblFullName.AutoSize = true;
      this.lblFullName.BackColor = Color.Transparent;
      this.lblFullName.Location = new Point(30, 138);
      this.lblFullName.Name = "lblFullName";
      this.lblFullName.Size = new Size(29, 12);
      this.lblFullName.TabIndex = 7;
      this.lblFullName.Text = "氏名";
      this.lblFullName.TextAlign = ContentAlignment.MiddleLeft;
      this.txtFullName.BackColor = Color.Transparent;
      this.txtFullName.BorderStyle = BorderStyle.None;
      this.txtFullName.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel, (byte) 128);
      this.txtFullName.Location = new Point(160, 138);
      this.txtFullName.Name = "txtFullName";
      this.txtFullName.ReadOnly = true;
      this.txtFullName.Size = new Size(500, 12);
      this.txtFullName.TabIndex = 8;
      this.txtFullName.TabStop = false;
      this.txtFullName.Text = "氏名表示";
      this.lblFullNameKana.AutoSize = true;
      this.lblFullNameKana.BackColor = Color.Transparent;
      this.lblFullNameKana.Location = new Point(30, 168);
      this.lblFullNameKana.Name = "lblFullNameKana";
      this.lblFullNameKana.Size = new Size(48, 12);
      this.lblFullNameKana.TabIndex = 9;
      this.lblFullNameKana.Text = "氏名カナ";
      this.lblFullNameKana.TextAlign = ContentAlignment.MiddleLeft;
      this.txtFullNameKana.BackColor = Color.Transparent;
      this.txtFullNameKana.BorderStyle = BorderStyle.None;
      this.txtFullNameKana.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel, (byte) 128);
      this.txtFullNameKana.Location = new Point(160, 168);
      this.txtFullNameKana.Name = "txtFullNameKana";
      this.txtFullNameKana.ReadOnly = true;
      this.txtFullNameKana.Size = new Size(500, 12);
      this.txtFullNameKana.TabIndex = 10;
      this.txtFullNameKana.TabStop = false;
      this.txtFullNameKana.Text = "氏名カナ表示";
      this.lblEmail.AutoSize = true;
      this.lblEmail.BackColor = Color.Transparent;
      this.lblEmail.Location = new Point(30, 198);
      this.lblEmail.Name = "lblEmail";
      this.lblEmail.Size = new Size(69, 12);
      this.lblEmail.TabIndex = 11;
      this.lblEmail.Text = "メールアドレス";
      this.lblEmail.TextAlign = ContentAlignment.MiddleLeft;
      this.txtEmail.BackColor = Color.Transparent;
      this.txtEmail.BorderStyle = BorderStyle.None;
      this.txtEmail.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel, (byte) 128);
      this.txtEmail.Location = new Point(160, 198);
      this.txtEmail.Name = "txtEmail";
      this.txtEmail.ReadOnly = true;
      this.txtEmail.Size = new Size(500, 12);
      this.txtEmail.TabIndex = 12;
      this.txtEmail.TabStop = false;
      this.txtEmail.Text = "メールアドレス表示";
      this.lblAddress.AutoSize = true;
      this.lblAddress.BackColor = Color.Transparent;
      this.lblAddress.Location = new Point(30, 228);
      this.lblAddress.Name = "lblAddress";
      this.lblAddress.Size = new Size(29, 12);
      this.lblAddress.TabIndex = 13;
      this.lblAddress.Text = "住所";
      this.lblAddress.TextAlign = ContentAlignment.MiddleLeft;
      this.txtAddress.BackColor = Color.Transparent;
      this.txtAddress.BorderStyle = BorderStyle.None;
      this.txtAddress.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel, (byte) 128);
      this.txtAddress.Location = new Point(160, 228);
      this.txtAddress.Name = "txtAddress";
      this.txtAddress.ReadOnly = true;
      this.txtAddress.Size = new Size(500, 12);
      this.txtAddress.TabIndex = 14;
      this.txtAddress.TabStop = false;
      this.txtAddress.Text = "住所表示";
      this.lblBirthday.AutoSize = true;
      this.lblBirthday.BackColor = Color.Transparent;
      this.lblBirthday.Location = new Point(30, 258);
      this.lblBirthday.Name = "lblBirthday";
      this.lblBirthday.Size = new Size(53, 12);
      this.lblBirthday.TabIndex = 15;
      this.lblBirthday.Text = "生年月日";
      this.lblBirthday.TextAlign = ContentAlignment.MiddleLeft;
      this.lblBirthdayValue.AutoSize = true;
      this.lblBirthdayValue.BackColor = Color.Transparent;
      this.lblBirthdayValue.Location = new Point(160, 258);
      this.lblBirthdayValue.Name = "lblBirthdayValue";
      this.lblBirthdayValue.Size = new Size(77, 12);
      this.lblBirthdayValue.TabIndex = 16;
      this.lblBirthdayValue.Text = "生年月日表示";
      this.lblBirthdayValue.TextAlign = ContentAlignment.MiddleLeft;
      this.AutoScaleDimensions = new SizeF(6f, 12f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BackColor = Color.White;
      this.Controls.Add((Control) this.lblBirthdayValue);
      this.Controls.Add((Control) this.txtAddress);
      this.Controls.Add((Control) this.txtEmail);
      this.Controls.Add((Control) this.txtFullNameKana);
      this.Controls.Add((Control) this.txtFullName);
      this.Controls.Add((Control) this.txtDepartment);
      this.Controls.Add((Control) this.txtControlNumber);
      this.Controls.Add((Control) this.lblControlTypeValue);
      this.Controls.Add((Control) this.lblAddress);
      this.Controls.Add((Control) this.lblBirthday);
      this.Controls.Add((Control) this.lblEmail);
      this.Controls.Add((Control) this.lblFullNameKana);
      this.Controls.Add((Control) this.lblFullName);
      this.Controls.Add((Control) this.lblDepartment);
      this.Controls.Add((Control) this.lblControlNumber);
      this.Controls.Add((Control) this.lblControlType);
      this.Controls.Add((Control) this.picLine1);
      this.Controls.Add((Control) this.lblTitle);
      this.Name = "FBSPROP0211_SelfInfo";
      this.Size = new Size(770, 286);
      ((ISupportInitialize) this.picLine1).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
