using Bratadex;
using Bratadex.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace VELRINIX
{
  public class FBSPROP0211_FamilyInfo : UserControl
  {
    private Label lblFamilyCountValue;
    private Label lblFamilyCount;
    private PictureBox picLine1;
    private Label lblTitle;
    private Container components = null;

    public bool SetEdit(List<CEmployeeFamily> lstFamily)
    {
      if (lstFamily == null)
        return false;
      int count = lstFamily.Count;
      this.lblFamilyCountValue.Text = string.Format("{0}人", count);
      for (int i = this.Controls.Count - 1; i >= 0; --i)
      {
        if (this.Controls[i] is FBSPROP0211_FamilyMemberInfo)
        {
          Control old = this.Controls[i];
          this.Controls.RemoveAt(i);
          old.Dispose();
        }
      }
      int top = this.lblFamilyCount.Bottom;
      for (int index = 0; index < count; ++index)
      {
        CEmployeeFamily fam = lstFamily[index];
        FBSPROP0211_FamilyMemberInfo propInfo = new FBSPROP0211_FamilyMemberInfo();
        propInfo.Title = string.Format("家族情報{0}", index + 1);
        propInfo.SetEdit(fam);
        this.Controls.Add((Control) propInfo);
        propInfo.Location = new Point(0, top);
        top = propInfo.Bottom;
        this.Height = propInfo.Bottom + 20;
      }
      return true;
    }

    public FBSPROP0211_FamilyInfo()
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
      ComponentResourceManager resources = new ComponentResourceManager(typeof(FBSPROP0211_FamilyInfo));
      this.lblFamilyCountValue = new Label();
      this.lblFamilyCount = new Label();
      this.picLine1 = new PictureBox();
      this.lblTitle = new Label();
      ((ISupportInitialize) this.picLine1).BeginInit();
      this.SuspendLayout();
      this.lblFamilyCountValue.AutoSize = true;
      this.lblFamilyCountValue.BackColor = Color.Transparent;
      this.lblFamilyCountValue.Location = new Point(158, 47);
      this.lblFamilyCountValue.Name = "lblFamilyCountValue";
      this.lblFamilyCountValue.Size = new Size(67, 12);
      this.lblFamilyCountValue.TabIndex = 2;
      this.lblFamilyCountValue.Text = "0人";
      this.lblFamilyCountValue.TextAlign = ContentAlignment.MiddleRight;
      this.lblFamilyCount.AutoSize = true;
      this.lblFamilyCount.BackColor = Color.Transparent;
      this.lblFamilyCount.Location = new Point(36, 48);
      this.lblFamilyCount.Name = "lblFamilyCount";
      this.lblFamilyCount.Size = new Size(53, 12);
      this.lblFamilyCount.TabIndex = 1;
      this.lblFamilyCount.Text = "扶養家族";
      this.lblFamilyCount.TextAlign = ContentAlignment.MiddleLeft;
      this.picLine1.BackColor = Color.Transparent;
      this.picLine1.Image = (Image) resources.GetObject("picLine1.Image");
      this.picLine1.Location = new Point(16, 32);
      this.picLine1.Name = "picLine1";
      this.picLine1.Size = new Size(750, 2);
      this.picLine1.SizeMode = PictureBoxSizeMode.StretchImage;
      this.picLine1.TabIndex = 176;
      this.picLine1.TabStop = false;
      this.lblTitle.AutoSize = true;
      this.lblTitle.BackColor = Color.Transparent;
      this.lblTitle.Font = new Font("MS UI Gothic", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 128);
      this.lblTitle.Location = new Point(16, 12);
      this.lblTitle.Name = "lblTitle";
      this.lblTitle.Size = new Size(57, 12);
      this.lblTitle.TabIndex = 0;
      this.lblTitle.Text = "家族情報";
      this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
      this.AutoScaleDimensions = new SizeF(6f, 12f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BackColor = Color.White;
      this.Controls.Add((Control) this.lblFamilyCountValue);
      this.Controls.Add((Control) this.lblFamilyCount);
      this.Controls.Add((Control) this.picLine1);
      this.Controls.Add((Control) this.lblTitle);
      this.Name = "FBSPROP0211_FamilyInfo";
      this.Size = new Size(770, 100);
      ((ISupportInitialize) this.picLine1).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
