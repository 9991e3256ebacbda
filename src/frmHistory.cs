/*
 * Shows the caller's history table in a grid where only the memo column can be edited and selected
 * rows can be deleted. The caller sets dtHist before showing. Load binds it, the delete button
 * marks rows through DataRow.Delete, and closing commits pending edits and unbinds the grid.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace LordeVex{
    /// <summary>
    /// 履歴登録簿。dtHist をそのまま表示し、メモの編集と行の削除を dtHist に反映する。
    /// 行の状態は変えない (AcceptChanges しない): 呼び出し側の MergeHistory/DelHistory が前提にしている。
    /// </summary>
    public class frmHistory : Form{
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_Delete;
        private System.Windows.Forms.Button btn_Close;

        public DataTable dtHist;

        public frmHistory(){
            InitializeComponent();
        }

        protected override void Dispose(bool disposing){
            if (disposing && (components != null)){
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent(){
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_Delete = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // dataGridView1
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(12, 12);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(976, 520);
            this.dataGridView1.TabIndex = 0;
            // label1
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 552);
            this.label1.Name = "label1";
            this.label1.TabIndex = 1;
            this.label1.Text = "メモ欄は編集できます。";
            // btn_Delete
            this.btn_Delete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Delete.Location = new System.Drawing.Point(724, 544);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.Size = new System.Drawing.Size(128, 32);
            this.btn_Delete.TabIndex = 2;
            this.btn_Delete.Text = "削除";
            this.btn_Delete.UseVisualStyleBackColor = true;
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // btn_Close
            this.btn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Close.Location = new System.Drawing.Point(860, 544);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(128, 32);
            this.btn_Close.TabIndex = 3;
            this.btn_Close.Text = "閉じる";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // frmHistory
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 588);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_Delete);
            this.Controls.Add(this.btn_Close);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmHistory";
            this.Text = "履歴登録簿";
            this.Load += new System.EventHandler(this.frmHistory_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmHistory_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void frmHistory_Load(object sender, EventArgs e){
            this.dataGridView1.DataSource = dtHist;
            //メモ以外は編集させない
            foreach (DataGridViewColumn col in this.dataGridView1.Columns){
                // Columns are generated from dtHist, so this matches its column name. Without a
                // column of that name, every column is read-only.
                col.ReadOnly = (col.Name != "メモ");
            }
        }

        //「削除」を選択
        private void btn_Delete_Click(object sender, EventArgs e){
            if (this.dataGridView1.SelectedRows.Count == 0){
                MessageBox.Show("削除する行を選択してください！");
                return;
            }
            DialogResult dr = MessageBox.Show("選択した履歴を削除します。\r\nよろしいでしょうか？", "削除の確認", MessageBoxButtons.YesNo);
            if (dr != DialogResult.Yes){
                return;
            }
            //削除で表示行が詰まる前に、選択行の DataRow を集めておく
            var rows = new System.Collections.Generic.List<DataRow>();
            foreach (DataGridViewRow row in this.dataGridView1.SelectedRows){
                // Each bound row is a DataRowView because the source is a DataTable.
                rows.Add(((DataRowView)row.DataBoundItem).Row);
            }
            foreach (DataRow row in rows){
                // An unchanged or modified row is marked Deleted and drops out of the grid. A row
                // still in the Added state is removed from the table outright.
                row.Delete();
            }
        }

        //「閉じる」を選択
        private void btn_Close_Click(object sender, EventArgs e){
            this.Close();
        }

        private void frmHistory_FormClosing(object sender, FormClosingEventArgs e){
            //編集中のメモを dtHist に確定する
            this.dataGridView1.EndEdit();
            // Commits the row edit that the grid leaves open in the DataRowView, so the last memo
            // typed reaches dtHist.
            this.BindingContext[dtHist].EndCurrentEdit();
            //dtHist はメイン画面が持ち続ける。破棄した後もこの表が変更を受けて次に開いた画面に届かなくしないように切り離す
            this.dataGridView1.DataSource = null;
        }
    }
}
