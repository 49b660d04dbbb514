/*
 * Combines a self-information panel and a family-information panel into one scrollable control,
 * with the family panel stacked directly under the self panel. Layout, file-link and preview
 * events raised by either child are re-raised from this control, so a host needs to subscribe only
 * here. Connection settings, the employee being edited and the image display mode all flow down to
 * both children through SetConnectSettings, SetEdit and Mode. SetConnectSettings and SetEdit stop
 * at the first child that reports failure.
 */
using System.Windows.Forms;
using System;
using Bratadex;
using Bratadex.Data;
using System.Drawing;

namespace VELRINIX
{
public class FBSPROP0071_EmployeeInfo : System.Windows.Forms.UserControl
{
    // ********************************************************************
    // Controls
    // ********************************************************************
    private FBSPROP0071_SelfInfo si;
    private FBSPROP0071_FamilyInfo fi;
    private System.ComponentModel.Container components;

    // ********************************************************************
    // Local Variables
    // ********************************************************************
    private string m_strSessionId;
    private string m_strTerminalAuthId;
    private FileImageBoxMode m_enumMode;

    #region - auto generated -
    public event EventHandler Layout;

    /// <summary>
    /// The delegate is copied to a local before the null check, so the handler list can't change
    /// between the check and the call; the other raise methods use the same pattern.
    /// </summary>
    protected void raise_Layout(object sender, EventArgs e)
    {
        var process = Layout;
        if(process != null)
        {
            process(sender, e);
        }
    }

    public event Bratadex.Delegate.VELRINIXFileLinkClickedHandler VELRINIXFileLinkClicked;

    protected void raise_VELRINIXFileLinkClicked(object sender, Bratadex.EventArgs.CFBSFileLinkClickedEventArgs e)
    {
        var process = VELRINIXFileLinkClicked;
        if(process != null)
        {
            process(sender, e);
        }
    }

    public event Bratadex.Delegate.PreviewFileHandler PreviewFile;

    protected void raise_PreviewFile(object sender, Bratadex.EventArgs.CPreviewFileEventArgs e)
    {
        var process = PreviewFile;
        if(process != null)
        {
            process(sender, e);
        }
    }
    #endregion

    //レイアウト更新
    public void SelfInfo_OnLayout(object sender, EventArgs e)
    {
        // When the self panel changes size, the family panel is moved so its top sits on the self
        // panel's bottom edge, and the host is then told that this control's layout changed.
        fi.Top = si.Bottom;
        raise_Layout(this, new System.EventArgs());
    }

    //レイアウト更新
    public void FamilyInfo_OnLayout(object sender, EventArgs e)
    {
        // The family panel positions its own members, so only the notification is passed up.
        raise_Layout(this, new System.EventArgs());
    }

    /// <summary>
    /// File-link clicks and previews keep the child's original sender, so the host can tell which
    /// inner control raised them.
    /// </summary>
    public void SelfInfo_OnVELRINIXFileLinkClicked(object sender, Bratadex.EventArgs.CFBSFileLinkClickedEventArgs e)
    {
        raise_VELRINIXFileLinkClicked(sender, e);
    }

    public void FamilyInfo_OnVELRINIXFileLinkClicked(object sender, Bratadex.EventArgs.CFBSFileLinkClickedEventArgs e)
    {
        raise_VELRINIXFileLinkClicked(sender, e);
    }

    public void SelfInfo_OnPreviewFile(object sender, Bratadex.EventArgs.CPreviewFileEventArgs e)
    {
        raise_PreviewFile(sender, e);
    }

    public void FamilyInfo_OnPreviewFile(object sender, Bratadex.EventArgs.CPreviewFileEventArgs e)
    {
        raise_PreviewFile(sender, e);
    }

    //画像表示モード
    public FileImageBoxMode Mode
    {
        get { return m_enumMode; }
        set
        {
            // Setting the mode pushes it to both children at once. Until it is set, the field
            // holds the enum's default value and the children keep their own starting modes.
            m_enumMode = value;
            UpdateFileImageBoxMode();
        }
    }

    // ********************************************************************
    // Constructor
    // ********************************************************************
    public FBSPROP0071_EmployeeInfo()
    {
        // Tracks whether construction finished. If any step throws, the finally block disposes the
        // partly built control before the exception leaves the constructor.
        bool bCompleted = false;
        try
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);

            InitializeComponent();

