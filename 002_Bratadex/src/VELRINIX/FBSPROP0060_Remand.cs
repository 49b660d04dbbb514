/*
 * Shows the date and comment of a remand in a label and a read-only multiline text box. The
 * CEmployee overload of SetEdit normalizes line breaks in the comment. It then measures the
 * wrapped text to decide whether the box needs a vertical scrollbar. The response-data overload
 * copies both values as they are and leaves the scrollbar setting unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Bratadex;
using Bratadex.Data;
using Bratadex.Message;
using Bratadex.Delegate;

namespace VELRINIX
{
    public class FBSPROP0060_Remand : UserControl
    {
        /// <summary>
        /// Reads and writes the date label's text directly; no date parsing or formatting is done
        /// here.
        /// </summary>
        public string RemandDate
        {
            get
            {
                return this.lblRemandDateValue.Text;
            }
            set
            {
                this.lblRemandDateValue.Text = value;
            }
        }

        public string RemandComment
        {
            get
            {
                return this.txtRemandCommentValue.Text;
            }
            set
            {
                this.txtRemandCommentValue.Text = value;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FBSPROP0060_Remand()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);

            this.InitializeComponent();
        }

        public bool SetEdit(CEmployee Employee)
        {
            if (Employee == null) { return false; }

            this.RemandDate = Employee.RemandDate;

            String strRemandComment = Employee.RemandComment;
            // "\r\n" is collapsed first so it does not become two breaks. For example, "a\rb\r\nc"
            // becomes "a\nb\nc", and then every "\n" becomes Environment.NewLine, which a
            // multiline TextBox needs to start a new line.
            strRemandComment = strRemandComment.Replace("\r\n", "\n");
            strRemandComment = strRemandComment.Replace("\r", "\n");
            strRemandComment = strRemandComment.Replace("\n", Environment.NewLine);
            this.RemandComment = strRemandComment;

            Size sizeFormatMeasureText = this.txtRemandCommentValue.ClientSize;
            // Measures the wrapped text within the box's current client width, using TextBox-style
            // line layout, so the height can be compared with the 32 px box.
            Size sizeMeasureText = TextRenderer.MeasureText(this.txtRemandCommentValue.Text, this.txtRemandCommentValue.Font, sizeFormatMeasureText, TextFormatFlags.WordBreak | TextFormatFlags.TextBoxControl);
            // Shows the scrollbar only when the text overflows; otherwise it is hidden, which
            // replaces the designer's default of Vertical.
            if (sizeMeasureText.Height > this.txtRemandCommentValue.ClientSize.Height)
            {
                this.txtRemandCommentValue.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            }
            else
            {
                this.txtRemandCommentValue.ScrollBars = System.Windows.Forms.ScrollBars.None;
            }
            
            return true;
        }

        public bool SetEdit(Bratadex.Http.ResponseData.CMyNumberEmployeeEmployee xmlEmployee)
        {
            if (xmlEmployee == null) { return false; }

            this.RemandDate = xmlEmployee.RemandDate;
            // Assigned without line-break normalization or scrollbar adjustment, unlike the
            // CEmployee overload.
            this.RemandComment = xmlEmployee.RemandComment;

            return true;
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

        private System.Windows.Forms.PictureBox picLine1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblRemandDateValue;
        private Bratadex.Ctrl.CDragableTextBox txtRemandCommentValue;
        private System.ComponentModel.Container components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0060_Remand));
            this.txtRemandCommentValue = new Bratadex.Ctrl.CDragableTextBox();
            this.picLine1 = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblRemandDateValue = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picLine1)).BeginInit();
            this.SuspendLayout();
            // 
            // txtRemandCommentValue
            // 
            this.txtRemandCommentValue.BackColor = System.Drawing.Color.Transparent;
            this.txtRemandCommentValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtRemandCommentValue.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.txtRemandCommentValue.Location = new System.Drawing.Point(176, 39);
            this.txtRemandCommentValue.Multiline = true;
            this.txtRemandCommentValue.Name = "txtRemandCommentValue";
            this.txtRemandCommentValue.ReadOnly = true;
            this.txtRemandCommentValue.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRemandCommentValue.Size = new System.Drawing.Size(590, 32);
            this.txtRemandCommentValue.TabIndex = 2;
            this.txtRemandCommentValue.TabStop = false;
            this.txtRemandCommentValue.Text = "個人番号確認用ファイルの解像度が低く、確認できなかったため、解像度が高いものを再アップロードをお願いします。";
            // 
            // picLine1
            // 
            this.picLine1.Image = ((System.Drawing.Image)(resources.GetObject("picLine1.Image")));
            this.picLine1.Location = new System.Drawing.Point(16, 6);
            this.picLine1.Name = "picLine1";
            this.picLine1.Size = new System.Drawing.Size(750, 2);
            this.picLine1.TabIndex = 94;
            this.picLine1.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(16, 16);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(80, 14);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "差し戻し理由";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRemandDateValue
            // 
            this.lblRemandDateValue.AutoSize = true;
            this.lblRemandDateValue.BackColor = System.Drawing.Color.Transparent;
            this.lblRemandDateValue.Location = new System.Drawing.Point(176, 16);
            this.lblRemandDateValue.Name = "lblRemandDateValue";
            this.lblRemandDateValue.Size = new System.Drawing.Size(119, 12);
            this.lblRemandDateValue.TabIndex = 1;
            this.lblRemandDateValue.Text = "YYYY/MM/DD HH:MM";
            this.lblRemandDateValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FBSPROP0060_Remand
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblRemandDateValue);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.txtRemandCommentValue);
            this.Controls.Add(this.picLine1);
            this.Name = "FBSPROP0060_Remand";
            this.Size = new System.Drawing.Size(780, 80);
            ((System.ComponentModel.ISupportInitialize)(this.picLine1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
