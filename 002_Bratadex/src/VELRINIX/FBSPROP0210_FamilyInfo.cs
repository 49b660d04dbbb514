/*
 * Manages a variable list of family-member editors below a fixed header, and grows or shrinks the
 * section as members are added or removed. m_lstFamilyMemberInfo holds the editors in display
 * order and drives collection, validation and layout; each editor's ControlIndex and numbered
 * title follow its position in that list. Adding appends an editor under the last one, and
 * removing closes the gap and renumbers the editors after it. Both then move the bottom line and
 * the add button, resize the control, and raise EditChanged, as does any member edit.
 */
namespace VELRINIX
{
  using Bratadex;
  using Bratadex.Data;
  using Bratadex.Delegate;
  using Bratadex.EventArgs;
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Resources;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Runtime.ExceptionServices;
  using System.Windows.Forms;

  public class FBSPROP0210_FamilyInfo : UserControl
  {
    private Label lblFamilyCountValue;
    private Label lblFamilyCount;
    private PictureBox picLine1;
    private PictureBox picLine2;
    private Label lblTitle;
    private FBSPROP0050_ImageButton btnAddFamily;
    private EventHandler editChangedHandler;
    /// <summary>
    /// Assigned only in the constructor.
    /// </summary>
    private List<FBSPROP0210_FamilyMemberInfo> m_lstFamilyMemberInfo;
    private Container components;

    [return: MarshalAs(UnmanagedType.U1)]
    public bool GetEdit(CEmployee Employee)
    {
      if (Employee == null)
      {
        return false;
      }
      int count = 0;
      CEmployeeFamily item = null;
      int index;
      List<FBSPROP0210_FamilyMemberInfo> familyMemberInfo = this.m_lstFamilyMemberInfo;
      if (familyMemberInfo == null)
      {
        return false;
      }
      count = familyMemberInfo.Count;
      // Families is replaced rather than appended to. A member whose GetEdit returns false is
      // skipped without failing the call: with three members where the second returns false,
      // Families ends with two entries and true is returned.
      Employee.Families = new List<CEmployeeFamily>();
      for (index = 0; index < count; index++)
      {
        FBSPROP0210_FamilyMemberInfo info = this.m_lstFamilyMemberInfo[index];
        item = new CEmployeeFamily();
        if (info.GetEdit(item))
        {
          Employee.Families.Add(item);
        }
      }
      return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool ValidRequired()
    {
      List<FBSPROP0210_FamilyMemberInfo> familyMemberInfo = this.m_lstFamilyMemberInfo;
      if (familyMemberInfo == null)
      {
        return true;
      }
      int count = familyMemberInfo.Count;
      if (count == 0)
      {
        return true;
      }
      // Stops at the first member that is missing required input; an empty list counts as valid.
      for (int i = 0; i < count; i++)
      {
        if (!this.m_lstFamilyMemberInfo[i].ValidRequired())
        {
          return false;
        }
      }
      return true;
    }

    public VELRINIXMessageCode ValidLength(ref List<string> lstMessageParam)
    {
      List<FBSPROP0210_FamilyMemberInfo> familyMemberInfo = this.m_lstFamilyMemberInfo;
      if (familyMemberInfo == null)
      {
        return VELRINIXMessageCode.VELRINIX_NO_ERROR;
      }
      int count = familyMemberInfo.Count;
      if (count == 0)
      {
        return VELRINIXMessageCode.VELRINIX_NO_ERROR;
      }
      // The first member returning a code other than VELRINIX_NO_ERROR decides the result, and
      // later members are not checked.
      for (int i = 0; i < count; i++)
      {
        VELRINIXMessageCode code = this.m_lstFamilyMemberInfo[i].ValidLength(ref lstMessageParam);
        if (code != VELRINIXMessageCode.VELRINIX_NO_ERROR)
        {
          return code;
        }
      }
      return VELRINIXMessageCode.VELRINIX_NO_ERROR;
    }

    public VELRINIXMessageCode ValidFormat(ref List<string> lstMessageParam)
    {
      List<FBSPROP0210_FamilyMemberInfo> familyMemberInfo = this.m_lstFamilyMemberInfo;
      if (familyMemberInfo == null)
      {
        return VELRINIXMessageCode.VELRINIX_NO_ERROR;
      }
      int count = familyMemberInfo.Count;
      if (count == 0)
      {
        return VELRINIXMessageCode.VELRINIX_NO_ERROR;
      }
      // Uses the same first-error rule as ValidLength, with every member sharing one message list.
      for (int i = 0; i < count; i++)
      {
        VELRINIXMessageCode code = this.m_lstFamilyMemberInfo[i].ValidFormat(ref lstMessageParam);
        if (code != VELRINIXMessageCode.VELRINIX_NO_ERROR)
        {
          return code;
        }
      }
      return VELRINIXMessageCode.VELRINIX_NO_ERROR;
    }

    public event EventHandler EditChanged
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        this.editChangedHandler = (EventHandler) System.Delegate.Combine(this.editChangedHandler, value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        this.editChangedHandler = (EventHandler) System.Delegate.Remove(this.editChangedHandler, value);
      }
    }

