/*
 * Lists invoices or estimates from dt with a preformatted total, and prints or previews that list.
 * The caller sets nType, strGoukei, dt, nSelectIndex and GridViewWidth before showing the form.
 * The detail button returns the chosen row's dt position with OK, and column widths are saved back
 * on closing. Printing spans pages: BeginPrint resets nPrintRow, and each PrintPage call draws the
 * title and header, then the rows from nPrintRow, then the total on the last page.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace LordeVex
{
    /// <summary>
    /// 明細一覧表 (請求書・見積書の一覧と合計、印刷、詳細表示)
    /// </summary>
    public partial class frmListShousai : Form
    {
        public string strGoukei;        // 合計金額 (書式済み)
        public int nType;               // 1: 請求書 それ以外: 見積書
        public DataTable dt;            // 発行日, 取引先コード, 取引先名, 伝票番号, 金額
        public int nSelectIndex;        // 選択行 (dt.Rows の位置)
        public int[] GridViewWidth;     // 列幅

        /// <summary>
        /// Carries the row position from one page to the next; it is reset per print run, so a
        /// preview followed by a print both start at row 0.
        /// </summary>
        private int nPrintRow;          // 次に印刷する行

        public frmListShousai()
        {
            InitializeComponent();
        }

        private void frmListShousai_Load(object sender, EventArgs e)
        {
            this.Text = (nType == 1) ? "請求書一覧" : "見積書一覧";
            printDocument1.DocumentName = this.Text;
            tbxGoukei.Text = strGoukei;

            dataGridView1.DataSource = dt;
            // Load and FormClosing both assume five grid columns and at least five entries in
            // GridViewWidth.
            for (int i = 0; i < 5; i++)
            {
                dataGridView1.Columns[i].Width = GridViewWidth[i];
            }
            // Right-aligns column 4, the amount column.
            dataGridView1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // An out-of-range index, such as -1, leaves the grid's default current cell.
            if (0 <= nSelectIndex && nSelectIndex < dataGridView1.Rows.Count)
            {
                dataGridView1.CurrentCell = dataGridView1[0, nSelectIndex];
            }
        }

        // 詳細表示: 並べ替えていても dt の行位置を返す
        private void btnShousai_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null)
            {
                return;
            }
            // Uses the bound DataRowView to find the dt position, so the result still holds after
            // the user sorts the grid.
            nSelectIndex = dt.Rows.IndexOf(((DataRowView)dataGridView1.CurrentRow.DataBoundItem).Row);
            this.DialogResult = DialogResult.OK;
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            // The preview uses printDocument1, so BeginPrint and PrintPage run for it as well.
            printPreviewDialog1.ShowDialog();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            PrintDialog printDialog1 = new PrintDialog();
            printDialog1.Document = printDocument1;
            if (printDialog1.ShowDialog() == DialogResult.OK)
            {
                // Mono のプレビューは PrintController をプレビュー用のまま残すので、プリンタ用に戻す
                printDocument1.PrintController = new StandardPrintController();
                printDocument1.Print();
            }
        }

        private void btnEnd_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmListShousai_FormClosing(object sender, FormClosingEventArgs e)
        {
            for (int i = 0; i < 5; i++)
            {
                GridViewWidth[i] = dataGridView1.Columns[i].Width;
            }
        }

        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            nPrintRow = 0;
        }

        /// <summary>
        /// 一覧の印刷: タイトル、見出し、行 (入りきらなければ次のページ)、最後に合計
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            // プリンタへは Mono の文字位置に合わせて Point 単位で描く
            RectangleF rc = frmPrtMitumori.PrinterPage(printDocument1, e).MarginBounds;
            Font titleFont = new Font("ＭＳ ゴシック", 16, FontStyle.Bold);
            Font font = new Font("ＭＳ ゴシック", 9);
            // Each line is 1.5 times the font height; the title takes two lines.
            float lineHeight = font.GetHeight(g) * 1.5f;

            float y = rc.Top;
            StringFormat center = new StringFormat();
            center.Alignment = StringAlignment.Center;
            g.DrawString(this.Text, titleFont, Brushes.Black, new RectangleF(rc.Left, y, rc.Width, lineHeight * 2), center);
            y += lineHeight * 2;

            DrawRow(g, font, rc, y, lineHeight, "発行日", "取引先コード", "取引先名", "伝票番号", "金額");
            y += lineHeight;
            g.DrawLine(Pens.Black, rc.Left, y, rc.Right, y);

            for (; nPrintRow < dt.Rows.Count; nPrintRow++)
            {
                // 合計の行を残して入りきらなければ次のページ
                if (y + lineHeight * 2 > rc.Bottom)
                {
                    e.HasMorePages = true;
                    return;
                }
                DataRow row = dt.Rows[nPrintRow];
                DrawRow(g, font, rc, y, lineHeight, row["発行日"].ToString(), row["取引先コード"].ToString(), row["取引先名"].ToString(), row["伝票番号"].ToString(), row["金額"].ToString());
                y += lineHeight;
            }

            // This point is reached only once all rows are printed, so the rule and total appear
            // on the last page.
            g.DrawLine(Pens.Black, rc.Left, y, rc.Right, y);
            DrawRow(g, font, rc, y, lineHeight, "", "", "", "合計", strGoukei);
            e.HasMorePages = false;
        }

        // 1 行分を列に分けて描く。金額 (最後の列) は右寄せ
        private void DrawRow(Graphics g, Font font, RectangleF rc, float y, float lineHeight, params string[] texts)
        {
            // Column edges as fractions of the page width; with a width of 600, column 2 spans 228
            // to 420, minus a 4-unit gap.
            float[] colX = { 0f, 0.2f, 0.38f, 0.7f, 0.84f, 1f };
            StringFormat sf = new StringFormat();
            for (int col = 0; col < texts.Length; col++)
            {
                sf.Alignment = (col == texts.Length - 1) ? StringAlignment.Far : StringAlignment.Near;
                // The cell is shifted down by 0.2 lines and narrowed by 4 so that adjacent texts
                // do not touch.
                RectangleF cell = new RectangleF(rc.Left + rc.Width * colX[col], y + lineHeight * 0.2f, rc.Width * (colX[col + 1] - colX[col]) - 4, lineHeight);
                g.DrawString(texts[col], font, Brushes.Black, cell, sf);
            }
        }
    }
}
