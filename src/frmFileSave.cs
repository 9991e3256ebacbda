/*
 * Lists the saved .EM1 files in the folder given by LordeVexData and saves DocData under a new or
 * chosen name. Load creates DataIo and fills the grid. Both save buttons run SaveDialog, which
 * keeps showing a frmFileSaveDialog name prompt until a write succeeds or the prompt is cancelled,
 * and then refresh the grid. The delete button removes the selected file after a Yes/No check. The
 * caller must set DocData before saving, and can read the saved name back from the public
 * tbxFileName.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace LordeVex{
    public class frmFileSave : Form{
        //共通
        LordeVexData DataIo;

        /// <summary>
        /// The document SaveFile writes; it is set by the caller, and this form never assigns it.
        /// </summary>
        public TypeOfDocument5 DocData;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btn_DeleteFile;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.Button btn_SaveNew;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.Button btn_OverWrite;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox tbxFileName;

        /// <summary>
        /// 保存画面
        /// </summary>
        public frmFileSave(){
            InitializeComponent();
            this.tbxFileName.Text = "";
        }

        private void frmFileSave_Load(object sender, EventArgs e){
            DataIo = new LordeVexData();
            AddToDataGrid();
        }

        /// <summary>
        /// すべてのファイルを検索して、ファイル一覧にセットします
        /// </summary>
        /// <returns>成功フラグ</returns>
        public bool AddToDataGrid(){
            // Rows are cleared first, so refreshing after a save or delete does not duplicate
            // entries.
            dataGridView1.Rows.Clear();
            string strDir = DataIo.GetFilesFolderPath();
            // Only the folder itself is searched. Later code rebuilds a full path by appending
            // ".EM1" to the first column's value.
            string[] strFileList = System.IO.Directory.GetFiles(strDir, "*.EM1");
            DateTime dtFileLast;
            foreach (string strFilePath in strFileList){
                dtFileLast = System.IO.File.GetLastWriteTime(strFilePath);
                // The time is shown to the minute, with seconds dropped.
                dataGridView1.Rows.Add(DataIo.GetFileName(strFilePath), dtFileLast.ToString("yyyy/MM/dd HH:mm"));
            }
            // Every path that reaches the end returns true; errors from the directory calls
            // propagate as exceptions.
            return true;
        }

        #region 保存のダイアログ
        private void btn_SaveNew_Click(object sender, EventArgs e){
            SaveDialog(false);
            AddToDataGrid();
        }

        private void btn_OverWrite_Click(object sender, EventArgs e){
            // SaveDialog(true) reads CurrentRow.Cells[0], so a selected, non-empty cell is
            // required first.
            if (this.dataGridView1.CurrentCell == null || this.dataGridView1.CurrentCell.Value == null){
                MessageBox.Show("上書きするファイルを選択してください。");
                return;
            }
            SaveDialog(true);
            AddToDataGrid();
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void SaveDialog(bool OverWrite){
            string strFileName;

            // This local shadows the DataIo field; SaveFile still writes through the field.
            LordeVexData DataIo = new LordeVexData();
            string strDir = DataIo.GetFilesFolderPath();

            frmFileSaveDialog fl;
            if (OverWrite){
                // The first-column name of the selected row is passed to the prompt's constructor.
                fl = new frmFileSaveDialog(this.dataGridView1.CurrentRow.Cells[0].Value.ToString());
            } else {
                fl = new frmFileSaveDialog();
            }

            // The using disposes the prompt once the loop is left by break or return.
            using (fl)  //閉じた後に破棄する
            while (true){
                DialogResult result = fl.ShowDialog();
                // Only Cancel ends the loop; OK falls through, and any other result reopens the
                // prompt.
                if (DialogResult.OK != result){
                    if (DialogResult.Cancel == result){
                        break;
                    }
                    continue;
                }
                //入力名（拡張子は付いていない）
                strFileName = fl.Filename;
                //フルパスを作成
                string path = DataIo.GetFilePath(strDir, strFileName + ".EM1");
                //ファイルの存在チェック
                if (System.IO.File.Exists(path)){
                    // Declining the overwrite reopens the name prompt rather than leaving the
                    // form.
                    DialogResult r = MessageBox.Show("同じ名前のデータが存在します。\r\n上書きしますか？",
                        "保存",
                        MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Question);
                    if (r != DialogResult.OK){
                        continue;
                    }
                    // SaveFile has already shown the error, so a failed write just asks for a name
                    // again.
                    if (!SaveFile(path)) continue;
                    //ドキュメント名更新
                    this.tbxFileName.Text = strFileName;
                    MessageBox.Show("データを保存しました。", "保存");
                    this.Close();
                    return;
                } else {
                    // An empty name reopens the prompt. This check exists only in the branch for a
                    // new file.
                    if (strFileName == ""){
                        continue;
                    }
                    if (!SaveFile(path)) continue;
                    //ドキュメント名更新
                    this.tbxFileName.Text = strFileName;
                    // A new file closes the form without the confirmation message the overwrite
                    // branch shows.
                    this.Close();
                    return;
                }
            }
        }

        /// <summary>
        /// 書けたときだけ true。書けなければそう伝えて false を返す (名前の入力に戻る)
        /// </summary>
        private bool SaveFile(string Path){
            if (!DataIo.SaveToBinaryFile(Path, DocData)){
                MessageBox.Show("データを保存できませんでした。", "保存");
                return false;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Returns null when nothing is selected. Otherwise it returns the rebuilt path, even after
        /// warning that the file is missing.
        /// </summary>
        private string GetFilePath(){
            if (this.dataGridView1.CurrentCell == null || this.dataGridView1.CurrentCell.Value == null){
                return null;
            }
            string strFileName = this.dataGridView1.CurrentRow.Cells[0].Value.ToString();
            //フルパスを作成
            string strDir = DataIo.GetFilesFolderPath();
            string path = DataIo.GetFilePath(strDir, strFileName + ".EM1");
            //ファイルの存在チェック
            if (System.IO.File.Exists(path) == false){
                MessageBox.Show("ファイルがありません！");
            }
            return path;
        }

        private void btn_DeleteFile_Click(object sender, EventArgs e){
            string path = GetFilePath();
            // The empty-string test covers what GetFilePath itself never returns.
            if (path == null || path == ""){
                MessageBox.Show("ファイルを選択してください！");
                return;
            }
            DialogResult r = MessageBox.Show(this.dataGridView1.CurrentRow.Cells[0].Value.ToString() + "を削除します。\r\nよろしいでしょうか？",
                "削除の確認",
                MessageBoxButtons.YesNo);
            if (r == DialogResult.Yes){
                // The grid is refreshed only after a delete; answering No returns without
                // reloading.
                System.IO.File.Delete(path);
            } else {
                return;
            }
            AddToDataGrid();
        }

        private void btn_Close_Click(object sender, EventArgs e){
            this.Close();
        }

        protected override void Dispose(bool disposing){
            if (disposing && (components != null)){
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is read-only and allows one full-row selection, so CurrentRow is the file the
        /// user picked. Column1 holds the name and Column2 the date.
        /// </summary>
        private void InitializeComponent(){
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFileSave));
            this.btn_DeleteFile = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.btn_SaveNew = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_OverWrite = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tbxFileName = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // btn_DeleteFile
            this.btn_DeleteFile.Location = new System.Drawing.Point(13, 478);
            this.btn_DeleteFile.Margin = new System.Windows.Forms.Padding(4);
            this.btn_DeleteFile.Name = "btn_DeleteFile";
            this.btn_DeleteFile.Size = new System.Drawing.Size(68, 32);
            this.btn_DeleteFile.TabIndex = 1;
            this.btn_DeleteFile.Text = "削除";
            this.btn_DeleteFile.UseVisualStyleBackColor = true;
            this.btn_DeleteFile.Click += new System.EventHandler(this.btn_DeleteFile_Click);
            // btn_Close
            this.btn_Close.Location = new System.Drawing.Point(433, 478);
            this.btn_Close.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(74, 32);
            this.btn_Close.TabIndex = 4;
            this.btn_Close.Text = "終了";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // btn_SaveNew
            this.btn_SaveNew.Location = new System.Drawing.Point(284, 478);
            this.btn_SaveNew.Margin = new System.Windows.Forms.Padding(4);
            this.btn_SaveNew.Name = "btn_SaveNew";
            this.btn_SaveNew.Size = new System.Drawing.Size(125, 32);
            this.btn_SaveNew.TabIndex = 3;
            this.btn_SaveNew.Text = "新規保存";
            this.btn_SaveNew.UseVisualStyleBackColor = true;
            this.btn_SaveNew.Click += new System.EventHandler(this.btn_SaveNew_Click);
            // dataGridView1
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            this.dataGridView1.Location = new System.Drawing.Point(13, 56);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(4);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(494, 414);
            this.dataGridView1.TabIndex = 0;
            // Column1
            this.Column1.HeaderText = "ファイル名";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 300;
            // Column2
            this.Column2.HeaderText = "日付";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 150;
            // btn_OverWrite
            this.btn_OverWrite.Location = new System.Drawing.Point(148, 478);
            this.btn_OverWrite.Margin = new System.Windows.Forms.Padding(4);
            this.btn_OverWrite.Name = "btn_OverWrite";
            this.btn_OverWrite.Size = new System.Drawing.Size(128, 32);
            this.btn_OverWrite.TabIndex = 2;
            this.btn_OverWrite.Text = "上書保存";
            this.btn_OverWrite.UseVisualStyleBackColor = true;
            this.btn_OverWrite.Click += new System.EventHandler(this.btn_OverWrite_Click);
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(151, 15);
            this.label1.TabIndex = 5;
            this.label1.Text = "現在編集中のファイル名";
            // tbxFileName
            this.tbxFileName.Location = new System.Drawing.Point(169, 17);
            this.tbxFileName.Name = "tbxFileName";
            this.tbxFileName.ReadOnly = true;
            this.tbxFileName.Size = new System.Drawing.Size(337, 22);
            this.tbxFileName.TabIndex = 6;
            // frmFileSave
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(518, 517);
            this.Controls.Add(this.tbxFileName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_OverWrite);
            this.Controls.Add(this.btn_DeleteFile);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.btn_SaveNew);
            this.Controls.Add(this.dataGridView1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFileSave";
            this.Text = "データの保存";
            this.Load += new System.EventHandler(this.frmFileSave_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
