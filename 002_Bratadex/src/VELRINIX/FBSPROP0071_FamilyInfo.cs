/*
 * Shows a dependants section made of a header with a count and one member control per family
 * entry, stacked vertically. SetEdit discards the current members and builds new ones through
 * AddFamilyInfo. That method hands each member the stored session settings and display mode, loads
 * its data and lays the list out again. LayoutControls stacks the members below the count label,
 * numbers their titles, resizes this panel to fit and raises Layout so a parent can reposition
 * around it. Layout, file-link and preview events from members are relayed upward, and any member
 * layout change triggers a fresh stacking pass.
 */
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using Bratadex;
using Bratadex.Data;
using System.Drawing;

namespace VELRINIX
{
public class FBSPROP0071_FamilyInfo : System.Windows.Forms.UserControl
{
    // ********************************************************************
    // Controls
    // ********************************************************************
    private System.Windows.Forms.Label lblFamilyCountValue;
    private System.Windows.Forms.Label lblFamilyCount;
    private System.Windows.Forms.PictureBox picLine1;
    private System.Windows.Forms.Label lblTitle;
    private System.ComponentModel.Container components;

    // ********************************************************************
    // Local Variables
    // ********************************************************************
    private List<FBSPROP0071_FamilyMemberInfo> m_lstFamilyMemberInfo;
    private string m_strSessionId;
    private string m_strTerminalAuthId;
    private FileImageBoxMode m_enumMode;

    #region - auto generated -
    public event EventHandler Layout;

    /// <summary>
    /// The delegate is copied to a local before the null check, so the handler list can't change
    /// between the check and the call.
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
    public void FamilyMemberInfo_OnLayout(object sender, EventArgs e)
    {
        // A member changing size shifts every member below it, so the whole list is stacked again.
        LayoutControls();
    }

    public void FamilyMemberInfo_OnVELRINIXFileLinkClicked(object sender, Bratadex.EventArgs.CFBSFileLinkClickedEventArgs e)
    {
        raise_VELRINIXFileLinkClicked(sender, e);
    }

    public void FamilyMemberInfo_OnPreviewFile(object sender, Bratadex.EventArgs.CPreviewFileEventArgs e)
    {
        raise_PreviewFile(sender, e);
    }

    //画像表示モード
    public FileImageBoxMode Mode
    {
        get { return m_enumMode; }
        set
        {
            m_enumMode = value;
            UpdateFileImageBoxMode();
        }
    }

    // ********************************************************************
    // Constructor
    // ********************************************************************
    public FBSPROP0071_FamilyInfo()
    {
        bool bCompleted = false;
        try
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);

            // メンバー情報の生成
            m_lstFamilyMemberInfo = new List<FBSPROP0071_FamilyMemberInfo>();
            // Members created by AddFamilyInfo start in Confirmation mode unless Mode is set
            // first.
            m_enumMode = FileImageBoxMode.Confirmation;

