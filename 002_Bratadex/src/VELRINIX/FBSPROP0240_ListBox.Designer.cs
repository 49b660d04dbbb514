using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

namespace VELRINIX
{
public class FBSPROP0240_ListBox : UserControl
{
	private System.Windows.Forms.Panel pnlItems;
	private List<BratadexListItem> m_lstListItem;
	private System.ComponentModel.Container components;

	#region static メソッド

	/// <summary>
	/// 番目による背景色返して
	/// </summary>
	/// <param name="nIndex">項目番号 0 から</param>
	/// <returns>背景色</returns>
	public static Color GetBackColor(Int32 nIndex)
	{
		Color clrRet;

		if (nIndex % 2 == 0)
		{
			clrRet = Color.FromArgb(238, 247, 248);
		}
		else
		{
			clrRet = Color.FromArgb(255, 255, 255);
		}

		return clrRet;
	}

	#endregion



	/// <summary>
	/// 項目を追加
	/// </summary>
	/// <param name="lstItem">追加する項目</param>
	/// <returns>成功したら true</returns>
	public Boolean AddItem(List<BratadexListItem> lstItem)
	{
		// =====[ 準備 ]===========

		if (lstItem == null)
			return false;

		if (lstItem.Count == 0)
			return false;

		// =====[ 実処理 ]===========

		// リストから全項目を取り出し、追加
		foreach (BratadexListItem li in lstItem)
		{
			this.AddItem(li.Text, li.Data);
		}

		// =====[ 検収 ]===========

		return true;
	}

	/// <summary>
	/// 項目を追加
	/// </summary>
	/// <param name="strText">項目のテキスト</param>
	/// <param name="objItemData">付属データ</param>
	/// <returns>追加された項目番号</returns>
	public Int32 AddItem(String strText, Object objItemData)
	{
		// =====[ 準備 ]===========

		// 項目を作成
		BratadexListItem li = new BratadexListItem();

		// 項目をパネルに追加
		pnlItems.Controls.Add(li);

		// 項目をストックする
		m_lstListItem.Add(li);

		// =====[ 実処理 ]===========

		// テキストと付属データを設定
		li.Text = strText;
		li.Data = objItemData;

		// 選択状態変更のイベントハンドラを設定
		li.SelectedChanged += new EventHandler(ListItem_OnSelectedChanged);

		// =====[ 検収 ]===========

		return m_lstListItem.Count - 1;

	}

	/// <summary>
	/// 項目を表示
	/// </summary>
	public void Layout(Boolean bSort)
	{
		// =====[ 事前チェック ]===========

		if (m_lstListItem == null)
			return;

		// =====[ 準備 ]===========

		if (bSort)
		{
			FBSPROP0240_ListBoxComparer lstc = new FBSPROP0240_ListBoxComparer();
			m_lstListItem.Sort(lstc);
		}

		BratadexListItem li;
		Int32 nYOfs = -1;
		Int32 i, nCount;
		nCount = m_lstListItem.Count;
		Int32 nRequiredHeight;

		// =====[ 実処理 ]===========

		// 項目が存在していたら (1つでも) レイアウトを再計算
		for (i = 0; i < nCount; ++i)
		{
			li = (BratadexListItem)(m_lstListItem[i]);

			li.Left = -1;
			li.Top = nYOfs;
			li.Width = this.Width;

			// 背景色を計算
			Color clrBack = GetBackColor(i);
			li.DefaultBackColor = clrBack;
			li.Layout();

			nYOfs = li.Bottom - 1;
		}

		// 項目がなかった場合は
		if (nYOfs == -1)
		{
			nRequiredHeight = 0;
		}
		else
		{
			nRequiredHeight = nYOfs + 1;
		}

		// Panel 全体の大きさを設定
		pnlItems.Height = nRequiredHeight;
		pnlItems.Width = this.ClientSize.Width;

		pnlItems.Refresh();

		pnlItems.Select();
	}

	/// <summary>
	/// リストを消去
	/// </summary>
	public void Clear()
	{
		if (m_lstListItem == null)
			return;

		if (m_lstListItem.Count == 0)
			return;

		// Item を Panel から削除
		Int32 nNumItem, i;
		nNumItem = m_lstListItem.Count;
		BratadexListItem li;
		for (i = 0; i < nNumItem; ++i)
		{
			li = (BratadexListItem)(m_lstListItem[i]);
			pnlItems.Controls.Remove(li);
			li.Dispose();
		}


		// 項目を削除
		m_lstListItem.Clear();
	}

	/// <summary>
	/// 該当項目数を返す
	/// </summary>
	public Int32 CountSelectedItem()
	{
		Int32 nCount = 0;

		// 選択されているアイテムを１つづつ取得
		if (m_lstListItem == null)
			return 0;

		Int32 i, nNumItem;
		nNumItem = m_lstListItem.Count;
		for (i = 0; i < nNumItem; ++i)
		{
			if (m_lstListItem[i].Selected)
			{
				nCount=nCount+1;
			}
		}

		return nCount;

	}

	/// <summary>
	/// 該当項目を削除
	/// </summary>
	public void RemoveSelection()
	{
		// =====[ プロローグ ]===========
		if (m_lstListItem == null)
			return;

		if (m_lstListItem.Count == 0)
			return;

		BratadexListItem li;
		List<BratadexListItem> lstSelectItem;
		lstSelectItem = new List<BratadexListItem>();

		// =====[ 実処理 1 ]===========

		// 検索 & 絞込
		Int32 i, nMaxItem;
		nMaxItem = m_lstListItem.Count;
		for (i = 0; i < nMaxItem; ++i)
		{
			li = (BratadexListItem)(m_lstListItem[i]);
			if (li.Selected)
			{
				pnlItems.Controls.Remove(li);

				lstSelectItem.Add(li);
			}
		}

		// =====[ 実処理 2 ]===========

		// 削除
		Int32 nSelectItmCnt, j;
		nSelectItmCnt = lstSelectItem.Count;

		for (j = 0; j < nSelectItmCnt; ++j)
		{
			li = (BratadexListItem)(lstSelectItem[j]);
			m_lstListItem.Remove(li);
		}
	}

