/*
 * Shows an employee's dependent family members as a vertical stack of FBSPROP0060_FamilyMemberInfo
 * child controls under a fixed header, with a label giving the member count. SetEdit rebuilds the
 * whole stack from CEmployee.Families, and AddFamilyInfo appends one member at a time. The session
 * and terminal IDs held here are passed to every member, both when it is created and whenever
 * SetConnectSettings is called later. Layout changes in any member re-stack all of them and are
 * raised again as this control's own Layout event. The message, file-link and preview events of
 * the members are passed on unchanged to this control's subscribers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Bratadex;
using Bratadex.Data;
using Bratadex.Message;
using Bratadex.Delegate;
using Bratadex.EventArgs;

namespace VELRINIX
{
    public class FBSPROP0060_FamilyInfo : UserControl
    {
        /// <summary>
        /// レイアウトイベント
        /// </summary>
        public new event EventHandler Layout;

        /// <summary>
        /// FBSメッセージイベント
        /// </summary>
        public event VELRINIXMessageHandler VELRINIXMessage;

        /// <summary>
        /// ファイルリンククリックイベント
        /// </summary>
        public event VELRINIXFileLinkClickedHandler VELRINIXFileLinkClicked;

        /// <summary>
        /// ファイルプレビューイベント
        /// </summary>
        public event PreviewFileHandler PreviewFile;

        /// <summary>
        /// Members in display order; the index plus one becomes each member's title number. SetEdit
        /// replaces it, and it is never null after construction.
        /// </summary>
        private List<FBSPROP0060_FamilyMemberInfo> m_lstFamilyMemberInfo;

        /// <summary>
        /// セッションID
        /// </summary>
        private String m_strSessionId = null;

        /// <summary>
        /// ターミナル認証ID
        /// </summary>
        private String m_strTerminalAuthId = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FBSPROP0060_FamilyInfo()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);

            // Created before anything can call LayoutControls or AddFamilyInfo, which use the list
            // without a null check.
            this.m_lstFamilyMemberInfo = new List<FBSPROP0060_FamilyMemberInfo>();

            this.InitializeComponent();
        }

        public bool SetConnectSettings(String strSessionId, String strTerminalAuthId)
        {
            // An empty or null session ID is rejected and leaves the stored settings unchanged;
            // the terminal ID is stored as given, even if null.
            if (String.IsNullOrEmpty(strSessionId)) { return false; }

            this.m_strSessionId = strSessionId;
            this.m_strTerminalAuthId = strTerminalAuthId;
            
            // Pushes the new settings to members that were created earlier with the old, possibly
            // null, values.
            if (this.m_lstFamilyMemberInfo != null)
            {
                int nCnt = this.m_lstFamilyMemberInfo.Count;
                for (int i = 0; i < nCnt; ++i)
                {
                    this.m_lstFamilyMemberInfo[i].SetConnectSettings(this.m_strSessionId, this.m_strTerminalAuthId);
                }
            }

            return true;
        }

        public void LayoutControls()
        {
            // Members stack with no gaps, starting just under the count label. For example, the
            // label ends at 48 + 14 = 62, so member 1 goes at y 62; if it is 100 high, member 2
            // starts at 162.
            int nTop = this.lblFamilyCount.Bottom;
            int nFamilyCount = this.m_lstFamilyMemberInfo.Count;
            for (int i = 0; i < nFamilyCount; ++i)
            {
                FBSPROP0060_FamilyMemberInfo ctrlFamilyMemberInfo = this.m_lstFamilyMemberInfo[i];
                ctrlFamilyMemberInfo.Location = new System.Drawing.Point(0, nTop);
                ctrlFamilyMemberInfo.Title = String.Format("家族情報{0}", i + 1);
                nTop = ctrlFamilyMemberInfo.Bottom;
            }

            // Height is the last member's bottom plus a 20 px margin. With no members it is 62 +
            // 20 = 82, and the label reads "0人".
            this.Height = nTop + 20;
            this.lblFamilyCountValue.Text = String.Format("{0}人", nFamilyCount);

            // Lets a parent container re-stack this control after its height changes.
            this.raise_Layout(this, new EventArgs());
        }

        public bool SetEdit(CEmployee Employee)
        {
            if (Employee == null) { return false; }
            // The members of an earlier call are removed first, also when this employee has none.
            foreach (FBSPROP0060_FamilyMemberInfo OldMemberInfo in this.m_lstFamilyMemberInfo)
            {
                OldMemberInfo.Layout -= new EventHandler(this.FamilyMemberInfo_OnLayout);
                OldMemberInfo.VELRINIXMessage -= new VELRINIXMessageHandler(this.FamilyMemberInfo_OnVELRINIXMessage);
                OldMemberInfo.VELRINIXFileLinkClicked -= new VELRINIXFileLinkClickedHandler(this.FamilyMemberInfo_OnVELRINIXFileLinkClicked);
                OldMemberInfo.PreviewFile -= new PreviewFileHandler(this.FamilyMemberInfo_OnPreviewFile);
                this.Controls.Remove(OldMemberInfo);
                OldMemberInfo.Dispose();
            }
            // A fresh list, and the layout pass that follows, reset the height and count label
            // before the new members are added.
            this.m_lstFamilyMemberInfo = new List<FBSPROP0060_FamilyMemberInfo>();
            this.LayoutControls();
            if (Employee.Families == null) { return true; }

            int nFamilyCount = Employee.Families.Count;
            for (int i = 0; i < nFamilyCount; ++i)
            {
                CEmployeeFamily Family = Employee.Families[i];
                // Stops at the first member that fails to load and returns false; members added
                // before it stay on screen.
                if (!this.AddFamilyInfo(Family)) { return false; }
            }

            return true;
        }

        public bool AddFamilyInfo(CEmployeeFamily Family)
        {
            FBSPROP0060_FamilyMemberInfo FamilyMemberInfo = new FBSPROP0060_FamilyMemberInfo();
            // Settings go in before SetEdit, so a member loading its family data already has the
            // current session values.
            FamilyMemberInfo.SetConnectSettings(this.m_strSessionId, this.m_strTerminalAuthId);
            // A null family adds a blank member without loading any data.
            if (Family != null)
            {
                // On failure the new control is neither listed nor added to Controls, so the stack
                // is unchanged.
                if (!FamilyMemberInfo.SetEdit(Family)) { return false; }
            }
            this.m_lstFamilyMemberInfo.Add(FamilyMemberInfo);
            this.Controls.Add(FamilyMemberInfo);
            FamilyMemberInfo.Layout += new EventHandler(this.FamilyMemberInfo_OnLayout);
            FamilyMemberInfo.VELRINIXMessage += new VELRINIXMessageHandler(this.FamilyMemberInfo_OnVELRINIXMessage);
            FamilyMemberInfo.VELRINIXFileLinkClicked += new VELRINIXFileLinkClickedHandler(this.FamilyMemberInfo_OnVELRINIXFileLinkClicked);
            FamilyMemberInfo.PreviewFile += new PreviewFileHandler(this.FamilyMemberInfo_OnPreviewFile);

            // Runs after each single add, so SetEdit re-stacks once per family member.
            this.LayoutControls();

            return true;
        }

        protected void raise_Layout(object value0, EventArgs value1)
        {
            // The delegate is copied to a local first, so a handler that unsubscribes between the
            // null check and the call cannot cause a null invocation. The other raise methods
            // follow the same pattern.
            EventHandler Layout = this.Layout;
            if (Layout != null)
            {
                Layout(value0, value1);
            }
        }

        protected void raise_VELRINIXMessage(object value0, CFBSMessageEventArgs value1)
        {
            VELRINIXMessageHandler VELRINIXMessage = this.VELRINIXMessage;
            if (VELRINIXMessage != null)
            {
                VELRINIXMessage(value0, value1);
            }
        }

        protected void raise_VELRINIXFileLinkClicked(object value0, CFBSFileLinkClickedEventArgs value1)
        {
            VELRINIXFileLinkClickedHandler VELRINIXFileLinkClicked = this.VELRINIXFileLinkClicked;
            if (VELRINIXFileLinkClicked != null)
            {
                VELRINIXFileLinkClicked(value0, value1);
            }
        }

        protected void raise_PreviewFile(object value0, CPreviewFileEventArgs value1)
        {
            PreviewFileHandler PreviewFile = this.PreviewFile;
            if (PreviewFile != null)
            {
                PreviewFile(value0, value1);
            }
        }

        public void FamilyMemberInfo_OnLayout(object sender, EventArgs e)
        {
            // A change in the size of any one member moves every member below it, so the whole
            // stack is laid out again.
            this.LayoutControls();
        }

        public void FamilyMemberInfo_OnVELRINIXMessage(object sender, CFBSMessageEventArgs e)
        {
            // The sender stays the member control, not this one, so handlers can tell which family
            // member raised the event.
            this.raise_VELRINIXMessage(sender, e);
        }

        public void FamilyMemberInfo_OnVELRINIXFileLinkClicked(object sender, CFBSFileLinkClickedEventArgs e)
        {
            this.raise_VELRINIXFileLinkClicked(sender, e);
        }

        public void FamilyMemberInfo_OnPreviewFile(object sender, CPreviewFileEventArgs e)
        {
            this.raise_PreviewFile(sender, e);
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.Label lblFamilyCountValue;
        private System.Windows.Forms.Label lblFamilyCount;
        private System.Windows.Forms.PictureBox picLine1;
        private System.Windows.Forms.Label lblTitle;
        private System.ComponentModel.Container components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0060_FamilyInfo));
            this.lblFamilyCountValue = new System.Windows.Forms.Label();
            this.lblFamilyCount = new System.Windows.Forms.Label();
            this.picLine1 = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picLine1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFamilyCountValue
            // 
            this.lblFamilyCountValue.AutoSize = true;
            this.lblFamilyCountValue.BackColor = System.Drawing.Color.White;
            this.lblFamilyCountValue.Location = new System.Drawing.Point(176, 48);
            this.lblFamilyCountValue.Name = "lblFamilyCountValue";
            this.lblFamilyCountValue.Size = new System.Drawing.Size(41, 12);
            this.lblFamilyCountValue.TabIndex = 79;
            this.lblFamilyCountValue.Text = "１００人";
            this.lblFamilyCountValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFamilyCount
            // 
            this.lblFamilyCount.BackColor = System.Drawing.Color.White;
            this.lblFamilyCount.Location = new System.Drawing.Point(27, 48);
            this.lblFamilyCount.Name = "lblFamilyCount";
            this.lblFamilyCount.Size = new System.Drawing.Size(94, 14);
            this.lblFamilyCount.TabIndex = 78;
            this.lblFamilyCount.Text = "扶養家族";
            this.lblFamilyCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picLine1
            // 
            this.picLine1.Image = ((System.Drawing.Image)(resources.GetObject("picLine1.Image")));
            this.picLine1.Location = new System.Drawing.Point(16, 32);
            this.picLine1.Name = "picLine1";
            this.picLine1.Size = new System.Drawing.Size(750, 2);
            this.picLine1.TabIndex = 77;
            this.picLine1.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.White;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(16, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(57, 14);
            this.lblTitle.TabIndex = 76;
            this.lblTitle.Text = "家族情報";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FBSPROP0060_FamilyInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblFamilyCountValue);
            this.Controls.Add(this.lblFamilyCount);
            this.Controls.Add(this.picLine1);
            this.Controls.Add(this.lblTitle);
            this.Name = "FBSPROP0060_FamilyInfo";
            this.Size = new System.Drawing.Size(780, 380);
            ((System.ComponentModel.ISupportInitialize)(this.picLine1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
