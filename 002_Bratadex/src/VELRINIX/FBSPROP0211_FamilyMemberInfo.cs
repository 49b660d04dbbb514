/*
 * A read-only card for one family member. The constructor builds fixed-position captions and
 * borderless text boxes. Title renames the heading. SetEdit copies a CEmployeeFamily's names and
 * birthday into the card.
 */
using Bratadex.Data;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
  /// <summary>
  /// One family member on the registration confirmation (FBSPROP0211): name, kana and birthday,
  /// read-only.
  /// </summary>
  public class FBSPROP0211_FamilyMemberInfo : UserControl
  {
    private Label lblTitle;
    private Label lblFullName;
    private TextBox txtFullName;
    private Label lblFullNameKana;
    private TextBox txtFullNameKana;
    private Label lblBirthday;
    private Label lblBirthdayValue;

    public string Title
    {
      get { return this.lblTitle.Text; }
      set { this.lblTitle.Text = value; }
    }

    public bool SetEdit(CEmployeeFamily Family)
    {
      // A null Family returns false and leaves the card's text as it was. Otherwise the parts are
      // joined with one space even when one part is empty, so "A" and "" give "A ".
      if (Family == null)
        return false;
      this.txtFullName.Text = Family.LastName + " " + Family.FirstName;
      this.txtFullNameKana.Text = Family.LastNameKana + " " + Family.FirstNameKana;
      this.lblBirthdayValue.Text = Family.Birthday;
      return true;
    }

    public FBSPROP0211_FamilyMemberInfo()
    {
      this.InitializeComponent();
    }

    /// <summary>
    /// Each value box sits at x=160 on the same top as its caption. It is read-only and skipped by
    /// Tab.
    /// </summary>
    private static TextBox ValueBox(int top)
    {
      TextBox txt = new TextBox();
      txt.BackColor = Color.White;
      txt.BorderStyle = BorderStyle.None;
      txt.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel, (byte) 128);
      txt.Location = new Point(160, top);
      txt.ReadOnly = true;
      txt.Size = new Size(500, 12);
      txt.TabStop = false;
      return txt;
    }

    private static Label Caption(string text, int left, int top, bool bold)
    {
      Label lbl = new Label();
      lbl.AutoSize = true;
      lbl.BackColor = Color.Transparent;
      if (bold)
        lbl.Font = new Font("MS UI Gothic", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 128);
      lbl.Location = new Point(left, top);
      lbl.Text = text;
      lbl.TextAlign = ContentAlignment.MiddleLeft;
      return lbl;
    }

    private void InitializeComponent()
    {
      this.lblTitle = Caption("家族情報", 16, 15, true);
      this.lblFullName = Caption("氏名", 30, 45, false);
      this.txtFullName = ValueBox(45);
      this.lblFullNameKana = Caption("氏名カナ", 30, 75, false);
      this.txtFullNameKana = ValueBox(75);
      this.lblBirthday = Caption("生年月日", 30, 105, false);
      this.lblBirthdayValue = Caption("", 160, 105, false);
      this.SuspendLayout();
      this.BackColor = Color.White;
      this.Controls.Add(this.lblTitle);
      this.Controls.Add(this.lblFullName);
      this.Controls.Add(this.txtFullName);
      this.Controls.Add(this.lblFullNameKana);
      this.Controls.Add(this.txtFullNameKana);
      this.Controls.Add(this.lblBirthday);
      this.Controls.Add(this.lblBirthdayValue);
      this.Name = "FBSPROP0211_FamilyMemberInfo";
      this.Size = new Size(780, 130);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
