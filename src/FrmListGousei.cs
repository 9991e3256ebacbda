/*
 * Shows the rows of dt in a grid with a leading check column, so the user can tick the files to
 * read in. The caller sets dt, strFileNameList and optionally GridViewWidth before showing the
 * form. The select button collects the ticked row indices into SelectRows and closes with OK, but
 * only when at least one row is ticked. Double-clicking a row hides this form and opens FrmSyousai
 * on the file at the same position in strFileNameList.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.IO.Compression;
using Ionic.Zip;


namespace LordeVex
{
    public class FrmListGousei : Form
    {
        /// <summary>
        /// Bound to the grid in the Load handler, so it must be set before the form is shown and
        /// must contain every column that Load looks up by name.
        /// </summary>
        public DataTable dt;
        LordeVexData dataio = new LordeVexData();
        /// <summary>
        /// Indexed by grid row number, so its order must match the row order of dt.
        /// </summary>
        public List<string> strFileNameList;
        /// <summary>
        /// Filled with the ticked row indices in ascending order by the select button; nothing in
        /// this class clears it.
        /// </summary>
        public List<int> SelectRows = new List<int>();
        /// <summary>
        /// Only element 0 is read here, as the width of the check column.
        /// </summary>
        public int[] GridViewWidth;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Button btnEnd;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Check;

        public FrmListGousei()
        {
            InitializeComponent();
        }

        private void FrmListGousei_Load(object sender, EventArgs e)
        {
            dataGridView1.DataMember = dt.TableName;
            dataGridView1.DataSource = dt;

            // One width shared by the date, document and amount columns.
            int wc = 90;
            //表示初期化
            // 幅を渡されなければ選択列はデザイナの幅のまま (閉じるときと同じく null を許す)
            if (GridViewWidth != null) dataGridView1.Columns[0].Width     = GridViewWidth[0];
            dataGridView1.Columns["会社名"].Width = 140;
            dataGridView1.Columns["ファイル名"].Width = 140;
            dataGridView1.Columns["最終更新"].Width = wc;
            dataGridView1.Columns["伝票日付"].Width = wc;
            dataGridView1.Columns["見積"].Width     = wc;
            dataGridView1.Columns["納品"].Width     = wc;
            dataGridView1.Columns["請求"].Width     = wc;
            dataGridView1.Columns["合計金額"].Width   = wc;
            dataGridView1.Columns["合計請求"].Width   = wc;
            dataGridView1.Columns["受領"].Width     = wc;
            dataGridView1.Columns["領収"].Width     = wc;

            // Row headers take whatever width the first ten columns leave; for instance, widths of
            // 50, 140, 140 and seven of 90 in the 988-wide grid give 988 − (960 + 2) = 26.
            dataGridView1.RowHeadersWidth = this.dataGridView1.Width 
            - (dataGridView1.Columns[0].Width
            + dataGridView1.Columns[1].Width
            + dataGridView1.Columns[2].Width
            + dataGridView1.Columns[3].Width
            + dataGridView1.Columns[4].Width
            + dataGridView1.Columns[5].Width
            + dataGridView1.Columns[6].Width
            + dataGridView1.Columns[7].Width
            + dataGridView1.Columns[8].Width
            + dataGridView1.Columns[9].Width
            + 2
            );

            // From here on, columns are addressed by position, with column 0 being the designer's
            // check column ahead of the bound columns.
            dataGridView1.Columns[ 8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Locking columns 1 to 11 leaves the check column as the only editable one, so dt
            // needs at least eleven columns.
            dataGridView1.Columns[ 1].ReadOnly = true;
            dataGridView1.Columns[ 2].ReadOnly = true;
            dataGridView1.Columns[ 3].ReadOnly = true;
            dataGridView1.Columns[ 4].ReadOnly = true;
            dataGridView1.Columns[ 5].ReadOnly = true;
            dataGridView1.Columns[ 6].ReadOnly = true;
            dataGridView1.Columns[ 7].ReadOnly = true;
            dataGridView1.Columns[ 8].ReadOnly = true;
            dataGridView1.Columns[ 9].ReadOnly = true;
            dataGridView1.Columns[10].ReadOnly = true;
            dataGridView1.Columns[11].ReadOnly = true;

            // 行の位置でファイル (strFileNameList) を選ぶので、dt の並びのまま並べ替えさせない
            foreach (DataGridViewColumn column in dataGridView1.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        private void dataGridView1_MouseDown(object sender, MouseEventArgs e)
        {
            dataGridView1.Focus();
        }

        //選択ボタン
        private void btnSelect_Click(object sender, EventArgs e)
        {
            //行チェックを取り、1行以上チェックをされているか確認

            int idx;
            for (idx = 0; idx < dataGridView1.RowCount; idx++)
            {
                // A check cell that was never touched holds null, which counts as unticked.
                if (dataGridView1[0, idx].Value != null && (bool)(dataGridView1[0, idx].Value) == true)
                {
                    SelectRows.Add(idx);
                }
            }

            //1行も選択されていない時は
            if (SelectRows.Count == 0)
            {
                MessageBox.Show("最低１件は選択してください。");
                return;
            }
            // OK tells the caller that SelectRows is ready; the end button closes without setting
            // it.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        //終了ボタン
        private void btnEnd_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void dataGridView1_DoubleClick(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentCell == null)
            {
                return;
            }
            // The row index maps straight into strFileNameList, which stays correct only because
            // sorting is disabled in Load.
            int idx = dataGridView1.CurrentCell.RowIndex;
            if(idx < 0)
            {	//有り得ない
                return;
            }

            // The form stays hidden while the detail form runs modally and is shown again
            // afterwards; the using declaration disposes that form when this method ends.
            this.Visible = false;
            using FrmSyousai f = new FrmSyousai();
            f.StrCurFileName = strFileNameList[idx];

            f.ShowDialog();
            this.Visible = true;
        }

        private void FrmListGousei_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (GridViewWidth == null)
            {
                // Hands the caller an 11-element array of zeros instead of null; the current
                // column widths are not copied into it.
                GridViewWidth = new int[11];
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmListGousei));
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnEnd = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Check = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSelect.Location = new System.Drawing.Point(601, 557);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(98, 39);
            this.btnSelect.TabIndex = 5;
            this.btnSelect.Text = "選択";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnEnd
            // 
            this.btnEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEnd.Location = new System.Drawing.Point(900, 557);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Size = new System.Drawing.Size(98, 39);
            this.btnEnd.TabIndex = 6;
            this.btnEnd.Text = "終了";
            this.btnEnd.UseVisualStyleBackColor = true;
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Check});
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridView1.Location = new System.Drawing.Point(10, 10);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(988, 517);
            this.dataGridView1.TabIndex = 4;
            this.dataGridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseDown);
            this.dataGridView1.DoubleClick += new System.EventHandler(this.dataGridView1_DoubleClick);
            // 
            // Check
            // 
            this.Check.HeaderText = "選択";
            this.Check.Name = "Check";
            this.Check.Width = 50;
            // 
            // FrmListGousei
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 606);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.btnEnd);
            this.Controls.Add(this.dataGridView1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1016, 645);
            this.Name = "FrmListGousei";
            this.Text = "読み込みファイルの選択";
            this.Load += new System.EventHandler(this.FrmListGousei_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmListGousei_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