            //子コンポーネントのイベントハンドラ設定
            si.Layout += new System.EventHandler(SelfInfo_OnLayout);
            // The handlers are attached before the calls below, so any Layout event those calls
            // raise already repositions fi and bubbles up.
            fi.Layout += new System.EventHandler(FamilyInfo_OnLayout);
            si.VELRINIXFileLinkClicked += new Bratadex.Delegate.VELRINIXFileLinkClickedHandler(SelfInfo_OnVELRINIXFileLinkClicked);
            fi.VELRINIXFileLinkClicked += new Bratadex.Delegate.VELRINIXFileLinkClickedHandler(FamilyInfo_OnVELRINIXFileLinkClicked);
            si.PreviewFile += new Bratadex.Delegate.PreviewFileHandler(SelfInfo_OnPreviewFile);
            fi.PreviewFile += new Bratadex.Delegate.PreviewFileHandler(FamilyInfo_OnPreviewFile);

            //制御項目を安全な時に戻す
            si.Expand();
            // With no members yet, this sizes the family panel to its header, shows a zero count
            // and raises Layout through the handler wired above.
            fi.LayoutControls();

            bCompleted = true;
        }
        finally
        {
            if(!bCompleted) base.Dispose(true);
        }
    }

    //------------------------------------------
    //画面部品のバインディング
    //------------------------------------------
    public bool SetConnectSettings(string strSessionId, string strTerminalAuthId)
    {
        // An empty session id is rejected before anything is stored, while the terminal id is
        // passed on unchecked. If si fails, fi keeps its previous settings.
        if(string.IsNullOrEmpty(strSessionId))return false;
        m_strSessionId = strSessionId;
        m_strTerminalAuthId = strTerminalAuthId;
        if(!si.SetConnectSettings(strSessionId, strTerminalAuthId)) return false;
        if(!fi.SetConnectSettings(m_strSessionId, m_strTerminalAuthId)) return false;
        return true;
    }

    //------------------------------------------
    //編集モード化
    //------------------------------------------
    public bool SetEdit(CEmployee Employee)
    {
        // A null employee, or a failed self-panel load, returns false before the family panel is
        // touched.
        if(Employee == null) return false;

        if(!si.SetEdit(Employee))
        {
            return false;
        }


        //FamilyInfoはデフォルトを"Visible=true"にしている
        if(Employee.ControlType == 0)
        {
            //データ流し込み
            fi.Visible = true;
            // Only ControlType 0 reaches here, and the family panel is made visible before
            // loading. Any other ControlType just hides the panel and leaves its existing members
            // as they were.
            if(!fi.SetEdit(Employee)) return false;
        }
        else
        {
            //扶養家族情報を非表示にする
            fi.Visible = false;
        }

        return true;
    }
    
    //------------------------------------------
    //画像表示モードの更新
    //------------------------------------------
    public void UpdateFileImageBoxMode()
    {
        // fi forwards the mode on to every family member it holds.
        si.Mode = m_enumMode;
        fi.Mode = m_enumMode;
    }

    //------------------------------------------
    //画面部品の初期化
    //------------------------------------------
    private void InitializeComponent()
    {
        si = new FBSPROP0071_SelfInfo();
        fi = new FBSPROP0071_FamilyInfo();
        this.SuspendLayout();
        //
        // si
        //
        si.BackColor = Color.Transparent;
        si.Location = new Point(0, 0);
        si.Name = "si";
        si.Size = new Size(770, 394);
        si.TabIndex = 0;
        //
        // fi
        //
        fi.BackColor = Color.Transparent;
        fi.Location = new Point(0, 394);
        fi.Name = "fi";
        fi.Size = new Size(770, 140);
        fi.TabIndex = 1;
        //
        // FBSPROP0071_EmployeeInfo
        //
        this.AutoScaleDimensions = new SizeF(6f, 12f);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoScroll = true;
        this.BackColor = Color.White;
        this.Controls.Add(fi);
        this.Controls.Add(si);
        this.Name = "FBSPROP0071_EmployeeInfo";
        this.Size = new Size(633, 409);
        this.ResumeLayout(false);
    }

    //------------------------------------------
    //リソースの解放
    //------------------------------------------
    protected override void Dispose(bool disposing)
    {
        // base.Dispose runs in a finally block, so the control is still disposed if releasing
        // components throws.
        if(disposing)
        {
            try
            {
                if(components != null) components.Dispose();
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
