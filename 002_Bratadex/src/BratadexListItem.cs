/*
 * Provides a selectable list row, built on a Label, that carries an arbitrary data object. A click
 * moves focus to the parent, flips the selection flag, repaints the row and raises
 * SelectedChanged. Only SetSelection, Layout and a click repaint the row; the property setters
 * just store values.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

public class BratadexListItem : Label
{
	private Object m_objData;
	private Boolean m_bSelected;
	private Color m_clrDefaultBack;
	private Color m_clrDefaultFore;

	public BratadexListItem()
	{
		try
		{
			m_bSelected = false;

			// 色
			m_clrDefaultBack = SystemColors.Window;
			m_clrDefaultFore = SystemColors.WindowText;

			// 中身
			m_objData = null;
			this.AutoSize = false;

			// フォント
			this.BorderStyle = BorderStyle.FixedSingle;
			this.Font = new Font("MS UI Gothic", 12, FontStyle.Regular, GraphicsUnit.Pixel, ((System.Byte)(128)));
			this.TextAlign = ContentAlignment.MiddleLeft;

			// 結線
			this.Click += new EventHandler(OnClick);
		}
		catch
		{
			// If any setup step throws, the half-built label is disposed before the exception is
			// rethrown.
			this.Dispose();
			throw;
		}
	}

	/// <summary>
	/// 選択状態を設定
	/// </summary>
	public void SetSelection(bool bSelected)
	{
		// =====[ 準備 ]===========

		// 状態を記録
		m_bSelected = bSelected;

		// =====[ 実処理 ]===========

		// 選択された
		if (bSelected)
		{
			// Selected rows always use system highlight colors, so the stored default colors have
			// no visible effect until the row is deselected.
			this.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.BackColor = System.Drawing.SystemColors.Highlight;
		}

		// 選択されていない
		else
		{
			// Restores whatever defaults were last stored, so a new DefaultBackColor shows only
			// after Layout or SetSelection runs.
			this.ForeColor = m_clrDefaultFore;
			this.BackColor = m_clrDefaultBack;
		}
	}

	/// <summary>
	/// 配置を計算
	/// </summary>
	public void Layout()
	{
		// 選択状態を反映
		SetSelection(m_bSelected);
	}

	/// <summary>
	/// 選択状態が変更された
	/// </summary>
	public event EventHandler SelectedChanged;

	/// <summary>
	/// クリック
	/// </summary>
	public void OnClick(Object sender, EventArgs e)
	{
		// 親に Select を要求
		this.Parent.Select();

		// 選択状態を反転
		Boolean bSelected = !m_bSelected;
		m_bSelected = bSelected;
		SetSelection(bSelected);

		// 選択状態変更イベントを発生させる
		if (SelectedChanged != null)
			SelectedChanged(this, new EventArgs());
	}

	/// <summary>
	/// 付属データ
	/// </summary>
	public Object Data
	{
		set
		{
			m_objData = value;
		}
		get
		{
			return m_objData;
		}
	}

	/// <summary>
	/// アイテムが選択されている場合は true
	/// </summary>
	public Boolean Selected
	{
		// Changing the flag here does not repaint; call Layout afterwards, and no SelectedChanged
		// event is raised.
		set
		{
			m_bSelected = value;
		}
		get
		{
			return m_bSelected;
		}
	}

	/// <summary>
	/// 既定の背景色
	/// </summary>
	public Color DefaultBackColor
	{
		set
		{
			m_clrDefaultBack = value;
		}
		get
		{
			return m_clrDefaultBack;
		}
	}

	/// <summary>
	/// 既定の文字色
	/// </summary>
	public Color DefaultForeColor
	{
		set
		{
			m_clrDefaultFore = value;
		}
		get
		{
			return m_clrDefaultFore;
		}
	}
}