    [SpecialName]
    protected void raise_EditChanged(object value0, System.EventArgs value1)
    {
      EventHandler handler = this.editChangedHandler;
      if (handler != null)
      {
        handler(value0, value1);
      }
    }

    public void btnAddFamily_OnCommand(object sender, CButtonCommandEventArgs e)
    {
      FBSPROP0210_FamilyMemberInfo info = new FBSPROP0210_FamilyMemberInfo();
      // count is read before Add, so it becomes the new editor's 0-based ControlIndex, and count +
      // 1 is its 1-based number in the title and counter.
      int count = this.m_lstFamilyMemberInfo.Count;
      info.ControlIndex = count;
      this.m_lstFamilyMemberInfo.Add(info);
      this.Controls.Add(info);
      // The first editor goes right under the counter label; later ones go under the current last
      // editor's Bottom.
      int top = this.lblFamilyCount.Bottom;
      if (count > 0)
      {
        top = this.m_lstFamilyMemberInfo[count - 1].Bottom;
      }
      info.Location = new Point(0, top);
      int newCount = count + 1;
      info.Title = string.Format("家族情報{0}", newCount);
      info.EditChanged += new EventHandler(this.FamilyMemberInfo_OnEditChanged);
      info.Remove += new EventHandler(this.FamilyMemberInfo_OnRemove);
      // The bottom line sits 20 pixels below the new editor, the button 5 pixels below the line,
      // and the control ends 20 pixels below the button.
      this.picLine2.Top = info.Bottom + 20;
      this.btnAddFamily.Top = this.picLine2.Top + 5;
      base.Height = this.btnAddFamily.Bottom + 20;
      this.lblFamilyCountValue.Text = string.Format("{0}人 ／ 10人", newCount);
      // Going from 9 to 10 members gives newCount 10 and flag false, which disables further
      // adding; removal enables the button again.
      bool flag = newCount != 10;
      this.btnAddFamily.Enabled = flag;
      this.raise_EditChanged(this, new System.EventArgs());
    }

    public void FamilyMemberInfo_OnRemove(object sender, System.EventArgs e)
    {
      FBSPROP0210_FamilyMemberInfo item = sender as FBSPROP0210_FamilyMemberInfo;
      // The removed editor's Top is kept so that the first following editor moves into its slot.
      int top = item.Top;
      int removedIndex = this.m_lstFamilyMemberInfo.IndexOf(item);
      this.m_lstFamilyMemberInfo.Remove(item);
      this.Controls.Remove(item);
      int count = this.m_lstFamilyMemberInfo.Count;
      // Only editors after the removed one change. With three members and index 1 removed, the old
      // third editor gets ControlIndex 1, the removed editor's Top and title number 2.
      for (int i = removedIndex; i < count; i++)
      {
        FBSPROP0210_FamilyMemberInfo member = this.m_lstFamilyMemberInfo[i];
        member.ControlIndex = i;
        member.Top = top;
        member.Title = string.Format("家族情報{0}", i + 1);
        top = member.Bottom;
      }
      // With no members left, the line returns to its designer position of 80. If the removed
      // editor was last but others remain, the loop does not run and the line goes 20 pixels below
      // the removed editor's old Top.
      this.picLine2.Top = (count > 0) ? (top + 20) : 80;
      this.btnAddFamily.Top = this.picLine2.Top + 5;
      base.Height = this.btnAddFamily.Bottom + 20;
      this.lblFamilyCountValue.Text = string.Format("{0}人 ／ 10人", count);
      this.btnAddFamily.Enabled = true;
      this.raise_EditChanged(this, new System.EventArgs());
    }

    public void FamilyMemberInfo_OnEditChanged(object sender, System.EventArgs e)
    {
      this.raise_EditChanged(this, new System.EventArgs());
    }

