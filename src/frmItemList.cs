/*
 * Lets the user edit the item list and unit list that the caller holds as two DataTables. The item
 * grid's column widths are carried in and out through GridViewWidth. Load binds both tables and
 * applies the widths, and the add and delete buttons each share one helper. Closing commits edits,
 * records the widths and unbinds. Deleted rows are removed from the table at once rather than
 * marked.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace LordeVex
{
    /// <summary>
    /// 品名リストと単位リストの編集
    /// </summary>
    public partial class frmItemList : Form
    {
        public DataTable dtItem;            //品名リスト
        public DataTable dtUnit;            //単位リスト
        public int[] GridViewWidth;         //品名リストの列幅 (null のこともある)

        public frmItemList()
        {
            InitializeComponent();
        }

        private void frmItemList_Load(object sender, EventArgs e)
        {
            dgvItem.DataSource = dtItem;
            dgvUnit.DataSource = dtUnit;
            // Widths are applied only when the counts match; for example, 3 saved widths for 4
            // columns leave the default widths.
            if (GridViewWidth != null && GridViewWidth.Length == dgvItem.Columns.Count)
            {
                for (int i = 0; i < GridViewWidth.Length; i++)
                {
                    dgvItem.Columns[i].Width = GridViewWidth[i];
                }
            }
        }

        private void btnItemAdd_Click(object sender, EventArgs e)
        {
            AddRow(dgvItem, dtItem);
        }

        private void btnUnitAdd_Click(object sender, EventArgs e)
        {
            AddRow(dgvUnit, dtUnit);
        }

        // 空の行を表に加えて、その行の入力を始める
        private void AddRow(DataGridView dgv, DataTable dt)
        {
            DataRow row = dt.NewRow();
            dt.Rows.Add(row);
            // The new row is found by comparing DataRows rather than assumed to be last. Its first
            // cell is then made current and opened for editing.
            foreach (DataGridViewRow r in dgv.Rows)
            {
                if (((DataRowView)r.DataBoundItem).Row == row)
                {
                    dgv.CurrentCell = r.Cells[0];
                    dgv.BeginEdit(true);
                }
            }
        }

        private void btnItemDel_Click(object sender, EventArgs e)
        {
            DeleteRows(dgvItem, dtItem);
        }

        private void btnUnitDel_Click(object sender, EventArgs e)
        {
            DeleteRows(dgvUnit, dtUnit);
        }

        // 選択中のセルがある行を表から取り除く
        private void DeleteRows(DataGridView dgv, DataTable dt)
        {
            List<DataRow> rows = new List<DataRow>();
            // Several selected cells can share a row, and the Contains check turns two cells in
            // one row into one removal. Rows are gathered first because removing shifts row
            // indexes.
            foreach (DataGridViewCell cell in dgv.SelectedCells)
            {
                DataRowView v = (DataRowView)dgv.Rows[cell.RowIndex].DataBoundItem;
                if (!rows.Contains(v.Row))
                {
                    rows.Add(v.Row);
                }
            }
            foreach (DataRow row in rows)
            {
                dt.Rows.Remove(row);
            }
        }

        private void frmItemList_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 編集中のセルを表に確定する
            dgvItem.EndEdit();
            BindingContext[dtItem].EndCurrentEdit();
            dgvUnit.EndEdit();
            BindingContext[dtUnit].EndCurrentEdit();

            if (GridViewWidth == null || GridViewWidth.Length != dgvItem.Columns.Count)
            {
                // Otherwise the caller's array is reused and filled in place.
                GridViewWidth = new int[dgvItem.Columns.Count];
            }
            for (int i = 0; i < GridViewWidth.Length; i++)
            {
                GridViewWidth[i] = dgvItem.Columns[i].Width;
            }
            // 表はメイン画面が持ち続ける。破棄した後もこの表が変更を受けて次に開いた画面に届かなくしないように切り離す
            dgvItem.DataSource = null;
            dgvUnit.DataSource = null;
        }
    }
}
