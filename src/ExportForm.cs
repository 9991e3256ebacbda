/*
 * Writes the rows of a supplied DataGridView to a CSV file the user picks, keeping only the
 * visible columns. The caller sets datagrid before showing the form. On success the form closes
 * with OK, while cancelling the file dialog leaves it open.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace LordeVex
{
    /// <summary>
    /// 取引先一覧のCSVエクスポート (表示中の列を取込と同じ Shift_JIS で書き出す)
    /// </summary>
    public class ExportForm : Form
    {
        private Label label1;
        private Button btnExport;
        private Button btnCancel;

        /// <summary>書き出す一覧</summary>
        public DataGridView datagrid;

        /// <param name="mode">出力形式 (0: 表示中の列)</param>
        public ExportForm(int mode)
        {
            InitializeComponent();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog save = new SaveFileDialog();
            save.Filter = Properties.Resources.CSV_Filter;
            save.FileName = "取引先情報.csv";
            save.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            save.RestoreDirectory = true;
            if (save.ShowDialog() != DialogResult.OK) return;

            // 見出しは列の HeaderText、値は表示中の行のセル
            DataTable dt = new DataTable();
            // Columns are keyed by the grid column's Name, which is also how each cell is read
            // back; HeaderText becomes the caption.
            foreach (DataGridViewColumn col in datagrid.Columns)
            {
                if (col.Visible) dt.Columns.Add(col.Name).Caption = col.HeaderText;
            }
            foreach (DataGridViewRow row in datagrid.Rows)
            {
                DataRow dr = dt.NewRow();
                foreach (DataColumn dc in dt.Columns)
                {
                    // Convert.ToString turns a null cell into an empty string and writes other
                    // values as their text form.
                    dr[dc] = Convert.ToString(row.Cells[dc.ColumnName].Value);
                }
                dt.Rows.Add(dr);
            }
            new LordeVexData().SaveCsvFromDt(save.FileName, dt);
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // label1
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(330, 40);
            this.label1.Text = "取引先情報をCSVファイルに書き出します。";
            // btnExport
            this.btnExport.Location = new System.Drawing.Point(134, 64);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(98, 32);
            this.btnExport.Text = "出力";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // btnCancel
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(244, 64);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(98, 32);
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // ExportForm
            this.AcceptButton = this.btnExport;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(356, 108);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "エクスポート";
            this.ResumeLayout(false);
        }
    }
}
