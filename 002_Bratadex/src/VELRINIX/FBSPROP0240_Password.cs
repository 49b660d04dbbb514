/*
 * Presents a password entry panel for an export, with an optional warning list above it. A host
 * calls SetWarning to fill or hide the warning panel, which also moves the input panel to sit just
 * under it or at the top. IsFilled tells whether both password boxes hold text and the agree box
 * is ticked. ValidNewPassword runs length, character and match checks in order and shows a message
 * for the first one that fails. Text and checkbox changes are forwarded through ValueChanged, and
 * the inputs are cleared each time the control becomes visible.
 */
#region 使用する名前空間

using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Bratadex;
using Bratadex.Ctrl;

#endregion

namespace VELRINIX
{ 
    public class FBSPROP0240_Password : UserControl
    {
        #region 定数 定義

        /// <summary>
        /// The warning title label is shown only when the count passed to SetWarning is above this
        /// value. For example, a count of 25 shows it and a count of 20 does not.
        /// </summary>
        private const int MAP = 20; // 最大表示件数

        #endregion

        #region コントロール

        private System.Windows.Forms.Panel pnlInput;
        private System.Windows.Forms.Label lblMessage1;
        private System.Windows.Forms.Label lblNewPassword;
        private System.Windows.Forms.PictureBox picNewPassword;
        private System.Windows.Forms.TextBox txtNewPassword;
        private System.Windows.Forms.Label lblNewPasswordComment1;
        private System.Windows.Forms.Label lblNewPasswordComment2;
        /// <summary>
        /// Box for the confirmation entry. Its OnPasteKeyPressed event is wired in the constructor
        /// to show a message, and InitializeComponent turns off its shortcuts.
        /// </summary>
        private Bratadex.Ctrl.CBlockPasteTextBox txtNewPasswordConfirmation;
        private System.Windows.Forms.Label lblNewPasswordConfirmationComment;
        private System.Windows.Forms.CheckBox chkAgree;
        private System.Windows.Forms.Panel pnlWarning;
        private System.Windows.Forms.TextBox txtWarningList;
        private System.Windows.Forms.PictureBox picAttention;
        private System.Windows.Forms.Label lblAttention1;
        private System.Windows.Forms.Label lblAttention2;
        private System.Windows.Forms.Label lblAttention3;
        private System.Windows.Forms.Label lblWarningListTitle;
        private System.ComponentModel.Container components = null;

        #endregion

        #region public メソッド

        /// <summary>
        /// 警告情報の表示設定を行う
        /// </summary>
        /// <param name="strWarning">警告文</param>
        /// <param name="nWarningCount">警告数</param>
        /// <returns>(true:正常 false:エラー)</returns>
        public Boolean SetWarning(String strWarning, Decimal nWarningCount)
        {
            // A null or empty warning takes the else branch, so DispWarning then reads false.
            if (String.IsNullOrEmpty(strWarning) == false)
            {
                this.txtWarningList.Text = strWarning;

                // 20件を超える時だけ表示する
                this.lblWarningListTitle.Visible = nWarningCount > MAP;
                // pnlWarning sits at y 0 with a height of 110, so this moves the input panel to
                // 110, directly beneath it. The else branch moves it back to 0.
                this.pnlInput.Top = this.pnlWarning.Bottom;
                this.pnlWarning.Visible = true;
            }
            else
            {
                this.txtWarningList.Text = "";
                this.pnlInput.Top = 0;
                this.pnlWarning.Visible = false;
            }

            // 最初の入力箇所にフォーカスする
            txtNewPassword.Focus();

            return true;
        }