    public FBSPROP0210_FamilyInfo()
    {
      bool flag = false;
      try
      {
        // The list must exist before the Command handler is attached, because adding reads its
        // Count.
        this.m_lstFamilyMemberInfo = new List<FBSPROP0210_FamilyMemberInfo>();
        this.InitializeComponent();
        this.btnAddFamily.Command += new ButtonCommandHandler(this.btnAddFamily_OnCommand);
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

    private void DisposeComponents()
    {
      Container components = this.components;
      if (components != null)
      {
        components.Dispose();
      }
    }

    /// <summary>
    /// Lays out the empty state. picLine2 at y 80 and the add button at y 85 match the 5-pixel
    /// offset that add and remove apply again, and the images come from the resource manager keyed
    /// by control name.
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager manager = new ComponentResourceManager(typeof(FBSPROP0210_FamilyInfo));
      this.lblFamilyCountValue = new Label();
      this.lblFamilyCount = new Label();
      this.picLine1 = new PictureBox();
      this.lblTitle = new Label();
      this.picLine2 = new PictureBox();
      this.btnAddFamily = new FBSPROP0050_ImageButton();
      ((ISupportInitialize) this.picLine1).BeginInit();
      ((ISupportInitialize) this.picLine2).BeginInit();
      base.SuspendLayout();
      this.lblFamilyCountValue.AutoSize = true;
      this.lblFamilyCountValue.BackColor = Color.Transparent;
      this.lblFamilyCountValue.Location = new Point(0x9e, 0x2f);
      this.lblFamilyCountValue.Name = "lblFamilyCountValue";
      this.lblFamilyCountValue.Size = new Size(0x43, 12);
      this.lblFamilyCountValue.TabIndex = 2;
      this.lblFamilyCountValue.Text = "0人 ／ 10人";
      this.lblFamilyCountValue.TextAlign = ContentAlignment.MiddleRight;
      this.lblFamilyCount.AutoSize = true;
      this.lblFamilyCount.BackColor = Color.Transparent;
      this.lblFamilyCount.Location = new Point(0x24, 0x30);
      this.lblFamilyCount.Name = "lblFamilyCount";
      this.lblFamilyCount.Size = new Size(0x35, 12);
      this.lblFamilyCount.TabIndex = 1;
      this.lblFamilyCount.Text = "扶養家族";
      this.lblFamilyCount.TextAlign = ContentAlignment.MiddleLeft;
      this.picLine1.BackColor = Color.Transparent;
      this.picLine1.Image = (Image) manager.GetObject("picLine1.Image");
      this.picLine1.Location = new Point(0x10, 0x20);
      this.picLine1.Name = "picLine1";
      this.picLine1.Size = new Size(750, 2);
      this.picLine1.SizeMode = PictureBoxSizeMode.StretchImage;
      this.picLine1.TabIndex = 0xac;
      this.picLine1.TabStop = false;
      this.lblTitle.AutoSize = true;
      this.lblTitle.BackColor = Color.Transparent;
      this.lblTitle.Font = new Font("MS UI Gothic", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x80);
      this.lblTitle.Location = new Point(0x10, 12);
      this.lblTitle.Name = "lblTitle";
      this.lblTitle.Size = new Size(0x39, 12);
      this.lblTitle.TabIndex = 0;
      this.lblTitle.Text = "家族情報";
      this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
      this.picLine2.BackColor = Color.Transparent;
      this.picLine2.Image = (Image) manager.GetObject("picLine2.Image");
      this.picLine2.Location = new Point(0x10, 80);
      this.picLine2.Name = "picLine2";
      this.picLine2.Size = new Size(750, 2);
      this.picLine2.SizeMode = PictureBoxSizeMode.StretchImage;
      this.picLine2.TabIndex = 0xad;
      this.picLine2.TabStop = false;
      this.btnAddFamily.BackColor = Color.Transparent;
      this.btnAddFamily.Image = (Image) manager.GetObject("btnAddFamily.Image");
      this.btnAddFamily.ImageHover = (Image) manager.GetObject("btnAddFamily.ImageHover");
      this.btnAddFamily.ImageNormal = (Image) manager.GetObject("btnAddFamily.ImageNormal");
      this.btnAddFamily.Location = new Point(15, 0x55);
      this.btnAddFamily.Margin = new System.Windows.Forms.Padding(0);
      this.btnAddFamily.Name = "btnAddFamily";
      this.btnAddFamily.Size = new Size(0x8a, 30);
      this.btnAddFamily.TabIndex = 3;
      this.AutoScaleDimensions = new SizeF(6f, 12f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BackColor = Color.White;
      this.Controls.Add(this.picLine2);
      this.Controls.Add(this.btnAddFamily);
      this.Controls.Add(this.lblFamilyCountValue);
      this.Controls.Add(this.lblFamilyCount);
      this.Controls.Add(this.picLine1);
      this.Controls.Add(this.lblTitle);
      this.Name = "FBSPROP0210_FamilyInfo";
      this.Size = new Size(770, 120);
      ((ISupportInitialize) this.picLine1).EndInit();
      ((ISupportInitialize) this.picLine2).EndInit();
      base.ResumeLayout(false);
      base.PerformLayout();
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          this.DisposeComponents();
        }
        finally
        {
          // base.Dispose runs in finally, so the control is released even if disposing the
          // container throws.
          base.Dispose(true);
        }
      }
      else
      {
        base.Dispose(false);
      }
    }
  }
}
