/*
 * Combines a self-information section and a family-information section into one scrolling control
 * that its owner treats as a single editor. Change and paste notifications from the sections are
 * raised again with this control as sender, so subscribers never see the inner sections. The self
 * section's ControlType decides whether the family section takes part: value 1 shows it and
 * includes it in data collection and validation, and value 2 hides it. Collection and validation
 * run the self section before the family section and stop at the first failure.
 */
namespace VELRINIX
{
  using Bratadex;
  using Bratadex.Data;
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Resources;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Runtime.ExceptionServices;
  using System.Windows.Forms;

  public class FBSPROP0210_EmployeeInfo : UserControl
  {
    private EventHandler editChangedHandler;
    private EventHandler emailConfirmationPasteKeyPressedHandler;
    private FBSPROP0210_SelfInfo si;
    private FBSPROP0210_FamilyInfo fi;
    private Container components;

    /// <summary>
    /// The Synchronized accessors lock on this instance while the delegate is combined or removed,
    /// and the delegate stays null until a handler is added.
    /// </summary>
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
      // Copying the delegate to a local before the null check means that a handler removed on
      // another thread between the check and the call cannot leave a null delegate to invoke.
      EventHandler handler = this.editChangedHandler;
      if (handler != null)
      {
        handler(value0, value1);
      }
    }

    public event EventHandler EmailConfirmationPasteKeyPressed
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        this.emailConfirmationPasteKeyPressedHandler = (EventHandler) System.Delegate.Combine(this.emailConfirmationPasteKeyPressedHandler, value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        this.emailConfirmationPasteKeyPressedHandler = (EventHandler) System.Delegate.Remove(this.emailConfirmationPasteKeyPressedHandler, value);
      }
    }

    [SpecialName]
    protected void raise_EmailConfirmationPasteKeyPressed(object value0, System.EventArgs value1)
    {
      EventHandler handler = this.emailConfirmationPasteKeyPressedHandler;
      if (handler != null)
      {
        handler(value0, value1);
      }
    }

    public void SelfInfo_OnEmailConfirmationPasteKeyPressed(object sender, System.EventArgs e)
    {
      this.raise_EmailConfirmationPasteKeyPressed(this, new System.EventArgs());
    }

    public void SelfInfo_OnEditChanged(object sender, System.EventArgs e)
    {
      // Only values 1 and 2 change visibility; any other ControlType leaves the family section as
      // it was, and the change is still forwarded below.
      switch (this.si.ControlType)
      {
        case 1:
          this.fi.Visible = true;
          break;

        case 2:
          this.fi.Visible = false;
          break;
      }
      this.raise_EditChanged(this, new System.EventArgs());
    }

    public void FamilyInfo_OnEditChanged(object sender, System.EventArgs e)
    {
      this.raise_EditChanged(this, new System.EventArgs());
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool GetEdit(CEmployee Employee)
    {
      if (Employee == null)
      {
        return false;
      }
      // The family step depends on ControlType being 1, not on fi.Visible. A ControlType outside 1
      // and 2 therefore skips family data even while the section is shown.
      if (!this.si.GetEdit(Employee))
      {
        return false;
      }
      if ((1 == this.si.ControlType) && !this.fi.GetEdit(Employee))
      {
        return false;
      }
      return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool ValidRequired()
    {
      if (!this.si.ValidRequired())
      {
        return false;
      }
      if ((1 == this.si.ControlType) && !this.fi.ValidRequired())
      {
        return false;
      }
      return true;
    }

    public VELRINIXMessageCode ValidLength(ref List<string> lstMessageParam)
    {
      // The same lstMessageParam goes to both sections. The first code other than
      // VELRINIX_NO_ERROR is returned.
      VELRINIXMessageCode code = this.si.ValidLength(ref lstMessageParam);
      if (code != VELRINIXMessageCode.VELRINIX_NO_ERROR)
      {
        return code;
      }
      if (1 == this.si.ControlType)
      {
        code = this.fi.ValidLength(ref lstMessageParam);
        if (code != VELRINIXMessageCode.VELRINIX_NO_ERROR)
        {
          return code;
        }
      }
      return VELRINIXMessageCode.VELRINIX_NO_ERROR;
    }

    public VELRINIXMessageCode ValidFormat(ref List<string> lstMessageParam)
    {
      // Uses the same order and first-error rule as ValidLength, with one message list shared by
      // both sections.
      VELRINIXMessageCode code = this.si.ValidFormat(ref lstMessageParam);
      if (code != VELRINIXMessageCode.VELRINIX_NO_ERROR)
      {
        return code;
      }
      if (1 == this.si.ControlType)
      {
        code = this.fi.ValidFormat(ref lstMessageParam);
        if (code != VELRINIXMessageCode.VELRINIX_NO_ERROR)
        {
          return code;
        }
      }
      return VELRINIXMessageCode.VELRINIX_NO_ERROR;
    }

    public FBSPROP0210_EmployeeInfo()
    {
      // flag becomes true only after every step succeeds. If any step throws, the finally block
      // disposes the partly built control before the exception leaves the constructor.
      bool flag = false;
      try
      {
        this.InitializeComponent();
        // Handlers are attached after InitializeComponent because si and fi are created there.
        this.si.EmailConfirmationPasteKeyPressed += new EventHandler(this.SelfInfo_OnEmailConfirmationPasteKeyPressed);
        this.si.EditChanged += new EventHandler(this.SelfInfo_OnEditChanged);
        this.fi.EditChanged += new EventHandler(this.FamilyInfo_OnEditChanged);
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
    /// fi's y position equals si's height, so the family section starts exactly where the self
    /// section ends; AutoScroll lets the owner scroll when the sections exceed the control's size.
    /// </summary>
    private void InitializeComponent()
    {
      this.si = new FBSPROP0210_SelfInfo();
      this.fi = new FBSPROP0210_FamilyInfo();
      base.SuspendLayout();
      this.si.BackColor = Color.White;
      this.si.Location = new Point(0, 0);
      this.si.Name = "si";
      this.si.Size = new Size(770, 0x176);
      this.si.TabIndex = 0;
      this.fi.BackColor = Color.White;
      this.fi.Location = new Point(0, 0x176);
      this.fi.Name = "fi";
      this.fi.Size = new Size(770, 120);
      this.fi.TabIndex = 1;
      this.AutoScaleDimensions = new SizeF(6f, 12f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.AutoScroll = true;
      this.BackColor = Color.Transparent;
      this.Controls.Add(this.fi);
      this.Controls.Add(this.si);
      this.Name = "FBSPROP0210_EmployeeInfo";
      this.Size = new Size(0x285, 0x1c4);
      base.ResumeLayout(false);
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          // base.Dispose(true) sits in finally, so the control itself is still released if
          // disposing the component container throws.
          this.DisposeComponents();
        }
        finally
        {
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
