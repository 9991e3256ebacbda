/*
 * Lists saved data files from the history table dtHist in the inherited grid, adding four columns
 * to the base form's two and skipping history rows whose file no longer exists.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace LordeVex{
    /// <summary>
    /// データの読み込み。読出条件で絞り込んだ履歴 dtHist の行を一覧にし、開く・削除・終了は frmFileRead のまま。
    /// </summary>
    public class frmFileRead2 : frmFileRead{
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;

        /// <summary>
        /// 表示する履歴 (dtHistory と同じ 13 列)
        /// </summary>
        public DataTable dtHist;

        public frmFileRead2(){
            InitializeComponent();
        }

        private void InitializeComponent(){
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // dataGridView1
            this.dataGridView1.Columns[0].Width = 200;
            this.dataGridView1.Columns[1].HeaderText = "最終更新";
            this.dataGridView1.Columns[1].Width = 100;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6});
            this.dataGridView1.Width = 864;
            // Column3
            this.Column3.HeaderText = "伝票日付";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // Column4
            this.Column4.HeaderText = "会社名";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 180;
            // Column5
            this.Column5.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column5.HeaderText = "合計金額";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // Column6
            this.Column6.HeaderText = "メモ";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 140;
            // frmFileRead2 (高さは frmFileRead のまま)
            this.ClientSize = new System.Drawing.Size(896, this.ClientSize.Height);
            this.Name = "frmFileRead2";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        //履歴の行のうち、ファイルがあるものをDataGridViewに追加
        public override bool AddToDataGrid(){
            dataGridView1.Rows.Clear();
            LordeVexData DataIo = new LordeVexData();
            string folder_path = DataIo.GetFilesFolderPath();
            // dtHist must be assigned before this runs; rows keep the table's order, and each
            // added row supplies six values, one per grid column.
            foreach (DataRow dr in dtHist.Rows){
                string FileName = dr["ファイル名"].ToString();
                // Only the name plus the .EM1 extension is checked, in the folder returned by
                // GetFilesFolderPath.
                if (System.IO.File.Exists(DataIo.GetFilePath(folder_path, FileName + ".EM1"))){
                    dataGridView1.Rows.Add(FileName, dr["最終更新"], dr["伝票日付"], dr["会社名"], dr["合計金額"], dr["メモ"]);
                }
            }
            return true;
        }
    }
}
