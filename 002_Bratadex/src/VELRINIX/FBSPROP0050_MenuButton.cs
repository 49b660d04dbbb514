/*
 * A user control wrapping a flat, auto-sized button that swaps between a normal and a hover image
 * and opens a three-item context menu when clicked. Choosing an item raises Command with a target
 * of All, Searched or Checked, depending on the item. The control resizes itself to match the
 * button. On disposal it also disposes the normal and hover images it was given.
 */
namespace VELRINIX
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Bratadex;
	using Bratadex.EventArgs;

	public class FBSPROP0050_MenuButton : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Images assigned to ImageNormal and ImageHover are disposed with this control, so callers
		/// must not dispose or share them afterwards.
		/// </summary>
		private Image				m_imgImageNormal = null;
		private Image				m_imgImageHover  = null;
		public event Bratadex.Delegate.MenuButtonCommandHandler						Command                      = null;
		/// <summary>
		/// Command numbers 1 to 3 map to the three menu items; any other number is ignored with no
		/// error.
		/// </summary>
		public void SetToolStripMenuEnabled( int nCommandNo, bool bEnabled )
		{
			switch( nCommandNo )
			{
			case 1:tsmiCommand1.Enabled = bEnabled;break;
			case 2:tsmiCommand2.Enabled = bEnabled;break;
			case 3:tsmiCommand3.Enabled = bEnabled;break;
			}
		}

		//--------------
		// Private event
		//--------------
		protected void raise_Command( object value0, CMenuButtonCommandEventArgs value1 )
		{
			var handler = Command;

			if( handler != null )
				handler( value0, value1 ); 
		}
		
		
		
		protected void btnMenu_OnResize( object sender, EventArgs e )
		{
			System.Drawing.Size scSize = this.btnMenu.Size;
			// The button grows and shrinks with its content, and this copies its size to the
			// control, so the control's outer size follows the button image.
			this.Size = scSize;
		}

		///マウスポインタが乗っかった瞬間のイベント
		protected void btnMenu_OnMouseEnter( object sender, EventArgs e )
		{
			// If ImageHover is null, hovering clears the button image until the mouse leaves.
			btnMenu.Image = m_imgImageHover;
		}

		///マウスポインタが離れた瞬間のイベント
		protected void btnMenu_OnMouseLeave( object sender, EventArgs e )
		{
			btnMenu.Image = m_imgImageNormal;
		}

		///クリックされた時のイベント
		protected void btnMenu_OnClick( object sender, EventArgs e )
		{

			//--------
			// Layout
			//--------
			this.cmsMenu.Show();
			// The menu is shown first and only then moved to a point 4 pixels right of the
			// button's left edge and 4 pixels above its bottom. For example, Left 0 and Bottom 30
			// give local point (4, 26), which is converted to screen coordinates.
			System.Drawing.Point scPoint = new Point( btnMenu.Left + 4, btnMenu.Bottom - 4 );
			System.Drawing.Point p;
			p = this.PointToScreen( scPoint );             // ローカルからスクリーンへのポイント変換
			this.cmsMenu.Location = p;
		}
		
		protected void tsmiCommand1_OnClick( object sender, EventArgs e )
		{
			// The first item targets All, the second Searched and the third Checked.
			raise_Command( this, new CMenuButtonCommandEventArgs( CommandTarget.All ) );
		}

		protected void tsmiCommand2_OnClick( object sender, EventArgs e )
		{
			raise_Command( this, new CMenuButtonCommandEventArgs( CommandTarget.Searched ) );
		}

		protected void tsmiCommand3_OnClick( object sender, EventArgs e )
		{
			raise_Command( this, new CMenuButtonCommandEventArgs( CommandTarget.Checked ) );
		}

		//-----------
		// Interface
		//-----------
		///ボタンイメージ
		public System.Drawing.Image Image
		{
			get{ return this.btnMenu.Image; }
			// Setting Image changes only the current button image; the next mouse enter or leave
			// replaces it with ImageHover or ImageNormal.
			set{ this.btnMenu.Image = value; }
		}

		///ボタンイメージ：平常時
		public System.Drawing.Image ImageNormal
		{
			get{ return m_imgImageNormal; }
			set{ m_imgImageNormal = value; }
		}
		
		///ボタンイメージ：カーソルが載ってる時
		public System.Drawing.Image ImageHover
		{
			get{ return m_imgImageHover; }
			set{ m_imgImageHover = value; }
		}
		
		///メニューアイテム
		public System.Windows.Forms.ToolStripItemCollection MenuItems
		{
			// Returns the live menu item collection, so callers can add or remove items beyond the
			// three built in.
			get{ return this.cmsMenu.Items; }
		}

		public FBSPROP0050_MenuButton()
		{
            try
            {
				// このメソッドは Windows フォーム デザイナで必要です。
				InitializeComponent();
			}
            catch
            {
                base.Dispose(true);
                throw;
            }
		}
		#region ################### Component designer
		private System.Windows.Forms.ContextMenuStrip cmsMenu;
		private System.Windows.Forms.ToolStripMenuItem tsmiCommand1;
		private System.Windows.Forms.ToolStripMenuItem tsmiCommand2;
		private System.Windows.Forms.ToolStripMenuItem tsmiCommand3;
		private System.Windows.Forms.Button btnMenu;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
                try
                {
					if (components != null )
					{
						components.Dispose();
					}
					// Both images are disposed even when one of them is also the button's current
					// image.
					if( (m_imgImageNormal != null) )
					{
					 m_imgImageNormal.Dispose();
					}
					if( (m_imgImageHover != null) )
					{
					 m_imgImageHover.Dispose();
					}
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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.btnMenu = new System.Windows.Forms.Button();
			this.cmsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsmiCommand1 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiCommand2 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiCommand3 = new System.Windows.Forms.ToolStripMenuItem();
			this.cmsMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnMenu
			// 
			this.btnMenu.AutoSize = true;
			this.btnMenu.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnMenu.BackColor = System.Drawing.Color.Transparent;
			this.btnMenu.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnMenu.FlatAppearance.BorderSize = 0;
			this.btnMenu.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnMenu.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnMenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnMenu.Location = new System.Drawing.Point(0, 0);
			this.btnMenu.Name = "btnMenu";
			this.btnMenu.Size = new System.Drawing.Size(6, 6);
			this.btnMenu.TabIndex = 0;
			this.btnMenu.TabStop = false;
			this.btnMenu.UseVisualStyleBackColor = false;
			this.btnMenu.MouseEnter += new System.EventHandler(this.btnMenu_OnMouseEnter);
			this.btnMenu.MouseLeave += new System.EventHandler(this.btnMenu_OnMouseLeave);
			this.btnMenu.Resize += new System.EventHandler(this.btnMenu_OnResize);
			this.btnMenu.Click += new System.EventHandler(this.btnMenu_OnClick);
			// 
			// tsmiCommand1
			// 
			this.tsmiCommand1.Name = "tsmiCommand1";
			this.tsmiCommand1.Size = new System.Drawing.Size(152, 22);
			this.tsmiCommand1.Text = "全対象者";
			this.tsmiCommand1.Click += new System.EventHandler(this.tsmiCommand1_OnClick);
			// 
			// tsmiCommand2
			// 
			this.tsmiCommand2.Name = "tsmiCommand2";
			this.tsmiCommand2.Size = new System.Drawing.Size(152, 22);
			this.tsmiCommand2.Text = "検索結果の対象者";
			this.tsmiCommand2.Click += new System.EventHandler(this.tsmiCommand2_OnClick);
			// 
			// tsmiCommand3
			// 
			this.tsmiCommand3.Name = "tsmiCommand3";
			this.tsmiCommand3.Size = new System.Drawing.Size(152, 22);
			this.tsmiCommand3.Text = "チェックした対象者";
			this.tsmiCommand3.Click += new System.EventHandler(this.tsmiCommand3_OnClick);
			// 
			// cmsMenu
			// 
			this.cmsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCommand1,
            this.tsmiCommand2,
            this.tsmiCommand3});
			this.cmsMenu.Name = "cmsMenu";
			this.cmsMenu.Size = new System.Drawing.Size(0, 0);
			// 
			// FBSPROP0050_MenuButton
			// 
            System.Drawing.SizeF _autoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleDimensions = _autoScaleDimensions;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnMenu);
            this.Name = "FBSPROP0050_MenuButton";
            System.Drawing.Size _size = new System.Drawing.Size(125, 37);
            this.Size = _size;
            this.cmsMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion
	}
}
