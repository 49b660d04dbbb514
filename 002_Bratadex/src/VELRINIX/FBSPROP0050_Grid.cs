/*
 * Hosts a three-part grid object (m_GridSync, with parts LGrid, CGrid and RGrid) inside a user
 * control and relays its row events to the control's own events. The constructor defines eleven
 * text-box columns and wires the part events. It then runs InitializeComponent and builds the grid
 * container sized 18 pixels smaller than the control. It shades the columns, composes zero rows
 * and lays the grid out. After construction, every resize of the control resizes the grid again
 * with the same 18-pixel margin. Callers reach the grid itself through GridCtrl.
 */
namespace VELRINIX
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Bratadex;

	public class FBSPROP0050_Grid : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Created once in the constructor and never replaced, so every handler and GridCtrl see
		/// the same instance.
		/// </summary>
		private Bratadex.CGridSync			m_GridSync = null;

		// 固定行のチェック列のレイアウトを更新する場合に指定するイベント。
		public event GridRowLayoutedHandler GridRowCheckLayouted = null;
		// 固定列のみのレイアウトを更新する場合に指定するイベント。
		public event GridRowLayoutedHandler GridRowLayouted = null;
		// 通常行のチェック列のレイアウトを更新する場合に指定するイベント。
		public event GridRowLayoutedHandler GridRowCommandLayouted = null;
		// 行のクリックイベント。
		public event GridRowCommandedHandler GridRowCommanded = null;


		/// <summary>
		/// Gives callers direct access to the grid for filling or reading rows; this control only
		/// sets up columns, colors and layout.
		/// </summary>
		public CGridSync GridCtrl
		{
			get{ return m_GridSync; }
		}

		protected void raise_GridRowCheckLayouted( object value0, CGridRowLayoutedEventArgs value1 )
		{
			// The delegate is copied to a local first, so a handler removed between the null check
			// and the call cannot cause a null call; the other raise_ methods follow the same
			// pattern.
			var handler = GridRowCheckLayouted;

			if( handler != null )
				handler( value0, value1 );
		}

		protected void raise_GridRowLayouted( object value0, CGridRowLayoutedEventArgs value1 )
		{
			var handler = GridRowLayouted;

			if( handler != null )
				handler( value0, value1 );
		}

		protected void raise_GridRowCommandLayouted( object value0, CGridRowLayoutedEventArgs value1 )
		{
			var handler = GridRowCommandLayouted;

			if( handler != null )
				handler( value0, value1 );
		}

		protected void raise_GridRowCommanded( object value0, CGridRowCommandedEventArgs value1 )
		{
			var handler = GridRowCommanded;

			if( handler != null )
				handler( value0, value1 );
		}

		//--------------
		// Private event
		//--------------
		///サイズ変更時のイベントハンドラ
		protected void Ctrl_OnResize( object sender, EventArgs e )
		{
			// The grid takes the control's size minus 18 on each axis, anchored at the top-left;
			// for example, a control of 895x180 gives a grid of 877x162.
			System.Drawing.Size scSize = this.Size;
			System.Drawing.Point ptPos = new Point( 0, 0 );

			scSize.Width  -= 18;
			scSize.Height -= 18;

			ptPos = new Point( 0, 0 );
			m_GridSync.SetSizeAndPosition( ptPos, scSize );
		}

		/// <summary>
		/// 固定行のチェック列のレイアウトを更新する場合に指定するイベント。
		/// </summary>
		protected void GridSync_OnGridRowCheckLayouted( object sender, CGridRowLayoutedEventArgs e )
		{
			// Each relay replaces the sender with this control, so subscribers never see the inner
			// grid part as the sender.
			this.raise_GridRowCheckLayouted( this, e );
		}

		/// <summary>
		/// 固定列のみのレイアウトを更新する場合に指定するイベント。
		/// </summary>
		protected void GridSync_OnGridRowLayouted( object sender, CGridRowLayoutedEventArgs e )
		{
			this.raise_GridRowLayouted( this, e );
		}

		/// <summary>
		/// 通常行のチェック列のレイアウトを更新する場合に指定するイベント。
		/// </summary>
		protected void GridSync_OnGridRowCommandLayouted( object sender, CGridRowLayoutedEventArgs e )
		{
			this.raise_GridRowCommandLayouted( this, e );
		}
		
		/// <summary>
		/// 行のクリックイベント。
		/// </summary>
		protected void GridSync_OnGridRowCommanded( object sender, CGridRowCommandedEventArgs e )
		{
			// Row commands from both LGrid and RGrid arrive here and are raised through the single
			// GridRowCommanded event; CGrid's commands are not subscribed.
			this.raise_GridRowCommanded( this, e );
		}
		
		public FBSPROP0050_Grid()
		{
            try
            {
				this.m_GridSync = new CGridSync();

				//----------
				// 管理情報
				//----------
				this.m_GridSync.AddCol( "区分",           80, typeof(Bratadex.CGridCellTextBox) );
				this.m_GridSync.AddCol( "部署",          100, typeof(Bratadex.CGridCellTextBox) );
				this.m_GridSync.AddCol( "社員・管理番号",100, typeof(Bratadex.CGridCellTextBox) );
				// A \n in a header text splits the header over two lines.
				this.m_GridSync.AddCol( "従業員・\n個人事業主氏名",100, typeof(Bratadex.CGridCellTextBox) );
				this.m_GridSync.AddCol( "家族氏名",      100, typeof(Bratadex.CGridCellTextBox) );
				this.m_GridSync.AddCol( "個人番号\n登録状況",100, typeof(Bratadex.CGridCellTextBox) );
				this.m_GridSync.AddCol( "個人番号\n確認用ファイル",100, typeof(Bratadex.CGridCellTextBox) );
				this.m_GridSync.AddCol( "身元確認用\nファイル",100, typeof(Bratadex.CGridCellTextBox) );
				this.m_GridSync.AddCol( "住所",250, typeof(Bratadex.CGridCellTextBox) );
				this.m_GridSync.AddCol( "メールアドレス",150, typeof(Bratadex.CGridCellTextBox) );
				this.m_GridSync.AddCol( "個人番号\n登録日", 90, typeof(Bratadex.CGridCellTextBox) );

				// Each part's layout event goes to its own relay, so subscribers can tell which
				// part was laid out by which event fires.
				this.m_GridSync.LGrid.OnGridRowLayouted += new GridRowLayoutedHandler( this.GridSync_OnGridRowCheckLayouted );
				this.m_GridSync.CGrid.OnGridRowLayouted += new GridRowLayoutedHandler( this.GridSync_OnGridRowLayouted );
				this.m_GridSync.RGrid.OnGridRowLayouted += new GridRowLayoutedHandler( this.GridSync_OnGridRowCommandLayouted );

				this.m_GridSync.LGrid.OnGridRowCommanded += new GridRowCommandedHandler( this.GridSync_OnGridRowCommanded );
				this.m_GridSync.RGrid.OnGridRowCommanded += new GridRowCommandedHandler( this.GridSync_OnGridRowCommanded );

				// このメソッドは Windows フォーム デザイナで必要です。
				this.InitializeComponent();

				//--------
				// Layout
				//--------
				System.Drawing.Size scSize = this.Size;
				System.Drawing.Point ptPos = new Point( 0, 0 );

				// Size is read only after InitializeComponent has set it to 895x180, so the first
				// grid size is 877x162.
				scSize.Width -= 18;
				scSize.Height -= 18;

				// The container is created on this control before it is sized; SetSizeAndPosition
				// and Ctrl_OnResize both act on it.
				this.m_GridSync.CreateContainer( this );

				ptPos = new Point( 0, 0 );
				this.m_GridSync.SetSizeAndPosition( ptPos, scSize );

				//=======================================================================
				// ライトグレー
				//-----------------------------------------------------------------------
				System.Drawing.Color clr = System.Drawing.Color.FromArgb( 242, 242, 242 );
				// Indices 0 through 10 on CGrid plus column 0 of LGrid and RGrid all get the same
				// light gray.
				this.m_GridSync.LGrid.Cols[ 0].BackColor = clr;
				this.m_GridSync.CGrid.Cols[ 0].BackColor = clr;
				this.m_GridSync.CGrid.Cols[ 1].BackColor = clr;
				this.m_GridSync.CGrid.Cols[ 2].BackColor = clr;
				this.m_GridSync.CGrid.Cols[ 3].BackColor = clr;
				this.m_GridSync.CGrid.Cols[ 4].BackColor = clr;
				this.m_GridSync.CGrid.Cols[ 5].BackColor = clr;
				this.m_GridSync.CGrid.Cols[ 6].BackColor = clr;
				this.m_GridSync.CGrid.Cols[ 7].BackColor = clr;
				this.m_GridSync.CGrid.Cols[ 8].BackColor = clr;
				this.m_GridSync.CGrid.Cols[ 9].BackColor = clr;
				this.m_GridSync.CGrid.Cols[10].BackColor = clr;
				this.m_GridSync.RGrid.Cols[ 0].BackColor = clr;
				//=======================================================================

				this.m_GridSync.ComposeRows( 0 );
				this.m_GridSync.Layout();
				// Resize is hooked last, so the size set in InitializeComponent does not reach
				// Ctrl_OnResize before the container exists.
				this.Resize += new System.EventHandler( this.Ctrl_OnResize );
			}
            catch
            {
                // If any step fails, the partly built control is disposed before the exception is
                // rethrown unchanged.
                base.Dispose(true);
                throw;
            }
		}
		#region ################### Component Designerで生成されたコード ###################

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Component Designer で必要です。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// FBSPROP0050_Grid
			// 
            System.Drawing.SizeF _autoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleDimensions = _autoScaleDimensions;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FBSPROP0050_Grid";
            System.Drawing.Size _size = new System.Drawing.Size(895, 180);
            this.Size = _size;
            this.ResumeLayout(false);
		}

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
                }
                finally
                {
                    // Running base disposal in finally means it still happens if disposing
                    // components throws.
                    base.Dispose(true);
                }
			}
			else
			{
				base.Dispose(false);
			}
		}
		#endregion
	}
}