            InitializeComponent();
            bCompleted = true;
        }
        finally
        {
            // If InitializeComponent throws, the partly built control is disposed before the
            // exception propagates.
            if(!bCompleted) base.Dispose(true);
        }
    }

    //------------------------------------------
    //画面部品のバインディング
    //------------------------------------------
    public bool SetConnectSettings(string strSessionId, string strTerminalAuthId)
    {
        // Returns false only for an empty session id, and the members' results are ignored.
        // Existing members get the new settings here, and members added later receive them in
        // AddFamilyInfo.
        if(string.IsNullOrEmpty(strSessionId)) return false;

        m_strSessionId = strSessionId;
        m_strTerminalAuthId = strTerminalAuthId;
        if(m_lstFamilyMemberInfo != null)
        {
            for(int i = 0; i < m_lstFamilyMemberInfo.Count; i++)
            {
                m_lstFamilyMemberInfo[i].SetConnectSettings(m_strSessionId, m_strTerminalAuthId);
            }
        }
        return true;
    }

    //------------------------------------------
    //画面のレイアウト更新
    //------------------------------------------
    public void LayoutControls()
    {
        FBSPROP0071_FamilyMemberInfo fm;
        // Stacking starts at the count label's bottom edge, which is 64 at design size (top 52
        // plus height 12). With two members of heights 100 and 80, they land at 64 and 164, the
        // last bottom is 244 and the panel height becomes 264, which leaves a 20-pixel margin.
        int y = lblFamilyCount.Bottom;

        int iFamilyCount = m_lstFamilyMemberInfo.Count;
        for(int i = 0; i < iFamilyCount; i++)
        {
            fm = m_lstFamilyMemberInfo[i];
            fm.Location = new Point(0, y);
            // Titles are numbered from 1 by list position, so the n-th member is titled 家族情報n.
            fm.Title = string.Format("家族情報{0}", i + 1);
            y = fm.Bottom;
        }
      this.Height = y + 20;

      // The count label shows the member total followed by 人, for example 3人.
      lblFamilyCountValue.Text = string.Format("{0}人", iFamilyCount);

      // The Layout event lets a parent move controls below this panel to fit its new height.
      raise_Layout(this, new System.EventArgs());
    }

    //編集モード
    public bool SetEdit(CEmployee Employee)
    {
        // A null employee fails. A null Families list succeeds without touching the existing
        // members, so their previous data stays on screen.
        if(Employee == null) return false;

        //従業員に家族情報がなければ終了
        if(Employee.Families == null) return true ;
        int iFamilyCount = Employee.Families.Count;

        //メンバー情報の生成
        foreach(var fm in m_lstFamilyMemberInfo)
        {
            // Each old member is removed from Controls and disposed before the list is replaced.
            this.Controls.Remove(fm);
            fm.Dispose();
        }
        m_lstFamilyMemberInfo = new List<FBSPROP0071_FamilyMemberInfo>();
        // With no families, AddFamilyInfo is never called, so layout runs here to collapse the
        // panel and show 0人. Otherwise each added member triggers its own layout pass.
        if(iFamilyCount == 0) LayoutControls();

        //メンバー情報にデータを流し込む
        for (int i = 0; i < iFamilyCount; i++)
        {
            CEmployeeFamily family = Employee.Families[i];
            // The loop stops at the first member that fails to load, and the members added so far
            // stay on screen.
            if(!AddFamilyInfo(family)) return  false;
        }
      return true;
    }

    //------------------------------------------
    //画像コンポーネントの表示モードを更新
    //------------------------------------------
    public void UpdateFileImageBoxMode()
    {
        // Members added later take the mode in AddFamilyInfo instead.
        int count = m_lstFamilyMemberInfo.Count;
        for(int i = 0; i < count; i++)
        {
            m_lstFamilyMemberInfo[i].Mode = m_enumMode;
        }
    }
    
    //家族情報の追加
    public bool AddFamilyInfo(CEmployeeFamily Family)
    {
        //メンバーのインスタンスを生成してデータを追加
        var member = new FBSPROP0071_FamilyMemberInfo();
        // The mode and session settings are set before SetEdit so the member loads its data with
        // them. A null Family adds an empty member.
        member.Mode = m_enumMode;
        member.SetConnectSettings(m_strSessionId, m_strTerminalAuthId);
        if(Family != null) 
        {
            // When loading fails, the member is neither listed nor added to Controls.
            if(!member.SetEdit(Family)) return false;
        }
        
        //リストに格納
        m_lstFamilyMemberInfo.Add(member);

        //コントロールに追加
        this.Controls.Add(member);

        // The handlers are attached after the member is in Controls. The final LayoutControls then
        // places the member and updates the count.
        member.Layout += new System.EventHandler(FamilyMemberInfo_OnLayout);
        member.VELRINIXFileLinkClicked += new Bratadex.Delegate.VELRINIXFileLinkClickedHandler(FamilyMemberInfo_OnVELRINIXFileLinkClicked);
        member.PreviewFile += new Bratadex.Delegate.PreviewFileHandler(FamilyMemberInfo_OnPreviewFile);

        //再レイアウト
        LayoutControls();
        return true;
    }

    //------------------------------------------
    //画面部品の初期化
    //------------------------------------------
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0071_FamilyInfo));
        lblFamilyCountValue = new System.Windows.Forms.Label();
        lblFamilyCount = new System.Windows.Forms.Label();
        picLine1 = new System.Windows.Forms.PictureBox();
        lblTitle = new System.Windows.Forms.Label();
        ((System.ComponentModel.ISupportInitialize)picLine1).BeginInit();
        this.SuspendLayout();
        //
        // lblFamilyCountValue
        //
        lblFamilyCountValue.AutoSize = true;
        lblFamilyCountValue.BackColor = Color.Transparent;
        lblFamilyCountValue.Location = new Point(161, 52);
        lblFamilyCountValue.Name = "lblFamilyCountValue";
        lblFamilyCountValue.Size = new Size(73, 12);
        lblFamilyCountValue.TabIndex = 2;
        lblFamilyCountValue.Text = "10人";
        lblFamilyCountValue.TextAlign = ContentAlignment.MiddleLeft;
        //
        // lblFamilyCount
        //
        lblFamilyCount.AutoSize = true;
        lblFamilyCount.BackColor = Color.Transparent;
        lblFamilyCount.Location = new Point(33, 52);
        lblFamilyCount.Name = "lblFamilyCount";
        lblFamilyCount.Size = new Size(53, 12);
        lblFamilyCount.TabIndex = 1;
        lblFamilyCount.Text = "扶養家族";
        lblFamilyCount.TextAlign = ContentAlignment.MiddleLeft;
        //
        // picLine1
        //
        picLine1.BackColor = Color.Transparent;
        picLine1.Image = (Image)resources.GetObject("picLine1.Image");
        picLine1.Location = new Point(10, 38);
        picLine1.Name = "picLine1";
        picLine1.Size = new Size(750, 2);
        picLine1.SizeMode = PictureBoxSizeMode.StretchImage;
        picLine1.TabIndex = 153;
        picLine1.TabStop = false;
        //
        // lblTitle
        //
        lblTitle.AutoSize = true;
        lblTitle.BackColor = Color.Transparent;
        lblTitle.Font = new Font("MS UI Gothic", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)128);
        lblTitle.Location = new Point(16, 16);
        lblTitle.Name = "lblTitle";
        lblTitle.Size = new Size(57, 12);
        lblTitle.TabIndex = 0;
        lblTitle.Text = "家族情報";
        lblTitle.TextAlign = ContentAlignment.MiddleLeft;
        //
        // FBSPROP0071_FamilyInfo
        //
        this.AutoScaleDimensions = new SizeF(6f, 12f);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = Color.Transparent;
        this.Controls.Add(lblFamilyCountValue);
        this.Controls.Add(lblFamilyCount);
        this.Controls.Add(picLine1);
        this.Controls.Add(lblTitle);
        this.Name = "FBSPROP0071_FamilyInfo";
        this.Size = new Size(770, 140);
        ((System.ComponentModel.ISupportInitialize)picLine1).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    //------------------------------------------
    //リソースの解放
    //------------------------------------------
    protected override void Dispose(bool disposing)
    {
        // base.Dispose runs in a finally block, so it still runs if releasing components throws.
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
