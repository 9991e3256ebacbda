/*
 * A save screen where the name typed or picked in tbxFileName is used directly as the save name.
 * Its grid lists every .EM1 file in the LordeVexData folder, joined with history values from the
 * caller's dtHist. Load remembers the starting name, builds the grid and selects the matching row.
 * Clicking a row copies its file name into the text box, except while bInAddGrid marks a rebuild.
 * SaveDialog checks the name, confirms any overwrite, writes DocData through SaveFile and closes.
 * The bSaved flag decides in FormClosing whether the original name is put back, so the caller
 * reading tbxFileName sees the saved name or the starting one. The caller supplies dtHist and
 * DocData, and optionally bCheck and a starting tbxFileName.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace LordeVex{
    public class frmFileSave2 : Form{
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btn_DeleteFile;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.Button btn_SaveNew;
        private System.Windows.Forms.Button btn_OverWrite;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox tbxFileName;
        private System.Windows.Forms.DataGridView dataGridView1;

        /// <summary>
        /// Must be set before Load, because GetHistoryData loops over its Rows. A row is matched on
        /// column 0, and columns 1 to 12 are read by position.
        /// </summary>
        public DataTable dtHist;

        LordeVexData DataIo;
        public TypeOfDocument5 DocData;
        /// <summary>
        /// Changes only the wording of the overwrite confirmation in SaveDialog.
        /// </summary>
        public bool bCheck;
        /// <summary>
        /// True while AddToDataGrid rebuilds rows, so CurrentCellChanged does not overwrite
        /// tbxFileName during the rebuild.
        /// </summary>
        bool bInAddGrid;
        /// <summary>
        /// Set by SaveFile. If it is still false, closing puts the original name back.
        /// </summary>
        bool bSaved;
        /// <summary>
        /// The name in tbxFileName at Load.
        /// </summary>
        string strOrgSaveFileName;

        /// <summary>
        /// 保存画面
        /// </summary>
        public frmFileSave2(){
            InitializeComponent();
            this.tbxFileName.Text = "";
            bInAddGrid = false;
            bSaved = false;
            bCheck = false;
            // DoubleBuffered is protected on DataGridView, so it is set through reflection to cut
            // flicker while the grid repaints.
            typeof(DataGridView).GetProperty("DoubleBuffered", 
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .SetValue(this.dataGridView1, true, null);
        }

        protected override void Dispose(bool disposing){
            if (disposing && (components != null)){
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid has no design-time columns, because AddToDataGrid builds them. The grid is
        /// anchored on all sides and grows with the form, while the other controls stay at the
        /// bottom left. Unlike frmFileSave, the name box is editable.
        /// </summary>
        private void InitializeComponent(){
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFileSave2));
            this.btn_DeleteFile = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.btn_SaveNew = new System.Windows.Forms.Button();
            this.btn_OverWrite = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tbxFileName = new System.Windows.Forms.TextBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // btn_DeleteFile
            this.btn_DeleteFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_DeleteFile.Location = new System.Drawing.Point(82, 570);
            this.btn_DeleteFile.Margin = new System.Windows.Forms.Padding(4);
            this.btn_DeleteFile.Name = "btn_DeleteFile";
            this.btn_DeleteFile.Size = new System.Drawing.Size(128, 32);
            this.btn_DeleteFile.TabIndex = 3;
            this.btn_DeleteFile.Text = "削除";
            this.btn_DeleteFile.UseVisualStyleBackColor = true;
            this.btn_DeleteFile.Click += new System.EventHandler(this.btn_DeleteFile_Click);
            // btn_Close
            this.btn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Close.Location = new System.Drawing.Point(598, 570);
            this.btn_Close.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(128, 32);
            this.btn_Close.TabIndex = 6;
            this.btn_Close.Text = "終了";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // btn_SaveNew
            this.btn_SaveNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_SaveNew.Location = new System.Drawing.Point(426, 570);
            this.btn_SaveNew.Margin = new System.Windows.Forms.Padding(4);
            this.btn_SaveNew.Name = "btn_SaveNew";
            this.btn_SaveNew.Size = new System.Drawing.Size(128, 32);
            this.btn_SaveNew.TabIndex = 5;
            this.btn_SaveNew.Text = "新規保存";
            this.btn_SaveNew.UseVisualStyleBackColor = true;
            this.btn_SaveNew.Click += new System.EventHandler(this.btn_SaveNew_Click);
            // btn_OverWrite
            this.btn_OverWrite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_OverWrite.Location = new System.Drawing.Point(254, 570);
            this.btn_OverWrite.Margin = new System.Windows.Forms.Padding(4);
            this.btn_OverWrite.Name = "btn_OverWrite";
            this.btn_OverWrite.Size = new System.Drawing.Size(128, 32);
            this.btn_OverWrite.TabIndex = 4;
            this.btn_OverWrite.Text = "上書保存";
            this.btn_OverWrite.UseVisualStyleBackColor = true;
            this.btn_OverWrite.Click += new System.EventHandler(this.btn_OverWrite_Click);
            // label1
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 544);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "ファイル名";
            // tbxFileName
            this.tbxFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbxFileName.Location = new System.Drawing.Point(82, 541);
            this.tbxFileName.Name = "tbxFileName";
            this.tbxFileName.Size = new System.Drawing.Size(645, 22);
            this.tbxFileName.TabIndex = 2;
            this.tbxFileName.Enter += new System.EventHandler(this.tbxFileName_Enter);
            // dataGridView1
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Cursor = System.Windows.Forms.Cursors.Default;
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridView1.Location = new System.Drawing.Point(14, 14);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(5);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(974, 519);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CurrentCellChanged += new System.EventHandler(this.dataGridView1_CurrentCellChanged);
            // frmFileSave2
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 619);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.tbxFileName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_OverWrite);
            this.Controls.Add(this.btn_DeleteFile);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.btn_SaveNew);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1016, 658);
            this.Name = "frmFileSave2";
            this.Text = "データの保存";
            this.Load += new System.EventHandler(this.frmFileSave2_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmFileSave2_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void frmFileSave2_Load(object sender, EventArgs e){
            DataIo = new LordeVexData();
            // Captured before anything else so FormClosing can restore it if no save happens.
            strOrgSaveFileName = this.tbxFileName.Text;
            int iSelRow = AddToDataGrid(this.tbxFileName.Text);
            // AddToDataGrid returns -1 when no listed file equals the starting name; otherwise
            // that row is selected and scrolled to the top.
            if (0 <= iSelRow){
                this.dataGridView1.Rows[iSelRow].Selected = true;
                this.dataGridView1.FirstDisplayedScrollingRowIndex = iSelRow;
            } else {
                this.dataGridView1.ClearSelection();
            }
        }

        /// <summary>
        /// すべてのファイルを検索して、ファイル一覧にセットします
        /// </summary>
        /// <returns>選択する行の番号</returns>
        public int AddToDataGrid(string strTargetFile){
            // Set before the rows are cleared, because clearing and adding rows can raise
            // CurrentCellChanged.
            bInAddGrid = true;
            int iSelRow = -1;
            dataGridView1.Rows.Clear();
            // Columns are rebuilt on every call as well as rows, so the column setup below runs on
            // each refresh.
            dataGridView1.Columns.Clear();
            dataGridView1.AllowUserToAddRows = false;

            //グリッド
            int iWidth = 90;
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.AllowUserToAddRows = false;
            dataGridViewColumnsAdd(ref dataGridView1, "会社名");
            dataGridViewColumnsAdd(ref dataGridView1, "ファイル名");
            dataGridViewColumnsAdd(ref dataGridView1, "最終更新");
            dataGridViewColumnsAdd(ref dataGridView1, "伝票日付");
            dataGridViewColumnsAdd(ref dataGridView1, "見積");
            dataGridViewColumnsAdd(ref dataGridView1, "納品");
            dataGridViewColumnsAdd(ref dataGridView1, "請求");
            dataGridViewColumnsAdd(ref dataGridView1, "合計金額");
            dataGridViewColumnsAdd(ref dataGridView1, "合計請求");
            dataGridViewColumnsAdd(ref dataGridView1, "受領");
            dataGridViewColumnsAdd(ref dataGridView1, "領収");
            dataGridViewColumnsAdd(ref dataGridView1, "メモ");
            dataGridViewColumnsAdd(ref dataGridView1, "会社ID");

            dataGridView1.Columns["会社名"].Width = 150;
            dataGridView1.Columns["ファイル名"].Width = 150;
            dataGridView1.Columns["最終更新"].Width = iWidth;
            dataGridView1.Columns["伝票日付"].Width = iWidth;
            dataGridView1.Columns["見積"].Width = iWidth;
            dataGridView1.Columns["納品"].Width = iWidth;
            dataGridView1.Columns["請求"].Width = iWidth;
            dataGridView1.Columns["合計金額"].Width = iWidth;
            dataGridView1.Columns["合計請求"].Width = iWidth;
            dataGridView1.Columns["受領"].Width = iWidth;
            dataGridView1.Columns["領収"].Width = iWidth;
            // Row headers take the width left over from the first nine columns plus 2. At the
            // design width: 974 - (150+150+7×90+2) = 974 - 932 = 42. The last four columns are not
            // counted.
            dataGridView1.RowHeadersWidth = dataGridView1.Width 
                - (dataGridView1.Columns[0].Width 
                + dataGridView1.Columns[1].Width 
                + dataGridView1.Columns[2].Width
                + dataGridView1.Columns[3].Width
                + dataGridView1.Columns[4].Width
                + dataGridView1.Columns[5].Width
                + dataGridView1.Columns[6].Width
                + dataGridView1.Columns[7].Width
                + dataGridView1.Columns[8].Width + 2);


            //ファイル一覧
            string strDir = DataIo.GetFilesFolderPath();
            string[] strFileList = System.IO.Directory.GetFiles(strDir, "*.EM1");
            string strCompany = "";
            string strFile = "";
            string strLast = "";
            string strMitumori = "";
            string strNouhin = "";
            string strSeikyu = "";
            string strZyuryou = "";
            string strRyousyuu = "";
            string strGoukeiSeikyu = "";
            string strMemo = "";
            string strID = "";
            string strInput = "";
            string strGoukeiKingaku = "";

            // Every field is reset for each file, so a file with no history row cannot inherit
            // values from the previous file.
            foreach (string strFilePath in strFileList){
                strCompany = "";
                strFile = DataIo.GetFileName(strFilePath);
                strLast = "";
                strMitumori = "";
                strNouhin = "";
                strSeikyu = "";
                strZyuryou = "";
                strRyousyuu = "";
                strGoukeiSeikyu = "";
                strMemo = "";
                strID = "";
                strInput = "";
                strGoukeiKingaku = "";
                //db
                GetHistoryData(dtHist, strFile, ref strCompany, ref strLast, ref strInput, ref strMitumori, ref strNouhin, ref strSeikyu, ref strGoukeiKingaku, ref strGoukeiSeikyu, ref strZyuryou, ref strRyousyuu, ref strMemo, ref strID);

                // The argument order must match the column order added above. For example, strLast
                // fills 最終更新 and strInput fills 伝票日付. Add returns the new row's index.
                int iAdd = dataGridView1.Rows.Add(strCompany, 
                    strFile,
                    strLast,
                    strInput,
                    strMitumori,
                    strNouhin,
                    strSeikyu,
                    strGoukeiKingaku,
                    strGoukeiSeikyu,
                    strZyuryou,
                    strRyousyuu,
                    strMemo,
                    strID
                    );
                // This is an exact, case-sensitive string comparison against the name from
                // GetFileName.
                if (strTargetFile == strFile){
                    iSelRow = iAdd;
                }
            }

            bInAddGrid = false;
            return iSelRow;
        }

        /// <summary>
        /// The company defaults to "履歴なし" and the other fields keep their values when no row's
        /// column 0 equals strFile. The first matching row wins. The table's column order differs
        /// from the grid's: dr[9] becomes the first grid column, and dr[11] becomes 伝票日付.
        /// </summary>
        private void GetHistoryData(DataTable dtHist, string strFile, ref string strCompany, ref string strLast, ref string strInput, ref string strMitumori, ref string strNouhin, ref string strSeikyu,
            ref String strGoukeiKingaku, ref string strGoukeiSeikyu, ref string strZyuryou, ref string strRyousyuu, ref string strMemo, ref string strID){
            strCompany = "履歴なし";
            foreach (DataRow dr in dtHist.Rows){
                if (dr[0].ToString() == strFile){
                    strLast = dr[1].ToString();
                    strMitumori = dr[2].ToString();
                    strNouhin = dr[3].ToString();
                    strSeikyu = dr[4].ToString();
                    strZyuryou = dr[5].ToString();
                    strRyousyuu = dr[6].ToString();
                    strGoukeiSeikyu = dr[7].ToString();
                    strMemo = dr[8].ToString();
                    strCompany = dr[9].ToString();
                    strID = dr[10].ToString();
                    strInput = dr[11].ToString();
                    strGoukeiKingaku = dr[12].ToString();
                    break;
                }
            }
        }

        /// <summary>
        /// Setting Name makes the Columns["..."] lookups in AddToDataGrid work; the header shows
        /// the same text.
        /// </summary>
        private void dataGridViewColumnsAdd(ref DataGridView dataGridView, string strName){
            DataGridViewColumn column = new DataGridViewTextBoxColumn();
            column.Name = strName;
            column.HeaderText = strName;
            column.DataPropertyName = strName;
            dataGridView.Columns.Add(column);
        }


        private void btn_SaveNew_Click(object sender, EventArgs e){
            SaveDialog(false);
            // The returned row index is ignored here; only Load selects the matched row.
            AddToDataGrid(this.tbxFileName.Text);
        }

        private void btn_OverWrite_Click(object sender, EventArgs e){
            // Overwrite saves under tbxFileName, which a row click has set to that row's file
            // name, so a current cell is required.
            if (this.dataGridView1.CurrentCell == null || this.dataGridView1.CurrentCell.Value == null){
                MessageBox.Show("上書きするファイルを選択してください。");
                return;
            }
            SaveDialog(true);
            AddToDataGrid(this.tbxFileName.Text);
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void SaveDialog(bool OverWrite){
            string strFileName;

            // This local shadows the DataIo field; SaveFile still writes through the field.
            LordeVexData DataIo = new LordeVexData();
            string strDir = DataIo.GetFilesFolderPath();

            //ファイル名が入力されているか確認
            if (this.tbxFileName.Text == "" || this.tbxFileName.Text == "* 未保存 *"){
                MessageBox.Show("ファイル名を入力してください");
                return;
            }
            strFileName = this.tbxFileName.Text;
            //使用できない文字
            //\/：*?"<>|
            var BAD_CHARS = new char[]{'\\',  '/',  '：',  ':',  '*',  '?',  '"',  '<',  '>',  '|' };
            // Both the ASCII ':' and the full-width '：' are rejected, so "見積:1" and "見積：1" both
            // stop here.
            if (strFileName.IndexOfAny(BAD_CHARS) != -1){
                MessageBox.Show("ファイルには次の文字は使えません。\n\\ / : * ? \" < > |");
                return;
            }
            string strPath = DataIo.GetFilePath(strDir, strFileName + ".EM1");
            //ファイルの存在チェック
            if (System.IO.File.Exists(strPath)){
                // Either wording leads to the same result: declining returns with the form still
                // open and nothing written.
                if (bCheck){
                    DialogResult r = MessageBox.Show("日付／会社コード／会社名が変更されています。\r\n同じ名前のデータが存在しますが、上書きしますか？",
                    "保存",
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Question);
                    if (r != DialogResult.OK){
                        return;
                    }
                } else {
                    DialogResult r = MessageBox.Show("同じ名前のデータが存在します。\r\n上書きしますか？",
                        "保存",
                        MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Question);
                    if (r != DialogResult.OK){
                        return;
                    }
                }
                // After a failed write the form stays open so the name can be changed and tried
                // again.
                if (!SaveFile(strPath)) return;
                MessageBox.Show("データを保存しました。", "保存");
                this.Close();
                return;
            } else {
                // A new file closes without the success message shown for an overwrite.
                if (!SaveFile(strPath)) return;
                this.Close();
                return;
            }
        }

        /// <summary>
        /// 書けたときだけ true (bSaved も)。書けなければそう伝えて false を返し、画面は開いたまま
        /// </summary>
        private bool SaveFile(string Path){
            // The flag is reassigned on each attempt, so it reflects the most recent write.
            bSaved = DataIo.SaveToBinaryFile(Path, DocData);
            if (!bSaved){
                MessageBox.Show("データを保存できませんでした。", "保存");
            }
            return bSaved;
        }

        private string GetFilePath(){
            if (this.dataGridView1.CurrentCell == null || this.dataGridView1.CurrentCell.Value == null){
                return null;
            }
            // Column 1 holds the file name; column 0 is the company.
            string strFileName = this.dataGridView1.CurrentRow.Cells[1].Value.ToString();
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
            DialogResult r = MessageBox.Show(this.dataGridView1.CurrentRow.Cells[1].Value.ToString() + "を削除します。\r\nよろしいでしょうか？",
                "削除の確認",
                MessageBoxButtons.YesNo);
            if (r == DialogResult.Yes){
                System.IO.File.Delete(path);
            } else {
                return;
            }
            // Passing "" matches no row. Because bInAddGrid is set during the rebuild, tbxFileName
            // keeps the deleted name.
            AddToDataGrid("");
        }

        private void btn_Close_Click(object sender, EventArgs e){
            this.Close();
        }

        /// <summary>
        /// This also runs for the Close() calls in SaveDialog, where bSaved is already true and the
        /// saved name stays.
        /// </summary>
        private void frmFileSave2_FormClosing(object sender, FormClosingEventArgs e){
            //保存せず、上書き前のファイル名をセットして戻る (終了ボタンでも×でも)
            if (!bSaved){
                this.tbxFileName.Text = strOrgSaveFileName;
            }
        }

        private void dataGridView1_CurrentCellChanged(object sender, EventArgs e){
            // Outside a rebuild, moving to any cell puts that row's file name into the name box,
            // ready for an overwrite.
            if (!this.bInAddGrid){
                this.tbxFileName.Text = this.dataGridView1.CurrentRow.Cells[1].Value.ToString();
            }
        }

        private void tbxFileName_Enter(object sender, EventArgs e){
            // The placeholder is cleared on focus so the user types into an empty box.
            if (this.tbxFileName.Text == "* 未保存 *"){
                this.tbxFileName.Text = "";
            }
        }
    }
}
