/*
 * A two-list picker for CSV columns, with both lists filled from the fixed id/caption table.
 * SetSelectedDataId rebuilds the lists from a comma list: the chosen ids go on the right in the
 * list's order, and the rest stay on the left in table order. The buttons move picked items
 * between the lists through MoveSelection, or reorder the right list. Each change that actually
 * happens, and each tick of the title box, raises ValueChanged. The constructor calls
 * SetSelectedDataId(null) after building the controls, so the control starts with every item on
 * the left and none chosen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
    /// <summary>
    /// The manual CSV layout of FBSPROP0240: the items that can be exported on the left, the ones
    /// chosen (in output order) on the right, moved across and up or down with the buttons, and
    /// whether a title row is written.
    /// </summary>
    public class FBSPROP0240_Selector : UserControl
    {
        /// <summary>The data ids of the items, in display order, and their captions.</summary>
        private static readonly string[,] m_aryItem = new string[,] {
            { "control_number", "社員・管理番号" },
            { "department", "部署" },
            { "name", "氏名" },
            { "name_kana", "氏名カナ" },
            { "mynumber", "個人番号" },
            { "address", "住所" },
            { "birthday", "生年月日" },
            { "family_name", "家族氏名" },
            { "family_name_kana", "家族氏名カナ" },
            { "family_mynumber", "家族個人番号" },
            { "family_birthday", "家族生年月日" },
        };

        /// <summary>
        /// Items not chosen; MoveSelection lays this list out with sorting on when items return to
        /// it.
        /// </summary>
        private FBSPROP0240_ListBox lbxItems;
        private FBSPROP0240_ListBox lbxSelected;
        private Button btnAdd;
        private Button btnRemove;
        private Button btnUp;
        private Button btnDown;
        private CheckBox chkTitle;

        /// <summary>The chosen items or their order changed, or the title box was ticked.</summary>
        public event EventHandler ValueChanged;

        /// <summary>The chosen items, in output order; each item's Data is its data id.</summary>
        public FBSPROP0240_ListBox Selected
        {
            // The live control is returned, so its order is the current output order; edits made
            // through it do not go through RaiseValueChanged.
            get { return this.lbxSelected; }
        }

        /// <summary>
        /// Zero after SetSelectedDataId(null), or after a string whose ids are all unknown.
        /// </summary>
        public int SelectedCount
        {
            get { return this.lbxSelected.Items.Count; }
        }

        /// <summary>Whether the title row is written.</summary>
        public bool Checked
        {
            get { return this.chkTitle.Checked; }
            set { this.chkTitle.Checked = value; }
        }

        /// <summary>
        /// Chooses the items of a comma-separated list of data ids, in its order (the last manual
        /// export's choice); unknown ids are left out.
        /// </summary>
        public void SetSelectedDataId(string strDataId)
        {
            // Both lists are emptied first, so a repeat call never keeps items from the last call.
            this.lbxItems.Clear();
            this.lbxSelected.Clear();
            List<string> lstChosen = new List<string>();
            if (!string.IsNullOrEmpty(strDataId))
            {
                foreach (string strId in strDataId.Split(','))
                {
                    // Ids are trimmed so spaces around commas still match, and unknown ids
                    // (Caption gives null) and repeats are dropped. For "name, address,name,xyz"
                    // the chosen list is name, address.
                    if (Caption(strId.Trim()) != null && !lstChosen.Contains(strId.Trim()))
                    {
                        lstChosen.Add(strId.Trim());
                    }
                }
            }
            // The right list follows the string's order, and the left keeps the table order minus
            // the chosen ids. For "address,name" the right shows 住所, 氏名 and the left the other
            // nine.
            foreach (string strId in lstChosen)
            {
                this.lbxSelected.AddItem(Caption(strId), strId);
            }
            for (int i = 0; i < m_aryItem.GetLength(0); i++)
            {
                if (!lstChosen.Contains(m_aryItem[i, 0]))
                {
                    this.lbxItems.AddItem(m_aryItem[i, 1], m_aryItem[i, 0]);
                }
            }
            // Only the left list is laid out with sorting, so the right keeps the chosen order.
            this.lbxItems.Layout(true);
            this.lbxSelected.Layout(false);
            // Raised even when nothing differs from before; during construction no handler is
            // attached yet, so nothing fires.
            this.RaiseValueChanged();
        }

        /// <summary>
        /// A linear search with exact, case-sensitive comparison; null means the id is not in the
        /// table, which is how SetSelectedDataId rejects ids.
        /// </summary>
        private static string Caption(string strId)
        {
            for (int i = 0; i < m_aryItem.GetLength(0); i++)
            {
                if (m_aryItem[i, 0] == strId) return m_aryItem[i, 1];
            }
            return null;
        }

        private void RaiseValueChanged()
        {
            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>Moves the items picked in one list to the end of the other.</summary>
        private static bool MoveSelection(FBSPROP0240_ListBox lbxFrom, FBSPROP0240_ListBox lbxTo, bool bSort)
        {
            // A null result means nothing is picked: the lists are left alone, and false tells the
            // caller not to raise ValueChanged.
            List<BratadexListItem> lstItem = lbxFrom.GetSelectedItem();
            if (lstItem == null)
            {
                return false;
            }
            lbxFrom.RemoveSelection();
            lbxTo.AddItem(lstItem);
            lbxFrom.Layout(false);
            // Moved items are added at the end of the target, and the target is sorted only when
            // bSort is true.
            lbxTo.Layout(bSort);
            return true;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Added items become the last output columns, since the chosen list is not sorted.
            if (MoveSelection(this.lbxItems, this.lbxSelected, false)) this.RaiseValueChanged();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Removed items go back to the left list, which is then sorted.
            if (MoveSelection(this.lbxSelected, this.lbxItems, true)) this.RaiseValueChanged();
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            // The list is laid out again and ValueChanged raised only when UpSelectedItem reports
            // a move; DownSelectedItem works the same way below.
            if (this.lbxSelected.UpSelectedItem())
            {
                this.lbxSelected.Layout(false);
                this.RaiseValueChanged();
            }
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            if (this.lbxSelected.DownSelectedItem())
            {
                this.lbxSelected.Layout(false);
                this.RaiseValueChanged();
            }
        }

        private void chkTitle_CheckedChanged(object sender, EventArgs e)
        {
            this.RaiseValueChanged();
        }

        public FBSPROP0240_Selector()
        {
            this.InitializeComponent();
            this.SetSelectedDataId(null);
        }

        private static Button ArrowButton(string strText, int nLeft, int nTop)
        {
            Button btn = new Button();
            btn.Location = new Point(nLeft, nTop);
            btn.Size = new Size(60, 24);
            btn.Text = strText;
            return btn;
        }

        /// <summary>
        /// Layout from left to right: available list at x 10–230, add/remove at 240, chosen list at
        /// 310–520, up/down at 530. The title box sits above at y 6, in a 600-wide control.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbxItems = new FBSPROP0240_ListBox();
            this.lbxSelected = new FBSPROP0240_ListBox();
            this.btnAdd = ArrowButton("追加 →", 240, 90);
            this.btnRemove = ArrowButton("← 削除", 240, 130);
            this.btnUp = ArrowButton("↑", 530, 90);
            this.btnDown = ArrowButton("↓", 530, 130);
            this.chkTitle = new CheckBox();
            this.SuspendLayout();
            this.lbxItems.Location = new Point(10, 30);
            this.lbxItems.Size = new Size(220, 250);
            this.lbxSelected.Location = new Point(310, 30);
            this.lbxSelected.Size = new Size(210, 250);
            this.chkTitle.AutoSize = true;
            this.chkTitle.Location = new Point(10, 6);
            this.chkTitle.Text = "1行目に項目名を出力する";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            this.btnUp.Click += new EventHandler(this.btnUp_Click);
            this.btnDown.Click += new EventHandler(this.btnDown_Click);
            this.chkTitle.CheckedChanged += new EventHandler(this.chkTitle_CheckedChanged);
            this.Controls.Add(this.chkTitle);
            this.Controls.Add(this.lbxItems);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.lbxSelected);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnDown);
            this.BackColor = Color.White;
            this.Name = "FBSPROP0240_Selector";
            this.Size = new Size(600, 316);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