        /// <summary>
        /// 入力チェックを行う
        /// </summary>
        /// <returns></returns>
        public Boolean IsFilled()
        {
            // 新パスワードチェック
            if (this.txtNewPassword.TextLength == 0)
            {
                return false;
            }
            // Only presence is checked here; length, characters and equality are left to
            // ValidNewPassword.
            if (this.txtNewPasswordConfirmation.TextLength == 0)
            {
                return false;
            }

            if (this.chkAgree.Checked == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 新パスワード整合性に関する入力チェックを行う
        /// </summary>
        /// <returns>(True:正常 False:エラー)</returns>
        public Boolean ValidNewPassword()
        {
            // 入力値をリスト化
            List<String> tlstArg = new List<String>();

            // 新パスワードの文字数チェック
            if (ValidLengthNewPassword(this.txtNewPassword.Text) == false)
            {
                // Passed with MEPCP120: the field name and the 8 and 20 bounds that
                // ValidLengthNewPassword enforces.
                tlstArg.Add("パスワード");
                tlstArg.Add("8");
                tlstArg.Add("20");

                // エラーメッセージを表示
                Module1.ShowMessage(VELRINIXMessageCode.MEPCP120, tlstArg);

                // Returning at the first failed check means only one message appears and the later
                // checks do not run on this call.
                return false;
            }

            // 新パスワードの形式チェック
            if (ValidFormatNewPassword(this.txtNewPassword.Text) == false)
            {
                tlstArg.Add("パスワード");
                tlstArg.Add("\" \'を除く");

                // エラーメッセージを表示
                Module1.ShowMessage(VELRINIXMessageCode.MEPCP121, tlstArg);

                return false;
            }

            // 新パスワードと新パスワード(確認用)が正しく入力されているか比較する
            if (String.Compare(this.txtNewPassword.Text, this.txtNewPasswordConfirmation.Text) != 0)
            {
                // Reached only when length and format pass. Any nonzero result from String.Compare
                // counts as a mismatch.
                tlstArg.Add("パスワード");

                // エラーメッセージを表示
                Module1.ShowMessage(VELRINIXMessageCode.MEPCP107, tlstArg);

                return false;
            }

            return true;
        }

        /// <summary>
        /// 新パスワードの文字数ご問題ないか(8文字以上、20文字以内)
        /// </summary>
        /// <param name="strValue">入力値</param>
        /// <returns>(True:正常 False:エラー)</returns>
        private Boolean ValidLengthNewPassword(String strValue)
        {
            // Both bounds are inclusive, so 8 and 20 characters pass while 7 and 21 fail.
            if (strValue.Length < 8)
            {
                return false;
            }

            if (strValue.Length > 20)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 新パスワードが正しい形式か
        /// </summary>
        /// <param name="strValue">入力値</param>
        /// <returns>(True:正常 False:エラー)</returns>
        private Boolean ValidFormatNewPassword(String strValue)
        {
            // Matches one or more characters from '!' to '~', which is printable ASCII without the
            // space. So "abc def12" fails here, and an empty string fails too.
            Regex regHankaku = new Regex(@"^[!-~]+$");
            // A double or single quote anywhere fails the check even though both lie inside the
            // range above, e.g. "pass'word1".
            Regex regKanzi = new Regex("[\"\']");

            if (regHankaku.IsMatch(strValue) == false || regKanzi.IsMatch(strValue) == true)
            {
                return false;
            }

            return true;
        }
        #endregion


        #region 入力項目

        /// <summary>
        /// パスワードを公開
        /// </summary>
        public String Password
        {
            // Returns the first box's text as typed; nothing is checked here.
            get { return this.txtNewPassword.Text; }
        }

        /// <summary>
        /// 警告文が入力されたか
        /// </summary>
        public Boolean DispWarning
        {
            get { return this.txtWarningList.TextLength > 0; }
        }

        #endregion


        #region コンストラクタ・デストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FBSPROP0240_Password()
        {
            // Stays false if InitializeComponent or any handler wiring throws. The finally block
            // then disposes the base control while the exception propagates.
            Boolean bIsCreateCompleted = false;

            try
            {
                //コントロールのスタイル設定
                this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                this.SetStyle(ControlStyles.UserPaint, true);
                this.SetStyle(ControlStyles.ResizeRedraw, true);

                // Must run before the registrations below, which dereference the controls it
                // creates.
                InitializeComponent();

                //イベントハンドラ登録

                //コントロールイベント
                this.VisibleChanged += new System.EventHandler(this.Control_VisibleChanged);

                //テキスト変更
                this.txtNewPassword.TextChanged += new System.EventHandler(this.txtNewPassword_TextChanged);
                this.txtNewPasswordConfirmation.TextChanged += new System.EventHandler(this.txtNewPasswordConfirmation_TextChanged);

                // 貼り付け動作(Ctrl+V)をすると通知する
                txtNewPasswordConfirmation.OnPasteKeyPressed += new System.EventHandler(this.txtNewPasswordConfirmation_OnPasteKeyPressed);

                //チェックボックス
                this.chkAgree.CheckedChanged += new System.EventHandler(this.chkAgree_CheckedChanged);

                bIsCreateCompleted = true;
            }
            finally
            {
                // 生成失敗時、破棄を行う
                if (bIsCreateCompleted == false)
                {
                    // Calls the base Dispose directly, so the override's components cleanup does
                    // not run on this path.
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        /// <param name="disposing"></param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    #region フォームメソッド Dispose
                    if (components != null)
                    {
                        components.Dispose();
                    }
                    #endregion
                }
                finally
                {
                    // Placed in finally so the base control is still disposed if releasing the
                    // container throws.
                    base.Dispose(disposing);
                }
            }
            else
            {
                base.Dispose(disposing);
            }
        }

        #endregion

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// Builds the warning panel (600x110, starting hidden) at the top and the input panel at y
        /// 110 holding the boxes, notes and agree box. Together they fill the 600x316 control.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0240_Password));
            this.pnlInput = new System.Windows.Forms.Panel();
            this.picAttention = new System.Windows.Forms.PictureBox();
            this.lblAttention1 = new System.Windows.Forms.Label();
            this.lblAttention2 = new System.Windows.Forms.Label();
            this.lblAttention3 = new System.Windows.Forms.Label();
            this.chkAgree = new System.Windows.Forms.CheckBox();
            this.lblMessage1 = new System.Windows.Forms.Label();
            this.lblNewPassword = new System.Windows.Forms.Label();
            this.picNewPassword = new System.Windows.Forms.PictureBox();
            this.txtNewPassword = new System.Windows.Forms.TextBox();
            this.lblNewPasswordComment1 = new System.Windows.Forms.Label();
            this.lblNewPasswordComment2 = new System.Windows.Forms.Label();
            this.txtNewPasswordConfirmation = new Bratadex.Ctrl.CBlockPasteTextBox();
            this.lblNewPasswordConfirmationComment = new System.Windows.Forms.Label();
            this.txtWarningList = new System.Windows.Forms.TextBox();
            this.pnlWarning = new System.Windows.Forms.Panel();
            this.lblWarningListTitle = new System.Windows.Forms.Label();
            this.pnlInput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAttention)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNewPassword)).BeginInit();
            this.pnlWarning.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlInput
            // 
            this.pnlInput.Controls.Add(this.picAttention);
            this.pnlInput.Controls.Add(this.lblAttention1);
            this.pnlInput.Controls.Add(this.lblAttention2);
            this.pnlInput.Controls.Add(this.lblAttention3);
            this.pnlInput.Controls.Add(this.chkAgree);
            this.pnlInput.Controls.Add(this.lblMessage1);
            this.pnlInput.Controls.Add(this.lblNewPassword);
            this.pnlInput.Controls.Add(this.picNewPassword);
            this.pnlInput.Controls.Add(this.txtNewPassword);
            this.pnlInput.Controls.Add(this.lblNewPasswordComment1);
            this.pnlInput.Controls.Add(this.lblNewPasswordComment2);
            this.pnlInput.Controls.Add(this.txtNewPasswordConfirmation);
            this.pnlInput.Controls.Add(this.lblNewPasswordConfirmationComment);
            this.pnlInput.Location = new System.Drawing.Point(0, 110);
            this.pnlInput.Name = "pnlInput";
            this.pnlInput.Size = new System.Drawing.Size(600, 206);
            this.pnlInput.TabIndex = 10;
            // 
            // picAttention
            // 
            this.picAttention.BackColor = System.Drawing.Color.Transparent;
            this.picAttention.Image = ((System.Drawing.Image)(resources.GetObject("picAttention.Image")));
            this.picAttention.Location = new System.Drawing.Point(29, 118);
            this.picAttention.Name = "picAttention";
            this.picAttention.Size = new System.Drawing.Size(32, 32);
            this.picAttention.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picAttention.TabIndex = 32;
            this.picAttention.TabStop = false;
            // 
            // lblAttention1
            // 
            this.lblAttention1.AutoSize = true;
            this.lblAttention1.BackColor = System.Drawing.Color.Transparent;
            this.lblAttention1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAttention1.ForeColor = System.Drawing.Color.Red;
            this.lblAttention1.Location = new System.Drawing.Point(69, 119);
            this.lblAttention1.Name = "lblAttention1";
            this.lblAttention1.Size = new System.Drawing.Size(244, 12);
            this.lblAttention1.TabIndex = 33;
            this.lblAttention1.Text = "達人シリーズ用に暗号化したファイルを出力します。";
            // 
            // lblAttention2
            // 
            this.lblAttention2.AutoSize = true;
            this.lblAttention2.BackColor = System.Drawing.Color.Transparent;
            this.lblAttention2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAttention2.ForeColor = System.Drawing.Color.Red;
            this.lblAttention2.Location = new System.Drawing.Point(69, 137);
            this.lblAttention2.Name = "lblAttention2";
            this.lblAttention2.Size = new System.Drawing.Size(332, 12);
            this.lblAttention2.TabIndex = 34;
            this.lblAttention2.Text = "出力したデータを復号する際に、入力したパスワードが必要となります。";
            // 
            // lblAttention3
            // 
            this.lblAttention3.AutoSize = true;
            this.lblAttention3.BackColor = System.Drawing.Color.Transparent;
            this.lblAttention3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAttention3.ForeColor = System.Drawing.Color.Red;
            this.lblAttention3.Location = new System.Drawing.Point(69, 146);
            this.lblAttention3.Name = "lblAttention3";
            this.lblAttention3.Size = new System.Drawing.Size(493, 12);
            this.lblAttention3.TabIndex = 35;
            // 
            // chkAgree
            // 
            this.chkAgree.AutoSize = true;
            this.chkAgree.BackColor = System.Drawing.Color.Transparent;
            this.chkAgree.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkAgree.Location = new System.Drawing.Point(238, 182);
            this.chkAgree.Name = "chkAgree";
            this.chkAgree.Size = new System.Drawing.Size(124, 16);
            this.chkAgree.TabIndex = 31;
            this.chkAgree.Text = "上記内容に同意する";
            this.chkAgree.UseVisualStyleBackColor = false;
            // 
            // lblMessage1
            // 
            this.lblMessage1.AutoSize = true;
            this.lblMessage1.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMessage1.Location = new System.Drawing.Point(20, 20);
            this.lblMessage1.Name = "lblMessage1";
            this.lblMessage1.Size = new System.Drawing.Size(254, 12);
            this.lblMessage1.TabIndex = 11;
            this.lblMessage1.Text = "出力するCSVファイルのパスワードを入力してください。";
            this.lblMessage1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNewPassword
            // 
            this.lblNewPassword.AutoSize = true;
            this.lblNewPassword.BackColor = System.Drawing.Color.Transparent;
            this.lblNewPassword.Location = new System.Drawing.Point(30, 45);
            this.lblNewPassword.Name = "lblNewPassword";
            this.lblNewPassword.Size = new System.Drawing.Size(52, 12);
            this.lblNewPassword.TabIndex = 12;
            this.lblNewPassword.Text = "パスワード";
            // 
            // picNewPassword
            // 
            this.picNewPassword.BackColor = System.Drawing.Color.White;
            this.picNewPassword.Image = ((System.Drawing.Image)(resources.GetObject("picNewPassword.Image")));
            this.picNewPassword.Location = new System.Drawing.Point(90, 42);
            this.picNewPassword.Name = "picNewPassword";
            this.picNewPassword.Size = new System.Drawing.Size(31, 16);
            this.picNewPassword.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picNewPassword.TabIndex = 13;
            this.picNewPassword.TabStop = false;
            // 
            // txtNewPassword
            // 
            this.txtNewPassword.Location = new System.Drawing.Point(140, 42);
            this.txtNewPassword.Name = "txtNewPassword";
            this.txtNewPassword.PasswordChar = '*';
            this.txtNewPassword.Size = new System.Drawing.Size(180, 19);
            this.txtNewPassword.TabIndex = 14;
            // 
            // lblNewPasswordComment1
            // 
            this.lblNewPasswordComment1.AutoSize = true;
            this.lblNewPasswordComment1.BackColor = System.Drawing.Color.Transparent;
            this.lblNewPasswordComment1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(40)))), ((int)(((byte)(127)))));
            this.lblNewPasswordComment1.Location = new System.Drawing.Point(327, 38);
            this.lblNewPasswordComment1.Name = "lblNewPasswordComment1";
            this.lblNewPasswordComment1.Size = new System.Drawing.Size(222, 12);
            this.lblNewPasswordComment1.TabIndex = 15;
            this.lblNewPasswordComment1.Text = "半角英数字記号のみ\u3000使用不可文字 ( \" ' )";
            // 
            // lblNewPasswordComment2
            // 
            this.lblNewPasswordComment2.AutoSize = true;
            this.lblNewPasswordComment2.BackColor = System.Drawing.Color.Transparent;
            this.lblNewPasswordComment2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(40)))), ((int)(((byte)(127)))));
            this.lblNewPasswordComment2.Location = new System.Drawing.Point(327, 54);
            this.lblNewPasswordComment2.Name = "lblNewPasswordComment2";
            this.lblNewPasswordComment2.Size = new System.Drawing.Size(83, 12);
            this.lblNewPasswordComment2.TabIndex = 36;
            this.lblNewPasswordComment2.Text = "8～20文字以内";
            // 
            // txtNewPasswordConfirmation
            // 
            this.txtNewPasswordConfirmation.Location = new System.Drawing.Point(140, 76);
            this.txtNewPasswordConfirmation.Name = "txtNewPasswordConfirmation";
            this.txtNewPasswordConfirmation.PasswordChar = '*';
            this.txtNewPasswordConfirmation.ShortcutsEnabled = false;
            this.txtNewPasswordConfirmation.Size = new System.Drawing.Size(180, 19);
            this.txtNewPasswordConfirmation.TabIndex = 16;
            // 
            // lblNewPasswordConfirmationComment
            // 
            this.lblNewPasswordConfirmationComment.AutoSize = true;
            this.lblNewPasswordConfirmationComment.BackColor = System.Drawing.Color.Transparent;
            this.lblNewPasswordConfirmationComment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(40)))), ((int)(((byte)(127)))));
            this.lblNewPasswordConfirmationComment.Location = new System.Drawing.Point(327, 80);
            this.lblNewPasswordConfirmationComment.Name = "lblNewPasswordConfirmationComment";
            this.lblNewPasswordConfirmationComment.Size = new System.Drawing.Size(165, 12);
            this.lblNewPasswordConfirmationComment.TabIndex = 17;
            this.lblNewPasswordConfirmationComment.Text = "確認のため再度入力してください。";
            // 
            // txtWarningList
            // 
            this.txtWarningList.BackColor = System.Drawing.Color.White;
            this.txtWarningList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWarningList.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtWarningList.ForeColor = System.Drawing.Color.Red;
            this.txtWarningList.Location = new System.Drawing.Point(20, 30);
            this.txtWarningList.Multiline = true;
            this.txtWarningList.Name = "txtWarningList";
            this.txtWarningList.ReadOnly = true;
            this.txtWarningList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtWarningList.Size = new System.Drawing.Size(560, 80);
            this.txtWarningList.TabIndex = 31;
            // 
            // pnlWarning
            // 
            this.pnlWarning.Controls.Add(this.lblWarningListTitle);
            this.pnlWarning.Controls.Add(this.txtWarningList);
            this.pnlWarning.Location = new System.Drawing.Point(0, 0);
            this.pnlWarning.Name = "pnlWarning";
            this.pnlWarning.Size = new System.Drawing.Size(600, 110);
            this.pnlWarning.TabIndex = 32;
            this.pnlWarning.Visible = false;
            // 
            // lblWarningListTitle
            // 
            this.lblWarningListTitle.AutoSize = true;
            this.lblWarningListTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.lblWarningListTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblWarningListTitle.ForeColor = System.Drawing.Color.Red;
            this.lblWarningListTitle.Location = new System.Drawing.Point(10, 10);
            this.lblWarningListTitle.Name = "lblWarningListTitle";
            this.lblWarningListTitle.Size = new System.Drawing.Size(209, 12);
            this.lblWarningListTitle.TabIndex = 32;
            this.lblWarningListTitle.Text = "※上位20件までのエラーを表示しています。";
            this.lblWarningListTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FBSPROP0240_Password
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pnlWarning);
            this.Controls.Add(this.pnlInput);
            this.Name = "FBSPROP0240_Password";
            this.Size = new System.Drawing.Size(600, 316);
            this.pnlInput.ResumeLayout(false);
            this.pnlInput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAttention)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNewPassword)).EndInit();
            this.pnlWarning.ResumeLayout(false);
            this.pnlWarning.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// アップデート通知
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// コントロールの可視性変更時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_VisibleChanged(object sender, EventArgs e)
        {
            //表示リセット
            if (this.Visible == true)
            {
                // Runs on every change to visible, so earlier entries are never kept. These
                // changes can raise ValueChanged through the handlers below.
                this.txtNewPassword.Clear();
                this.txtNewPasswordConfirmation.Clear();
                this.chkAgree.Checked = false;
            }
        }

        /// <summary>
        /// Forwards the change with this control as sender. Copying to a local keeps the null check
        /// and the call on the same delegate.
        /// </summary>
        private void txtNewPassword_TextChanged(object sender, EventArgs e)
        {
            EventHandler handler = ValueChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void txtNewPasswordConfirmation_TextChanged(object sender, EventArgs e)
        {
            EventHandler handler = ValueChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Only shows a message naming the confirmation field. It neither clears the box nor raises
        /// ValueChanged.
        /// </summary>
        private void txtNewPasswordConfirmation_OnPasteKeyPressed(object sender, EventArgs e)
        {
            List<String> tlstArg = new List<String>();
            tlstArg.Add("確認用のパスワード");

            // エラーメッセージを表示
            Module1.ShowMessage(VELRINIXMessageCode.MEPCP108, tlstArg);
        }

        /// <summary>
        /// Ticking or unticking changes IsFilled's result, and it is forwarded the same way as text
        /// changes.
        /// </summary>
        private void chkAgree_CheckedChanged(object sender, EventArgs e)
        {
            EventHandler handler = ValueChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