	/// <summary>
	/// 選択状態にある項目を列挙
	/// </summary>
	/// <returns>選択状態にある項目の情報</returns>
	public List<BratadexListItem> GetSelectedItem()
	{
		// =====[ プロローグ ]===========
		if (m_lstListItem == null)
			return null;

		if (m_lstListItem.Count == 0)
			return null;

		List<BratadexListItem> lstRet;
		lstRet = new List<BratadexListItem>();

		BratadexListItem li;

		// =====[ 実処理 ]===========

		// 該当アイテムを１つづつ取得
		Int32 i, nMaxItem;
		nMaxItem = m_lstListItem.Count;
		for (i = 0; i < nMaxItem; ++i)
		{
			li = (BratadexListItem)(m_lstListItem[i]);
			if (li.Selected)
			{
				lstRet.Add(li);
			}
		}

		// =====[ エピローグ ]===========

		// 該当なしの場合は
		if (lstRet.Count == 0)
			return null;

		return lstRet;
	}

	/// <summary>
	/// 選択された要素を１つ上へ
	/// </summary>
	public Boolean UpSelectedItem()
	{
		if (m_lstListItem == null)
			return false;

		if (m_lstListItem.Count == 0)
			return false;

		List<BratadexListItem> lstSel;
		lstSel = this.GetSelectedItem();
		if (lstSel == null)
			return false;

		Int32 nIndex;
		nIndex = m_lstListItem.IndexOf(lstSel[0]);

		if (nIndex == 0)
			return false;

		// Item を 1つ上へ
		Int32 nFirstInsert = nIndex - 1;
		BratadexListItem li;
		Int32 i, nCnt;
		nCnt = lstSel.Count;
		for (i = 0; i < nCnt; ++i)
		{
			li = (BratadexListItem)(lstSel[i]);
			m_lstListItem.Remove(li);
		}
		m_lstListItem.InsertRange(nFirstInsert, lstSel);

		return true;
	}

	/// <summary>
	/// 選択された要素を１つ下へ
	/// </summary>
	public Boolean DownSelectedItem()
	{
		if (m_lstListItem == null)
			return false;

		if (m_lstListItem.Count == 0)
			return false;

		List<BratadexListItem> lstSel;
		lstSel = this.GetSelectedItem();
		if (lstSel == null)
			return false;

		Int32 nLstSize = m_lstListItem.Count;

		Int32 nEndIndex = nLstSize - 1;

		Int32 nIndex = m_lstListItem.IndexOf(lstSel[0]);

		if (((nIndex + lstSel.Count) - 1) == nEndIndex)
			return false;

		// Item を 1つ下へ
		Int32 nFirstInsert = nIndex + 1;
		BratadexListItem li;
		Int32 i, nCnt;
		nCnt = lstSel.Count;
		for (i = 0; i < nCnt; ++i)
		{
			li = (BratadexListItem)(lstSel[i]);
			m_lstListItem.Remove(li);
		}
		m_lstListItem.InsertRange(nFirstInsert, lstSel);

		return true;
	}

	/// <summary>
	/// 選択状態が変更された
	/// </summary>
	public event EventHandler ListItemSelectionChanged;

	/// <summary>
	/// リスト項目選択が変更された
	/// </summary>
	public void ListItem_OnSelectedChanged(Object sender, EventArgs e)
	{
		// 選択状態変更のイベントを上位に発生させる
		if (ListItemSelectionChanged != null)
			ListItemSelectionChanged(this, new EventArgs());
	}

	/// <summary>
	/// パネルをクリック
	/// </summary>
	public void OnClick(Object sender, EventArgs e)
	{
		pnlItems.Select();
	}

	/// <summary>
	/// リスト
	/// </summary>
	public List<BratadexListItem> Items
	{
		get
		{
			return m_lstListItem;
		}
	}

	public FBSPROP0240_ListBox()
	{
		try
		{
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			m_lstListItem = new List<BratadexListItem>();
			InitializeComponent();
			this.Click += new EventHandler(OnClick);
		}
		catch
		{
			this.Dispose();
			throw;
		}
	}

	/// <summary> 
	/// 使用中のリソースをすべてクリーンアップします。
	/// </summary>
	protected override void Dispose(Boolean bDisposing)
	{
		if (bDisposing)
		{
			try
			{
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

	private void DisposeComponents()
	{
		if (components != null)
		{
			components.Dispose();
		}
	}

	/// <summary> 
	/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
	/// コード エディタで変更しないでください。
	/// </summary>
	private void InitializeComponent()
	{
		this.pnlItems = new System.Windows.Forms.Panel();
		this.SuspendLayout();
		// 
		// pnlItems
		// 
		this.pnlItems.Location = new System.Drawing.Point(0, 0);
		this.pnlItems.Name = "pnlItems";
		this.pnlItems.Size = new System.Drawing.Size(0, 0);
		this.pnlItems.TabIndex = 0;
		this.pnlItems.TabStop = true;
		// 
		// FBSPROP0240_ListBox
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.AutoScroll = true;
		this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
		this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.Controls.Add(this.pnlItems);
		this.Name = "FBSPROP0240_ListBox";
		this.Size = new System.Drawing.Size(103, 151);
		this.ResumeLayout(false);

	}
}
}
