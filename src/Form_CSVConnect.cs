/*
 * Shows a dialog that maps CSV columns onto customer fields. Call CSVDataSet after construction
 * with the parsed rows. It fills each field's combo box with a "skip" entry plus one entry per CSV
 * column, and preselects column i for field i. On OK, btnOK_Click copies the chosen column of
 * every data row into MapDB, using the CRM table's column positions, and skips the first line when
 * the header box is checked. CSVLen then reports the row count.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace LordeVex
{
    /// <summary>
    /// CSV取込: CSVの列と取引先情報の項目を対応付ける
    /// </summary>
    public class Form_CSVConnect : Form
    {
        // 取り込む項目 (列名と見出し)。既定ではCSVの列を左からこの順に対応付ける (エクスポートと同じ並び)
        static readonly string[] FieldNames = { "CompanyCode", "CompanyName", "CompanyKana", "CompanyPost", "CompanyAddress1",
            "CompanyAddress2", "CompanyTEL1", "CompanyFAX", "CompanyBelong", "CompanyPosition", "CustomerName" };
        /// <summary>
        /// Must stay index-aligned with FieldNames, because the same index picks a field's caption,
        /// its combo box and its table column.
        /// </summary>
        static readonly string[] FieldCaptions = { "会社コード", "会社名", "フリガナ", "郵便番号", "住所１",
            "住所２", "TEL", "FAX", "所属部署", "役職", "担当者名" };

        private ComboBox[] cmbFields;
        private CheckBox chkHeader;
        private Button btnOK;
        private Button btnCancel;

        private List<string[]> csvLines = new List<string[]>();
        private int nRows;

        /// <summary>取込データ [行, CRMテーブルの列番号]</summary>
        public string[,] MapDB;

        public Form_CSVConnect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 読み込んだCSVの各行を受け取り、列の選択肢を作る
        /// </summary>
        public void CSVDataSet(List<string[]> lines)
        {
            csvLines = lines;
            int nCols = 0;
            // Uses the widest row, so columns that appear only in longer rows are still offered.
            foreach (string[] line in lines) nCols = Math.Max(nCols, line.Length);
            for (int i = 0; i < cmbFields.Length; i++)
            {
                cmbFields[i].Items.Clear();
                cmbFields[i].Items.Add("（取り込まない）");
                for (int c = 0; c < nCols; c++)
                {
                    string sample = (lines.Count > 0 && c < lines[0].Length) ? lines[0][c] : "";
                    cmbFields[i].Items.Add((c + 1) + "列目: " + sample);
                }
                // Example: with 3 columns, fields 0–2 select items 1–3 (columns 1–3) and the rest
                // select item 0 (skip).
                cmbFields[i].SelectedIndex = (i < nCols) ? i + 1 : 0;
            }
        }

        /// <summary>MapDB の行数</summary>
        public int CSVLen()
        {
            // Returns 0 until OK has been pressed.
            return nRows;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            CRMDataSet.CRMDataTable table = new CRMDataSet.CRMDataTable();
            int first = chkHeader.Checked ? 1 : 0;
            // Example: 5 lines with the header box checked give 4 rows; an empty list gives 0, not
            // -1.
            nRows = Math.Max(csvLines.Count - first, 0);
            MapDB = new string[nRows, table.Columns.Count];
            for (int i = 0; i < cmbFields.Length; i++)
            {
                // Item 0 is skip, so subtracting one gives the zero-based CSV column, and -1 means
                // skip.
                int c = cmbFields[i].SelectedIndex - 1;
                if (c < 0) continue;
                int ordinal = table.Columns[FieldNames[i]].Ordinal;
                for (int r = 0; r < nRows; r++)
                {
                    string[] line = csvLines[r + first];
                    // Short rows give an empty string; cells of skipped fields stay null.
                    MapDB[r, ordinal] = (c < line.Length) ? line[c] : "";
                }
            }
            // Setting DialogResult closes the modal dialog.
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.cmbFields = new ComboBox[FieldNames.Length];
            for (int i = 0; i < FieldNames.Length; i++)
            {
                Label label = new Label();
                label.Location = new Point(12, 15 + i * 30);
                label.Size = new Size(96, 20);
                label.Text = FieldCaptions[i];
                this.cmbFields[i] = new ComboBox();
                this.cmbFields[i].DropDownStyle = ComboBoxStyle.DropDownList;
                this.cmbFields[i].Location = new Point(112, 12 + i * 30);
                this.cmbFields[i].Size = new Size(300, 23);
                this.Controls.Add(label);
                this.Controls.Add(this.cmbFields[i]);
            }
            // chkHeader
            this.chkHeader = new System.Windows.Forms.CheckBox();
            this.chkHeader.Checked = true;
            this.chkHeader.Location = new System.Drawing.Point(112, 344);
            this.chkHeader.Name = "chkHeader";
            this.chkHeader.Size = new System.Drawing.Size(300, 22);
            this.chkHeader.Text = "1行目は見出し (取り込まない)";
            // btnOK
            this.btnOK = new System.Windows.Forms.Button();
            this.btnOK.Location = new System.Drawing.Point(204, 380);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(98, 32);
            this.btnOK.Text = "取込";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // btnCancel
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(314, 380);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(98, 32);
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // Form_CSVConnect
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(426, 424);
            this.Controls.Add(this.chkHeader);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_CSVConnect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CSV取込の項目対応";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
