/*
 * Shows dtItem in a read-only grid as a modal picker and returns the chosen row in selectItem. The
 * caller fills dtItem, and optionally GridViewWidth, before showing the form. Both the Select
 * button and a double-click go through SelectRow, which closes the dialog with OK. FormClosing
 * writes the column widths back into GridViewWidth for the next use.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace LordeVex
{
    /// <summary>
    /// 品目選択 (明細行に入れる品目を品名リストから選ぶ)
    /// </summary>
    public partial class frmItemList2 : Form
    {
        public DataTable dtItem;            //品名リスト
        public int[] GridViewWidth;         //列幅 (null のこともある)
        /// <summary>
        /// Stays -1 when the dialog is cancelled.
        /// </summary>
        public int selectItem = -1;         //選んだ行 (dtItem.Rows の番号)

        public frmItemList2()
        {
            InitializeComponent();
        }

        private void frmItemList2_Load(object sender, EventArgs e)
        {
            dgvItem.DataSource = dtItem;
            // Widths are applied only when the counts match; four widths for five columns are
            // ignored, and the grid keeps its default widths.
            if (GridViewWidth != null && GridViewWidth.Length == dgvItem.Columns.Count)
            {
                for (int i = 0; i < GridViewWidth.Length; i++)
                {
                    dgvItem.Columns[i].Width = GridViewWidth[i];
                }
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (dgvItem.CurrentRow != null)
            {
                SelectRow(dgvItem.CurrentRow.Index);
            }
        }

        private void dgvItem_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the header row gives -1.
            if (e.RowIndex >= 0)
            {
                SelectRow(e.RowIndex);
            }
        }

        // 並べ替えた表示でも dtItem の行番号を返す
        private void SelectRow(int index)
        {
            DataRowView v = (DataRowView)dgvItem.Rows[index].DataBoundItem;
            // Sorting the grid changes row order, so the row is mapped back to dtItem; for
            // example, grid row 0 may be dtItem row 3.
            selectItem = dtItem.Rows.IndexOf(v.Row);
            DialogResult = DialogResult.OK;
        }

        private void frmItemList2_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The array is replaced when its size differs, so the next Load accepts these widths.
            if (GridViewWidth == null || GridViewWidth.Length != dgvItem.Columns.Count)
            {
                GridViewWidth = new int[dgvItem.Columns.Count];
            }
            for (int i = 0; i < GridViewWidth.Length; i++)
            {
                GridViewWidth[i] = dgvItem.Columns[i].Width;
            }
            // 品名リストはメイン画面が持ち続ける。破棄した後もこの表が変更を受けて品名・単位の画面に届かなくしないように切り離す
            dgvItem.DataSource = null;
        }
    }
}
