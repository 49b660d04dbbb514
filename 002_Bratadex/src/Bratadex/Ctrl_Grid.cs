/*
 * Builds the grid's cell controls. Each cell is a bordered, fixed-size Label that hosts child
 * controls: a title and content pair, an icon with text, a check box, or one to three image
 * buttons, each exposed through read-only properties so callers can size them, fill them and wire
 * their events. CGridCell ties these together: it creates a cell from a Type at run time and
 * re-raises the cell's MouseHover and MouseLeave as its own events, so a grid can handle every
 * kind of cell in one way. Only CGridCellIconTextBox places its own children; in the other cells,
 * positioning is left to whoever holds the cell.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Bratadex
{
	/// <summary>
	/// CGridCellLabelTitled クラスの概要の説明です。
	/// </summary>
	public class CGridCellLabelTitled : Label
	{
		/// <summary>
		/// Read-only, non-tab-stop TextBox used as the title line; this class sets no size or
		/// location for it or for m_lblContent.
		/// </summary>
		private TextBox m_txtTitle;
		private Label m_lblContent;

		/// <summary>
		/// Every cell constructor uses the same pattern: set the outer Label's look, create the
		/// children and add them to Controls.
		/// </summary>
		public CGridCellLabelTitled()
		{
			try
			{
				AutoSize = false;
				BorderStyle = BorderStyle.FixedSingle;
				Font = new System.Drawing.Font("MS UI Gothic", 12, FontStyle.Regular, GraphicsUnit.Pixel, (System.Byte)128);
				TextAlign = ContentAlignment.MiddleLeft;
				
				m_txtTitle = new TextBox();
				m_txtTitle.AutoSize = false;
				m_txtTitle.BorderStyle = BorderStyle.None;
				m_txtTitle.ReadOnly = true;
				m_txtTitle.TabStop = false;
				m_txtTitle.Font = new System.Drawing.Font("MS UI Gothic", 12, FontStyle.Regular, GraphicsUnit.Pixel, (System.Byte)128);
				m_txtTitle.TextAlign = HorizontalAlignment.Left;
			
				m_lblContent = new Label();
				m_lblContent.AutoSize = false;
				m_lblContent.BorderStyle = BorderStyle.None;
				m_lblContent.Font = new System.Drawing.Font("MS UI Gothic", 12, FontStyle.Regular, GraphicsUnit.Pixel, (System.Byte)128);
				m_lblContent.TextAlign = ContentAlignment.TopLeft;

				Controls.Add(m_txtTitle);
				Controls.Add(m_lblContent);
			}
			catch
			{
				// Disposes the partly built control, together with any children already added,
				// before rethrowing, so a failed constructor leaves no live window handles behind.
				Dispose();
				throw;
			}
		}

		public TextBox Title
		{
			get{return m_txtTitle;}
		}

		public Label Content
		{
			get{return m_lblContent;}
		}
	}

	/// <summary>
	/// CGridCellIconTextBox クラスの概要の説明です。
	/// </summary>
	public class CGridCellIconTextBox : Label
	{
		/// <summary>
		/// Fixed 20x20 icon on the left, drawn with Zoom so any image size fits without distortion.
		/// </summary>
		private PictureBox m_picThumbnail;
		private TextBox m_txtContent;

		public CGridCellIconTextBox()
		{
			try
			{
				AutoSize = false;
				BorderStyle = BorderStyle.FixedSingle;
				Font = new System.Drawing.Font("MS UI Gothic", 12, FontStyle.Regular, GraphicsUnit.Pixel, (System.Byte)128);
				TextAlign = ContentAlignment.MiddleLeft;
				
				m_picThumbnail = new PictureBox();
				m_picThumbnail.AutoSize = false;
				m_picThumbnail.SizeMode = PictureBoxSizeMode.Zoom;
				m_picThumbnail.BorderStyle = BorderStyle.None;
				m_picThumbnail.Font = new System.Drawing.Font("MS UI Gothic", 12, FontStyle.Regular, GraphicsUnit.Pixel, (System.Byte)128);
				m_picThumbnail.BackColor = Color.Transparent;
				m_picThumbnail.TabStop = false;
				m_picThumbnail.Size = new Size(20, 20);
				// Centres the icon vertically using the ClientSize at construction time, so the
				// position is only right for the initial size until LayoutCtrl is called.
				m_picThumbnail.Location = new Point(6, (ClientSize.Height - 20) / 2);
				m_picThumbnail.Margin = new Padding(0);

				// CGridCellTextBox is assigned to a TextBox field, so it must derive from TextBox;
				// only TextBox members are reachable through Content.
				m_txtContent = new CGridCellTextBox();
				m_txtContent.BackColor = Color.White;
				m_txtContent.BorderStyle = BorderStyle.None;
				m_txtContent.ReadOnly = true;
				m_txtContent.TabStop = false;
				m_txtContent.AutoSize = false;
				m_txtContent.Font = new System.Drawing.Font("MS UI Gothic", 12, FontStyle.Regular, GraphicsUnit.Pixel, (System.Byte)128);
				m_txtContent.TextAlign = HorizontalAlignment.Left;
				// Width 36 less than the cell: 6 px left margin + 20 px icon + 4 px gap = 30, plus
				// 6 px on the right. Height is fixed at 12 to match the 12-pixel font.
				m_txtContent.Size = new Size(ClientSize.Width - 36, 12);
				m_txtContent.Location = new Point(m_picThumbnail.Right + 4, (ClientSize.Height - 12) / 2);

				Controls.Add(m_picThumbnail);
				Controls.Add(m_txtContent);
			}
			catch
			{
				Dispose();
				throw;
			}
		}

		/// <summary>
		/// Re-applies the constructor's geometry for the current ClientSize and must be called
		/// after the cell is resized. Example: for a 100x30 client area, the icon goes to (6, 5)
		/// with Right = 26, and the text box becomes 64x12 at (30, 9). If the client area is
		/// narrower than 36, the computed width is negative.
		/// </summary>
		public void LayoutCtrl()
		{
			m_picThumbnail.Location = new Point(6, (ClientSize.Height - 20) / 2);
			m_txtContent.Size = new Size(ClientSize.Width - 36, 12);
			m_txtContent.Location = new Point(m_picThumbnail.Right + 4, (ClientSize.Height - 12) / 2);
		}

		public override Color BackColor
		{
			get
			{
				return base.BackColor;
			}

			// Pushes the colour to both children so they blend with the cell instead of keeping
			// their own backgrounds (for example, the text box's initial White).
			set
			{
				base.BackColor = value;
				m_picThumbnail.BackColor = value;
				m_txtContent.BackColor = value;
			}
		}

		public PictureBox Thumbnail
		{
			get{return m_picThumbnail;}
		}

		public TextBox Content
		{
			get{return m_txtContent;}
		}
	}

	/// <summary>
	/// CGridCellCheckBox クラスの概要の説明です。
	/// </summary>
	public class CGridCellCheckBox : Label
	{
		private CheckBox m_cbxCtrl;
		
		public CGridCellCheckBox()
		{
			try
			{
				AutoSize = false;
				BorderStyle = BorderStyle.FixedSingle;
				Font = new System.Drawing.Font("MS UI Gothic", 12, FontStyle.Regular, GraphicsUnit.Pixel, (System.Byte)128);
				TextAlign = ContentAlignment.MiddleLeft;

				// Only the flat style is set here; the check box's size, position and checked
				// state are left to the caller.
				m_cbxCtrl = new CheckBox();
				m_cbxCtrl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;

				Controls.Add(m_cbxCtrl);
			}
			catch
			{
				Dispose();
				throw;
			}
		}

		public CheckBox CheckBox
		{
			get{return m_cbxCtrl;}
		}
	}

	/// <summary>
	/// CGridCellCommand1 クラスの概要の説明です。
	/// </summary>
	public class CGridCellCommand1 : Label
	{
		private CImageButton m_btnOpen;

		public CGridCellCommand1()
		{
			try
			{
				AutoSize = false;
				BorderStyle = BorderStyle.FixedSingle;
				Font = new System.Drawing.Font("MS UI Gothic", 12, FontStyle.Regular, GraphicsUnit.Pixel, (System.Byte)128);
				TextAlign = ContentAlignment.MiddleLeft;

				// Each command cell builds its image buttons from a normal image and a second
				// image name, and adds them to Controls without placing them.
				CImageButton btnOpen = new CImageButton("imgBtnOpSm.png", "imgBtnOpSmOv.png");

				m_btnOpen = btnOpen;

				Controls.Add(btnOpen);
			}
			catch
			{
				Dispose();
				throw;
			}
		}

		public CImageButton OpenButton
		{
			get{return m_btnOpen;}
		}
	}

	/// <summary>
	/// CGridCellCommand2 クラスの概要の説明です。
	/// </summary>
	public class CGridCellCommand2 : Label
	{
		private CImageButton m_btnReset;

		public CGridCellCommand2()
		{
			try
			{
				AutoSize = false;
				BorderStyle = BorderStyle.FixedSingle;
				Font = new System.Drawing.Font("MS UI Gothic", 12, FontStyle.Regular, GraphicsUnit.Pixel, (System.Byte)128);
				TextAlign = ContentAlignment.MiddleLeft;

				CImageButton btnReset = new CImageButton("imgBtnRstSm.png", "imgBtnRstSmOv.png");

				m_btnReset = btnReset;

				Controls.Add(btnReset);
			}
			catch
			{
				Dispose();
				throw;
			}
		}

		public CImageButton ResetButton
		{
			get{return m_btnReset;}
		}
	}

	/// <summary>
	/// CGridCellCommand3 クラスの概要の説明です。
	/// </summary>
	public class CGridCellCommand3 : Label
	{
		private CImageButton m_btnX;

		public CGridCellCommand3()
		{
			try
			{
				AutoSize = false;
				BorderStyle = BorderStyle.FixedSingle;
				Font = new System.Drawing.Font("MS UI Gothic", 12, FontStyle.Regular, GraphicsUnit.Pixel, (System.Byte)128);
				TextAlign = ContentAlignment.MiddleLeft;

				CImageButton btnX = new CImageButton("imgBtnCls.png", "imgBtnClsOv.png");

				m_btnX = btnX;

				Controls.Add(btnX);
			}
			catch
			{
				Dispose();
				throw;
			}
		}

		public CImageButton XButton
		{
			get{return m_btnX;}
		}
	}

	/// <summary>
	/// CGridCellCommand4 クラスの概要の説明です。
	/// </summary>
	public class CGridCellCommand4 : Label
	{
		/// <summary>
		/// Detail, Edit and Delete buttons, in that order in Controls; CGridCellCommand5 differs
		/// only in having Cancel as its third button.
		/// </summary>
		private CImageButton m_btnDetail;
		private CImageButton m_btnEdit;
		private CImageButton m_btnDelete;
		
		public CGridCellCommand4()
		{
			try
			{
				AutoSize = false;
				BorderStyle = BorderStyle.FixedSingle;
				Font = new System.Drawing.Font("MS UI Gothic", 12, FontStyle.Regular, GraphicsUnit.Pixel, (System.Byte)128);
				TextAlign = ContentAlignment.MiddleLeft;

				m_btnDetail = new CImageButton("imgBtnDetSm.png", "imgBtnDetSmOv.png");
				m_btnEdit = new CImageButton("imgBtnEdtSm.png", "imgBtnEdtSmOv.png");
				m_btnDelete = new CImageButton("imgBtnDelSm.png", "imgBtnDelSmOv.png");

				Controls.Add(m_btnDetail);
				Controls.Add(m_btnEdit);
				Controls.Add(m_btnDelete);
			}
			catch
			{
				Dispose();
				throw;
			}
		}

		public CImageButton DetailButton
		{
			get{return m_btnDetail;}
		}

		public CImageButton EditButton
		{
			get{return m_btnEdit;}
		}

		public CImageButton DeleteButton
		{
			get{return m_btnDelete;}
		}
	}

	/// <summary>
	/// CGridCellCommand5 クラスの概要の説明です。
	/// </summary>
	public class CGridCellCommand5 : Label
	{
		private CImageButton m_btnDetail;
		private CImageButton m_btnEdit;
		private CImageButton m_btnCancel;
		
		public CGridCellCommand5()
		{
			try
			{
				AutoSize = false;
				BorderStyle = BorderStyle.FixedSingle;
				Font = new System.Drawing.Font("MS UI Gothic", 12, FontStyle.Regular, GraphicsUnit.Pixel, (System.Byte)128);
				TextAlign = ContentAlignment.MiddleLeft;

				m_btnDetail = new CImageButton("imgBtnDetSm.png", "imgBtnDetSmOv.png");
				m_btnEdit = new CImageButton("imgBtnEdtSm.png", "imgBtnEdtSmOv.png");
				m_btnCancel = new CImageButton("imgBtnCancSm.png", "imgBtnCancSmOv.png");

				Controls.Add(m_btnDetail);
				Controls.Add(m_btnEdit);
				Controls.Add(m_btnCancel);
			}
			catch
			{
				Dispose();
				throw;
			}
		}

		public CImageButton DetailButton
		{
			get{return m_btnDetail;}
		}

		public CImageButton EditButton
		{
			get{return m_btnEdit;}
		}

		public CImageButton CancelButton
		{
			get{return m_btnCancel;}
		}
	}

	/// <summary>
	/// CGridCell クラスの概要の説明です。
	/// </summary>
	public class CGridCell
	{
		/// <summary>
		/// Type the cell was created from; it is stored but not read anywhere in this class.
		/// </summary>
		private Type m_typCtrl;
		private Control m_ctrlCell;

		/// <summary>
		/// typCtrl must name a Control subclass with a public parameterless constructor, such as
		/// the cell classes above. If it is not a Control, the "as" cast yields null and the next
		/// line throws NullReferenceException.
		/// </summary>
		public CGridCell(Type typCtrl)
		{
			m_typCtrl = typCtrl;
			m_ctrlCell = Activator.CreateInstance(typCtrl) as Control;
			m_ctrlCell.MouseHover += new EventHandler(Ctrl_OnMouseHover);
			m_ctrlCell.MouseLeave += new EventHandler(Ctrl_OnMouseLeave);
		}

		/// <summary>
		/// The actual control to add to a parent; CGridCell itself is not a control.
		/// </summary>
		public Control Ctrl
		{
			get{return m_ctrlCell;}
		}

		/// <summary>
		/// Raised with the inner control as sender, not this CGridCell, so handlers can identify
		/// the hovered cell control directly.
		/// </summary>
		public event EventHandler MouseHover;
		public event EventHandler MouseLeave;

		/// <summary>
		/// The null check skips the call when nothing has subscribed, since invoking an event with
		/// no handlers would throw.
		/// </summary>
		private void Ctrl_OnMouseHover(object sender, System.EventArgs e)
		{
			if (MouseHover != null)
			{
				MouseHover(sender, e);
			}
		}

		/// <summary>
		/// Same forwarding as Ctrl_OnMouseHover, keeping the original sender and EventArgs.
		/// </summary>
		private void Ctrl_OnMouseLeave(object sender, System.EventArgs e)
		{
			if (MouseLeave != null)
			{
				MouseLeave(sender, e);
			}
		}

	}

}
