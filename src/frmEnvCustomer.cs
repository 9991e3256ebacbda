/*
 * Shows the records of the CRM table of a typed DataSet in a grid. The user can add or edit a
 * record through a card dialog, copy, delete, bulk-delete, import CSV or export. In select mode
 * the form hands the chosen row back through infoCustomer, dtCustomerID and bSelected. The caller
 * sets bSelect, bListMode, GridViewWidth and EffectiveCompanies after construction and before
 * showing the form. The constructor makes sure CRM.mdb exists, importing older data through
 * LoadOldData and AddCsvData. Edits stay in the DataSet until UpDataTable writes them, and
 * FillTable re-reads. Both build their own adapter from connectString. Closing saves and leaves
 * the column widths in GridViewWidth.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace LordeVex
{
    public partial class frmEnvCustomer : Form
    {
         /// <summary>
         /// Static, so it is computed once per process. It is also the root under which the
         /// constructor looks for older data folders.
         /// </summary>
         private static string appDataString = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
         /// <summary>
         /// Field initializers run before the constructor body, so the reassignment in the
         /// constructor's CRM branch takes effect before Load. Only FillTable and UpDataTable use
         /// this string; the designer's cRMTableAdapter never has its connection string set here.
         /// </summary>
         private string connectString = Properties.Resources.ConnectString_before + appDataString + Properties.Resources.ConnectString2_after;
        
         //Form側から値を渡してもらう項目
         public string dtCustomerID="";
        
         /// <summary>
         /// AnkLen and HalfString are called on a separate LordeVexData instance, so this one is
         /// used only for the data folder path.
         /// </summary>
         LordeVexData dataio = new LordeVexData();

        /// <summary>
        /// Set by the caller after construction. When true, double-click selects the row, the 変更
        /// button is shown and the hint label hidden.
        /// </summary>
        public bool bListMode;
        /// <summary>
        /// True while bulk delete is active. Changed only through setMultiDelMode and reset to
        /// false on every Load.
        /// </summary>
        private bool bMultiDelMode;
        public DataTable dtCustomer;
        /// <summary>
        /// Filled only by btnSelect_Click; otherwise it keeps the empty strings set in the
        /// constructor.
        /// </summary>
        public TypeOfCustomerInfo3 infoCustomer;
        /// <summary>
        /// Set by the caller to show and enable the 選択 button on Load.
        /// </summary>
        public bool bSelect;
        /// <summary>
        /// Becomes true only when btnSelect_Click copied a row, so the caller can tell a selection
        /// from a plain close.
        /// </summary>
        public bool bSelected;
        /// <summary>
        /// Eleven widths in the fixed order used by both Load and FormClosing. Load ignores an
        /// array of any other length, and closing allocates one if it is null.
        /// </summary>
        public int[] GridViewWidth;
        /// <summary>
        /// When non-null and non-empty, Load hides every row whose company name is not in the list.
        /// When non-null, even if empty, UpDataTable never writes.
        /// </summary>
        public List<string> EffectiveCompanies;

        public frmEnvCustomer()
        {
            // Must run first: it creates CRMDataSet, which LoadOldData and AddCsvData fill during
            // the migration below.
            InitializeComponent();
   
            //このフォームの返し値の初期化
            bSelect = false;
            // Reset here rather than in Load, so values the caller sets between construction and
            // ShowDialog survive.
            bSelected = false;
            bListMode = false;
            //返し値
            infoCustomer.Code = "";
            infoCustomer.Name = "";
            infoCustomer.Post = "";
            infoCustomer.Addr1 = "";
            infoCustomer.Addr2 = "";
            infoCustomer.Tel = "";
            infoCustomer.Fax = "";
            infoCustomer.Belong = "";
            infoCustomer.Tantou = "";
            infoCustomer.Kana = "";
            infoCustomer.Position = "";   //役職
            // Migration runs only when the data folder has no CRM.mdb. The first older data folder
            // found wins: its CRM.mdb is copied and its Customer.dat imported. Otherwise the blank
            // CRM.mdb beside the executable is copied, which is also the fallback when any step
            // throws before a CRM.mdb was copied.
            if (!File.Exists(dataio.GetDataFolderPath() + "\\CRM.mdb"))
            {
                // BaseDirectory normally ends with a separator, which is why CRM.mdb is appended
                // without a backslash.
                string MyExePath = System.AppDomain.CurrentDomain.BaseDirectory;
                try
                {
                    // Only Customer.dat is tested; if the CRM.mdb beside it is missing, File.Copy
                    // throws and the catch copies the blank database.
                    if (File.Exists(appDataString + "\\CORPUS\\LordeVex5\\Data\\Customer.dat"))    //LordeVex5_ver6以下のデータ
                    {
                        File.Copy(appDataString + "\\CORPUS\\LordeVex5\\Data\\CRM.mdb", dataio.GetDataFolderPath() + "\\CRM.mdb");
                        // EffectiveCompanies cannot be set yet during construction, so the
                        // UpDataTable calls inside this import do write to the database.
                        LoadOldData(appDataString + "\\CORPUS\\LordeVex5\\Data\\Customer.dat");
                    }
                    else if (File.Exists(appDataString + "\\CORPUS\\LordeVex3\\Data\\Customer.dat"))    //LordeVex3_ver6以下のデータ
                    {
                        File.Copy(appDataString + "\\CORPUS\\LordeVex3\\Data\\CRM.mdb", dataio.GetDataFolderPath() + "\\CRM.mdb");
                        LoadOldData(appDataString + "\\CORPUS\\LordeVex3\\Data\\Customer.dat");
                    }
                    else if (File.Exists(appDataString + "\\CORPUS\\LordeVex2\\Data\\Customer.dat"))    //LordeVex2_ver6以下のデータ
                            {
                                File.Copy(appDataString + "\\CORPUS\\LordeVex2\\Data\\CRM.mdb",dataio.GetDataFolderPath() + "\\CRM.mdb");
                                LoadOldData(appDataString + "\\CORPUS\\LordeVex2\\Data\\Customer.dat");
                            }
                    else if (File.Exists(appDataString + "\\CORPUS\\LordeVex\\Data\\Customer.dat"))    //LordeVex_ver6以下のデータ
                    {
                        File.Copy(appDataString + "\\CORPUS\\LordeVex\\Data\\CRM.mdb",dataio.GetDataFolderPath() + "\\CRM.mdb");
                        LoadOldData(appDataString + "\\CORPUS\\LordeVex\\Data\\Customer.dat");
                    }
                    else if (File.Exists(appDataString + "\\CORPUS\\CRM\\CRM.mdb"))    //CRMアプリのデータ
                    {
                        // Nothing is copied here; only connectString changes to the other resource
                        // suffix. The data folder still lacks CRM.mdb, so this whole block runs
                        // again on the next construction.
                        connectString = Properties.Resources.ConnectString_before + appDataString + Properties.Resources.ConnectString_after;
                    }
                    else
                    {
                        // Blank database shipped beside the executable.
                        File.Copy(MyExePath + "CRM.mdb", dataio.GetDataFolderPath() + "\\CRM.mdb");
                    }
                }
                catch
                { 
                     // 旧データの CRM.mdb を写した後の失敗なら、写したものをそのまま使う
                     if (!File.Exists(dataio.GetDataFolderPath() + "\\CRM.mdb"))
                         File.Copy(MyExePath + "CRM.mdb", dataio.GetDataFolderPath() + "\\CRM.mdb");
                 }
            }
        }
        
        #region フォームとデータ接続

        private void frmEnvCustomer_Load(object sender, EventArgs e)
        {
            bMultiDelMode = false;
            dataGridView1.EndEdit();   // Mono: 編集中のセルを残したまま読み直すと、一覧がデータとつながらなくなる (旧データを取り込んだ後)
            // The designer adapter fills first, then FillTable fills again through connectString.
            cRMTableAdapter.Fill(this.CRMDataSet.CRM);
            FillTable();

            // Widths are restored only from an array of exactly eleven entries, read in the same
            // order FormClosing writes them.
            if (null != this.GridViewWidth
                && 11 == this.GridViewWidth.Length)
            {
                this.dataGridView1.Columns["CompanyCode"].Width = this.GridViewWidth[0];
                this.dataGridView1.Columns["_CompanyName"].Width = this.GridViewWidth[1];
                this.dataGridView1.Columns["CompanyPost"].Width = this.GridViewWidth[2];
                this.dataGridView1.Columns["CompanyAddress1"].Width = this.GridViewWidth[3];
                this.dataGridView1.Columns["CompanyAddress2"].Width = this.GridViewWidth[4];
                this.dataGridView1.Columns["CompanyTEL1"].Width = this.GridViewWidth[5];
                this.dataGridView1.Columns["CompanyFAX"].Width = this.GridViewWidth[6];
                this.dataGridView1.Columns["CustomerName"].Width = this.GridViewWidth[7];
                this.dataGridView1.Columns["CompanyBelong"].Width = this.GridViewWidth[8];
                this.dataGridView1.Columns["CompanyKana"].Width = this.GridViewWidth[9];
                this.dataGridView1.Columns["CompanyPosition"].Width = this.GridViewWidth[10];
            }

            // Sorting on the hidden ID column gives a stable order; Add and Copy then select the
            // last grid row to land on the new record.
            dataGridView1.Sort(dataGridView1.Columns["ID"], ListSortDirection.Ascending);

            // Without bSelect the select button is hidden, so double-click in list mode still
            // calls btnSelect_Click but only the handler's own row check guards it.
            if (bSelect == true)
            {
                btnSelect.Enabled = true;
                btnSelect.Visible = true;
            }
            else
            {
                btnSelect.Enabled = false;
                btnSelect.Visible = false;
            }

            dataGridView1.Focus();

            // List mode trades the double-click hint for an explicit Modify button.
            if (bListMode == true)
            {
                btnModify.Show();
                label1.Hide();  //20160930
            }
            else
            {
                btnModify.Hide();
                label1.Show();  //20160930
            }


            //入力済み会社のみ表示する場合は追加、複製、削除、CSV入出力不可
            if (EffectiveCompanies != null && EffectiveCompanies.Count > 0)
            {
                // Counted before any removal; the loop below shrinks the grid as it goes.
                int gridRowCount = dataGridView1.Rows.Count;
                dataGridView1.CurrentCell = null;   // Mono: 編集中の今のセルの行を消すと、その編集が別の行に入る
                // Walks backwards so removing row i never shifts rows still to be visited; with
                // rows 0 to 4, removing row 3 leaves rows 0 to 2 where they were.
                for (int i = gridRowCount - 1; i >= 0; i--)
                {
                    // A DBNull name becomes an empty string and survives only if the list holds an
                    // empty entry.
                    string CompanyName = dataGridView1.Rows[i].Cells["_CompanyName"].Value.ToString();
                    bool isEffective = false;
                    // Exact, case-sensitive string comparison against each allowed name.
                    foreach (string cnm in EffectiveCompanies)
                    {
                        if (CompanyName == cnm)
                        {
                            isEffective = true;
                            break;
                        }
                    }
                    if (!isEffective)
                    {
                        // The row leaves the DataSet too, but UpDataTable returns early whenever
                        // EffectiveCompanies is set, so these removals never reach the database.
                        cRMBindingSource.RemoveAt(dataGridView1.Rows[i].Index);   // Mono: 一覧の Rows.RemoveAt ではデータが消えない
                    }
                }
                // 残った先頭の行を今の行にする (行を押さずに 選択 しても表示中の取引先が返る)
                if (dataGridView1.Rows.Count > 0) dataGridView1.CurrentCell = dataGridView1.Rows[0].Cells[1];

                // With btnDel and btnDelMulti disabled too, setMultiDelMode cannot run, so nothing
                // re-enables these buttons for the life of the form.
                btnAdd.Enabled = false;
                btnDel.Enabled = false;
                btnDelMulti.Enabled = false;
                btnCopy.Enabled = false;
                btnCSVinport.Enabled = false;
                btnCSVexport.Enabled = false;
            }

        }

        //////////////////////////////////////////////////////////////////////////
        //外部からの取引先検索のときの選択
        //////////////////////////////////////////////////////////////////////////
        private void btnSelect_Click(object sender, EventArgs e)
        {

            // Y is -1 when the grid has no current cell, such as an empty list.
            Point targetp = dataGridView1.CurrentCellAddress;        //アクティブセルを取得
         
                if (targetp.Y >= 0)
                {
                    // Set before the copying so the caller sees the flag even though Close follows
                    // immediately.
                    bSelected = true;   //値が返されたことを明示.
                    // The hidden ID is returned as text; a DBNull cell's ToString gives an empty
                    // string, and the same holds for every field below.
                    dtCustomerID = dataGridView1.Rows[targetp.Y].Cells["ID"].Value.ToString();
                    infoCustomer.Code = dataGridView1.Rows[targetp.Y].Cells["CompanyCode"].Value.ToString();
                    infoCustomer.Name = dataGridView1.Rows[targetp.Y].Cells["_CompanyName"].Value.ToString();
                    infoCustomer.Post = dataGridView1.Rows[targetp.Y].Cells["CompanyPost"].Value.ToString();
                    infoCustomer.Addr1 = dataGridView1.Rows[targetp.Y].Cells["CompanyAddress1"].Value.ToString();
                    infoCustomer.Addr2 = dataGridView1.Rows[targetp.Y].Cells["CompanyAddress2"].Value.ToString();
                    infoCustomer.Tel = dataGridView1.Rows[targetp.Y].Cells["CompanyTEL1"].Value.ToString();
                    infoCustomer.Fax = dataGridView1.Rows[targetp.Y].Cells["CompanyFAX"].Value.ToString();
                    infoCustomer.Tantou = dataGridView1.Rows[targetp.Y].Cells["CustomerName"].Value.ToString();
                    infoCustomer.Belong = dataGridView1.Rows[targetp.Y].Cells["CompanyBelong"].Value.ToString();
                    infoCustomer.Kana = dataGridView1.Rows[targetp.Y].Cells["CompanyKana"].Value.ToString();
                    infoCustomer.Position = dataGridView1.Rows[targetp.Y].Cells["CompanyPosition"].Value.ToString();
                    // Close raises FormClosing, which saves pending edits and records the column
                    // widths.
                    Close();
                }
        }
        
        private void btnEnd_Click(object sender, EventArgs e)
        {
            // FormClosing calls UpDataTable again; by then the table holds no pending changes, so
            // that second call has nothing to send.
            UpDataTable();                  //データベース書き込み
            Close();
        }

        //////////////////////////////////////////////////////////////////////////
        //行の追加
        //////////////////////////////////////////////////////////////////////////
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Here AddCustomer names the dialog type, not this form's method of the same name.
                AddCustomer cmsadd = new AddCustomer();

                if (cmsadd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The row is added first and filled afterwards; the fields not set here keep
                    // their column defaults.
                    DataRow rw = this.CRMDataSet.CRM.Rows.Add();
                    rw["CompanyCode"] = cmsadd.CompanyCode;
                    rw["CompanyName"] = cmsadd._CompanyName;
                    rw["CompanyPost"] = cmsadd.CompanyPost;
                    rw["CompanyAddress1"] = cmsadd.CompanyAddress1;
                    rw["CompanyAddress2"] = cmsadd.CompanyAddress2;
                    rw["CompanyTEL1"] = cmsadd.CompanyTEL1;
                    rw["CompanyFAX"] = cmsadd.CompanyFAX;
                    rw["CompanyBelong"] = cmsadd.CompanyBelong;
                    rw["CustomerName"] = cmsadd.CompanyCharge;

                    rw["CompanyPosition"] = cmsadd.CompanyPosition;
                    rw["CompanyKana"] = cmsadd.CompanyKana;

                    // Saving then re-reading replaces the in-memory row with what the database
                    // holds.
                    UpDataTable();                  //データベース書き込み
                    FillTable();

                    // Moves to the last grid row, where the ID sort is expected to put the new
                    // record.
                    dataGridView1.CurrentCell = dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[1];
                }
            }
            catch
            {   }
        }
        //////////////////////////////////////////////////////////////////////////
        //行の削除
        //////////////////////////////////////////////////////////////////////////
        private void btnDel_Click(object sender, EventArgs e)
        {
            // Nothing to delete when the grid has no current row.
            if (dataGridView1.CurrentRow == null) return; 
            
            DialogResult result = MessageBox.Show("選択中のデータを削除します。\nよろしいでしょうか。", "確認",
       MessageBoxButtons.OKCancel);
            if (result == DialogResult.Cancel) return;
            
            try
            {
                int nAfterSelect = dataGridView1.CurrentCell.RowIndex;
                // Starts at the current row and is lowered to the lowest deleted index, so
                // selection lands near what was removed.
                int nToSelect = nAfterSelect;

                // Mono は行を消しても今のセルを正しく動かさない (複製した行は編集中のまま今の行)。選んだ行を控え、今のセルから離れて、下の行から消す
                DataGridViewRow[] selectedRows = new DataGridViewRow[dataGridView1.SelectedRows.Count];
                dataGridView1.SelectedRows.CopyTo(selectedRows, 0);
                // Descending by index, so removing a lower row never shifts one still to be
                // removed; with rows 2 and 5 selected, 5 goes first, then 2, and nToSelect ends at
                // 2.
                Array.Sort(selectedRows, (a, b) => b.Index - a.Index);
                dataGridView1.CurrentCell = null;
                foreach (DataGridViewRow row in selectedRows)
                {
                    // Rows with index -1 are not bound to a position and are skipped.
                    if (0 <= row.Index)
                    {
                        if (row.Index < nToSelect)
                        {
                            nToSelect = row.Index;
                        }
                        cRMBindingSource.RemoveAt(row.Index);   // Mono: 一覧の Rows.RemoveAt ではデータが消えない
                    }
                }
                // After deletion the old index may be past the end; with five rows and the last
                // one deleted, nToSelect 4 is at least the new count 4 and becomes 3. Index 0
                // needs no adjustment.
                if (nToSelect > 0)
                {
                    if (nToSelect >= dataGridView1.Rows.Count)
                    {
                        nToSelect--;
                    }                
                }
                // Deleted DataRows are sent to the database here, and FillTable re-reads.
                UpDataTable();                  //データベース書き込み
                FillTable();

                if (dataGridView1.Rows.Count > 0)
                {
                    dataGridView1.CurrentCell = dataGridView1.Rows[nToSelect].Cells[1];
                }

                // One deletion ends bulk mode, restoring the buttons and single selection.
                if (bMultiDelMode == true)
                {
                    setMultiDelMode(false);
                }
            }
            catch
            {
                // After any failure the cursor goes to the last row, if there is one.
                if(dataGridView1.Rows.Count>0)
                    dataGridView1.CurrentCell = dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[1];   //2009.01.01欠落バグ修正.
            }
        }
        

        //2012.01.06 Start -郵便番号等を変更したときのバグの防止
        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            //セルの列番号
            int iCol = e.ColumnIndex;
            //セルの行番号
            int iRow = e.RowIndex;
            // A fresh helper per event; AnkLen and HalfString are used only through this instance.
            LordeVexData eData = new LordeVexData();
            int cmaddress;
            // Columns are looked up by name; the null check skips the rule if a column is missing.
            if (dgv.Columns["CompanyAddress1"] != null)
            {
                cmaddress = dgv.Columns["CompanyAddress1"].Index;
                // Only an edit in this column is checked; text whose AnkLen exceeds 36 is cut with
                // HalfString to 36. Assigning Value raises this handler again for the same cell,
                // which then checks the shortened text.
                if ((iCol == cmaddress) && (eData.AnkLen(dgv[iCol, iRow].Value.ToString()) > 36))
                {
                    dgv[iCol, iRow].Value = eData.HalfString(dgv[iCol, iRow].Value.ToString(), 36);
                }
            }

            // Same 36 limit for the second address line.
            if (dgv.Columns["CompanyAddress2"] != null)
            {
                cmaddress = dgv.Columns["CompanyAddress2"].Index;
                if ((iCol == cmaddress) && (eData.AnkLen(dgv[iCol, iRow].Value.ToString()) > 36))
                {
                    dgv[iCol, iRow].Value = eData.HalfString(dgv[iCol, iRow].Value.ToString(), 36);
                }
            }
        }//2012.01.06 End


        /// <summary>
        /// Gives the grid focus on any mouse press, before the click is handled.
        /// </summary>
        private void dataGridView1_MouseDown(object sender, MouseEventArgs e)
        {
            dataGridView1.Focus();
        }

        /// <summary>
        /// Re-reads CRM through a new adapter on connectString. Any failure is swallowed, leaving
        /// the table as it was.
        /// </summary>
        public void FillTable()
        {
            // Mono: 編集中のセルを残したまま読み直すと、一覧がデータとつながらなくなる
            dataGridView1.EndEdit();
            try
            {
                LordeVex.CRMDataSetTableAdapters.CRMTableAdapter adapter = new LordeVex.CRMDataSetTableAdapters.CRMTableAdapter();
                adapter.Connection.ConnectionString = connectString;
                adapter.Fill(this.CRMDataSet.CRM);

            }
            catch { }
        }

        //整理されたデータを取引先情報としてデータベースに保存する.
        public void UpDataTable()
        {
            // A non-null list, even an empty one, turns every save into a no-op, so edits made
            // through Modify in that mode are discarded.
            if (EffectiveCompanies != null)
            {
                return;  //入力済み取引先リストが作成されている場合はデータベース変更しない
            }
            try
            {
                LordeVex.CRMDataSetTableAdapters.CRMTableAdapter adapter = new LordeVex.CRMDataSetTableAdapters.CRMTableAdapter();
                adapter.Connection.ConnectionString = connectString;
                // Update sends the table's inserted, changed and deleted rows through a new
                // adapter on connectString.
                adapter.Update(this.CRMDataSet.CRM);
            }
            catch (Exception ex)
            {
                // The error is shown but not rethrown, so callers such as btnEnd_Click go on to
                // close.
                MessageBox.Show("取引先情報をデータベースに書き込めませんでした。\n" + ex.Message, "エラー",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //////////////////////////////////////////////////////////////////////////
        //フォーム終了時にはデータベースへ書き込み、又列幅を残す
        //////////////////////////////////////////////////////////////////////////
        private void frmEnvCustomer_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves first, so edits are kept even when the form closes from its title bar.
            UpDataTable();        //データベース書き込み

            // Allocated on first close, so the caller can pass null and read eleven widths back
            // afterwards.
            if (null == this.GridViewWidth) GridViewWidth = new int[11];
            this.GridViewWidth[0] = this.dataGridView1.Columns["CompanyCode"].Width;
            this.GridViewWidth[1] = this.dataGridView1.Columns["_CompanyName"].Width;
            this.GridViewWidth[2] = this.dataGridView1.Columns["CompanyPost"].Width;
            this.GridViewWidth[3] = this.dataGridView1.Columns["CompanyAddress1"].Width;
            this.GridViewWidth[4] = this.dataGridView1.Columns["CompanyAddress2"].Width;
            this.GridViewWidth[5] = this.dataGridView1.Columns["CompanyTEL1"].Width;
            this.GridViewWidth[6] = this.dataGridView1.Columns["CompanyFAX"].Width;
            this.GridViewWidth[7] = this.dataGridView1.Columns["CustomerName"].Width;
            this.GridViewWidth[8] = this.dataGridView1.Columns["CompanyBelong"].Width;
            this.GridViewWidth[9] = this.dataGridView1.Columns["CompanyKana"].Width;
            this.GridViewWidth[10] = this.dataGridView1.Columns["CompanyPosition"].Width;
        }

        #endregion

        #region リソースCSV取込関連
        
        //////////////////////////////////////////////////////////////////////////
        //CSVから宛先を取り込む
        //////////////////////////////////////////////////////////////////////////
        public void AddCustomer(string txtCompanyName, string txtCode, string txtPost, string txtAddr1, string txtAddr2, 
                                string txtTelNo, string txtFaxNo, string txTantou,
                            string txtPosition,string txtBelong, string txtKana)
        {
            // cRMTableAdapter has ClearBeforeFill set, so the table is cleared and reloaded first;
            // rows not yet written are dropped before matching.
            cRMTableAdapter.Fill(this.CRMDataSet.CRM);
            FillTable();

            bool bUpdate = false;
            // Matches on exact company name and, with no break, overwrites every row carrying that
            // name.
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (Convert.ToString(row.Cells["_CompanyName"].Value) == txtCompanyName)
                {
                    bUpdate = true;

                    // Writing through the grid cells updates the bound DataRows, which UpDataTable
                    // then saves.
                    row.Cells["CompanyCode"].Value = txtCode;
                    row.Cells["_CompanyName"].Value = txtCompanyName;
                    row.Cells["CompanyPost"].Value = txtPost;
                    row.Cells["CompanyAddress1"].Value = txtAddr1;
                    row.Cells["CompanyAddress2"].Value = txtAddr2;
                    row.Cells["CompanyTEL1"].Value = txtTelNo;
                    row.Cells["CompanyFAX"].Value = txtFaxNo;
                    row.Cells["CustomerName"].Value = txTantou;
                    row.Cells["CompanyBelong"].Value = txtBelong;
                    row.Cells["CompanyPosition"].Value = txtPosition;
                    row.Cells["CompanyKana"].Value = txtKana;
                }
            }
            // A new row is added only when no existing row had the name.
            if(!bUpdate)
            {
                this.CRMDataSet.CRM.Rows.Add();
                // The row just appended is the last one in the table.
                DataRow rw = this.CRMDataSet.CRM.Rows[this.CRMDataSet.CRM.Rows.Count - 1];

                rw["CompanyCode"] = txtCode;
                rw["CompanyName"] = txtCompanyName;
                rw["CompanyPost"] = txtPost;
                rw["CompanyAddress1"] = txtAddr1;
                rw["CompanyAddress2"] = txtAddr2;
                rw["CompanyTEL1"] = txtTelNo;
                rw["CompanyFAX"] = txtFaxNo;
                rw["CustomerName"] = txTantou;
                rw["CompanyBelong"] = txtBelong;

                rw["CompanyPosition"] = txtPosition;
                rw["CompanyKana"] = txtKana;
            }
            // Saved immediately, so each call is one round trip to the database.
            UpDataTable();        //データベース書き込み
        }
        #endregion

        #region ダブルクリック時処理
        private void dataGridView1_DoubleClick(object sender, EventArgs e)
        {
            // List mode uses double-click as select; btnSelect_Click itself ignores a missing
            // current cell.
            if (false != bListMode)
            {   //リストモードのときはダブルクリックで選択モード
                this.btnSelect_Click(sender, e);
                return;
            }

            // Double-click is ignored in bulk delete so it cannot open the edit dialog over a
            // multi-row selection.
            if (true == bMultiDelMode)
            {   //一括削除モードのときはダブルクリックで何らかのモードに入るとかはコンフリクト
                return;
            }
           Modify();
        }

        /// <summary>
        /// Edits the current row through the card dialog; the change stays in the DataSet until
        /// UpDataTable runs on End or close.
        /// </summary>
        void Modify()
        {
            // Created before the null check, so it is discarded unused when there is no current
            // row.
            AddCustomer cmsadd = new AddCustomer();

            DataGridViewRow row = dataGridView1.CurrentRow;
            if (row == null) return;

            // DBNull cells are skipped and leave the dialog's defaults; any other value is cast to
            // string.
            if (row.Cells["CompanyCode"].Value != DBNull.Value) cmsadd.CompanyCode = (string)row.Cells["CompanyCode"].Value;
            if (row.Cells["_CompanyName"].Value != DBNull.Value) cmsadd._CompanyName = (string)row.Cells["_CompanyName"].Value;
            if (row.Cells["CompanyPost"].Value != DBNull.Value) cmsadd.CompanyPost = (string)row.Cells["CompanyPost"].Value;
            if (row.Cells["CompanyAddress1"].Value != DBNull.Value) cmsadd.CompanyAddress1 = (string)row.Cells["CompanyAddress1"].Value;
            if (row.Cells["CompanyAddress2"].Value != DBNull.Value) cmsadd.CompanyAddress2 = (string)row.Cells["CompanyAddress2"].Value;
            if (row.Cells["CompanyTEL1"].Value != DBNull.Value) cmsadd.CompanyTEL1 = (string)row.Cells["CompanyTEL1"].Value;
            if (row.Cells["CompanyFAX"].Value != DBNull.Value) cmsadd.CompanyFAX = (string)row.Cells["CompanyFAX"].Value;
            if (row.Cells["CompanyBelong"].Value != DBNull.Value) cmsadd.CompanyBelong = (string)row.Cells["CompanyBelong"].Value;
            if (row.Cells["CustomerName"].Value != DBNull.Value) cmsadd.CompanyCharge = (string)row.Cells["CustomerName"].Value;
            if (row.Cells["CompanyPosition"].Value != DBNull.Value) cmsadd.CompanyPosition = (string)row.Cells["CompanyPosition"].Value;
            if (row.Cells["CompanyKana"].Value != DBNull.Value) cmsadd.CompanyKana = (string)row.Cells["CompanyKana"].Value;
            // Only OK writes back; cancel leaves the row untouched.
            if (cmsadd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {

                // The dialog is modal, so CurrentRow is still the row that was read above.
                dataGridView1.CurrentRow.Cells["CompanyCode"].Value = cmsadd.CompanyCode;
                dataGridView1.CurrentRow.Cells["_CompanyName"].Value = cmsadd._CompanyName;
                dataGridView1.CurrentRow.Cells["CompanyPost"].Value = cmsadd.CompanyPost;
                dataGridView1.CurrentRow.Cells["CompanyAddress1"].Value = cmsadd.CompanyAddress1;
                dataGridView1.CurrentRow.Cells["CompanyAddress2"].Value = cmsadd.CompanyAddress2;
                dataGridView1.CurrentRow.Cells["CompanyTEL1"].Value = cmsadd.CompanyTEL1;
                dataGridView1.CurrentRow.Cells["CompanyFAX"].Value = cmsadd.CompanyFAX;
                dataGridView1.CurrentRow.Cells["CompanyBelong"].Value = cmsadd.CompanyBelong;
                dataGridView1.CurrentRow.Cells["CustomerName"].Value = cmsadd.CompanyCharge;
                dataGridView1.CurrentRow.Cells["CompanyPosition"].Value = cmsadd.CompanyPosition;
                dataGridView1.CurrentRow.Cells["CompanyKana"].Value = cmsadd.CompanyKana;
            }

        }
        #endregion

        #region 一行取込、エクスポート
        //OPENファイル形式
        //20130902
        private void btnCSVinport_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog ofd = new System.Windows.Forms.OpenFileDialog();
            // Starts in the user's Documents folder.
            ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);  //"ドキュメント"
            ofd.Filter = Properties.Resources.CSV_Filter;

            List<string[]> CSVbuf = new List<string[]>();
            if (System.Windows.Forms.DialogResult.OK == ofd.ShowDialog())
            {
                StreamReader sr;
                try
                {
                    // Read with code page 932 (Shift_JIS); any open error ends the import with a
                    // message.
                    sr = new StreamReader(ofd.FileName, Encoding.GetEncoding(932));
                }
                catch
                {
                    MessageBox.Show("ファイルを開けません。", "エラー",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                string[] st;
                string s;
                List<string> splitSt;

                // Reads every line, including any header, and parses each with CsvToList into a
                // string array.
                while (sr.Peek() != -1)
                {
                    s = sr.ReadLine();
                    splitSt = LordeVexData.CsvToList(s);
                    st = splitSt.ToArray();
                    CSVbuf.Add(st);

                }
                sr.Close();

                // An empty file stops here, before the mapping dialog opens.
                if (CSVbuf.Count == 0)
                {
                    MessageBox.Show("ファイルのデータがありません。", "エラー",
                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;

                }

                Form_CSVConnect CSVConn = new Form_CSVConnect();
                // The raw rows go to the mapping dialog; its MapDB and CSVLen are passed to
                // AddCsvData as they come back.
                CSVConn.CSVDataSet(CSVbuf);

                if (System.Windows.Forms.DialogResult.OK == CSVConn.ShowDialog())
                {
                    Cursor.Current = Cursors.WaitCursor;
                    string[,] CSVMapDB = CSVConn.MapDB;
                    int CSVLen = CSVConn.CSVLen();

                    // The completion message appears only when every row was added; otherwise
                    // AddCsvData has already shown its own error dialog.
                    if (AddCsvData(CSVMapDB, CSVLen))
                    {
                        Cursor.Current = Cursors.Default;
                        System.Windows.Forms.MessageBox.Show("インポートを完了しました。", "完了");
                    }


                    Cursor.Current = Cursors.Default;
                }
            }
        }

        private void btnCSVexport_Click(object sender, EventArgs e)
        {
            // The export dialog gets the grid itself as its data.
            ExportForm expmain = new ExportForm(0);

            
            expmain.datagrid = dataGridView1;
            
            if (DialogResult.OK == expmain.ShowDialog())
            {
                // When the export dialog returns OK, this form closes too, which runs the closing
                // save.
                this.Close();  //20100416
            }
                
        }

        //2012.01.23 Start - データと認識させるのを辞める ... 引数の文字列を使っているので修正
        //                 （2009.01.01欠落バグ修正対応の影響受けました）
        public bool AddCsvData(string[,] CSVMapDB,int CSVLen)
        {
            // Becomes false if any row fails; errmsgs collects one line per failed row.
            bool bEnd = true;
            string errmsgs = "";
            int ncol = this.CRMDataSet.CRM.Columns.Count;

            // Pending edits are saved first, so they are not mixed into the import's save.
            UpDataTable();        //データベース書き込み

            // Row i of the map becomes one new table row; the map must hold at least CSVLen rows
            // and ncol columns.
            for (int i = 0; i < CSVLen; i++)
            {
                object[] dest = new object[ncol];
                for (int j = 0; j < ncol; j++)
                {
                    // Only these eleven table positions, the same ones LoadOldData fills, are
                    // copied. Every other position stays null and takes the column's default when
                    // added.
                    if ((j == 3) ||
                                (j == 34) ||
                                (j == 35) ||
                                (j == 36) ||
                                (j == 37) ||
                                (j == 38) ||
                                (j == 39) ||
                                (j == 40) ||
                                (j == 41) ||
                                (j == 43) ||
                                (j == 53))
                    {
                        dest[j] = CSVMapDB[i, j];
                        // A missing mapped value is stored as an empty string rather than null.
                        if (dest[j] == null) dest[j] = "";
                    }
                }//for j

                try
                {
                    // Each row is added alone, so one bad row does not stop the rest.
                    this.CRMDataSet.CRM.Rows.Add(dest);
                }
                catch (NoNullAllowedException)
                {
                    errmsgs = errmsgs + "CSVファイル" + (i + 1) + "行目　[ID]が入力されていないか、半角英数ではありません。" + System.Environment.NewLine;
                    bEnd = false;
                }
                catch (ConstraintException)
                {
                    errmsgs = errmsgs + "CSVファイル" + (i + 1) + "行目　[ID]が重複しています。" + System.Environment.NewLine;
                    bEnd = false;
                }
                catch
                {
                    errmsgs = errmsgs + "CSVファイル" + (i + 1) + "行目　" + System.Environment.NewLine;
                    bEnd = false;
                }
            }//for i

            // Rows that did get added are saved even when others failed.
            UpDataTable();        //データベース書き込み
            FillTable();

            if (!bEnd)
            {
                //2009.01.01エラーログ作成
                DialogResult dResult;
                dResult = MessageBox.Show("CSVの読み込みに失敗しました。\n"
                    + "エラーの詳細はエラーログに書き込まれますので、\n"
                    + "作成後、ご確認ください。\n\n"
                    + "エラーログを作成しますか？", "読み込みエラー", MessageBoxButtons.YesNo, MessageBoxIcon.Error);


                if (dResult == DialogResult.Yes)
                {
                    System.Windows.Forms.SaveFileDialog save = new System.Windows.Forms.SaveFileDialog();

                    // Hour and minute are not zero-padded, so 9:05 appends 95 and 10:30 appends
                    // 1030.
                    save.FileName = "CRMError_" + System.DateTime.Today.Date.ToString("yyyyMMdd") + System.DateTime.Now.Hour.ToString() + System.DateTime.Now.Minute.ToString();
                    save.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    save.Filter = "テキストファイル|*.txt";
                    save.Title = "エラーログファイル名を設定して下さい";
                    save.RestoreDirectory = true;

                    if (save.ShowDialog() == DialogResult.OK)
                    {
                        // The log is written in code page 932, the same encoding the import reads.
                        System.IO.StreamWriter writer = new System.IO.StreamWriter(save.FileName, false, System.Text.Encoding.GetEncoding(932));
                        writer.Write(errmsgs);
                        writer.Close();
                        System.Windows.Forms.MessageBox.Show("エラーログを作成しました。", "完了");
                    }
                }
            }
            return bEnd;


        }//2012.01.23 End

        //2011.06.04追加.
        //Customer.datのデータをLordeVex6のフォーマットに切替.
        private void LoadOldData(string _FileName)
        {
            // Converts an older comma-separated Customer.dat into the map layout AddCsvData
            // expects, then imports it.
            List<string[]> CSVbuf = new List<string[]>();

            StreamReader sr;
            try
            {
                sr = new StreamReader(_FileName, Encoding.GetEncoding(932));
            }
            catch
            {
                // This message can appear during construction, before the form is shown.
                MessageBox.Show("ファイルを開けません。", "エラー",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string[] st;
            string s;
            while (sr.Peek() != -1)
            {
                s = sr.ReadLine();
                // Splits on every comma; quoted fields get no special handling.
                st = s.Split(',');
                CSVbuf.Add(st);
            }
            sr.Close();
            // An empty file imports nothing; with one line (the header) the loop below does not
            // run.
            if (CSVbuf.Count == 0)
            {
                return;

            }
            //テーブル項目数分配列を準備
            int nRow = CSVbuf.Count;
            int cols = this.CRMDataSet.CRM.Columns.Count;
            string[,] CSVMapDB = new string[nRow - 1, cols + 1];  //一行目は項目見出しだからー１
            for (int i = 0; i < nRow - 1; i++)
            {
                int ncol = this.CRMDataSet.CRM.Columns.Count;
                for (int j = 0; j < ncol + 1; j++)
                {
                    // Fields 0 to 10 of each line go to the eleven positions AddCsvData copies. A
                    // line with fewer than eleven fields throws, which during construction falls
                    // to the constructor's catch.
                    if (j == 3)    //[CompanyCode]
                    {
                        CSVMapDB[i, j] = CSVbuf[i + 1][0];
                    }
                    else if (j == 34)  //[CompanyName]
                    {
                        CSVMapDB[i, j] = CSVbuf[i + 1][1];
                    }
                    else if (j == 36)  //[CompanyPost]
                    {
                        CSVMapDB[i, j] = CSVbuf[i + 1][2];
                    }
                    else if (j == 37)  //[CompanyAddress1]
                    {
                        CSVMapDB[i, j] = CSVbuf[i + 1][3];
                    }
                    else if (j == 38)  //[CompanyAddress2]
                    {
                        CSVMapDB[i, j] = CSVbuf[i + 1][4];
                    }
                    else if (j == 39)  //[CompanyTEL1]
                    {
                        CSVMapDB[i, j] = CSVbuf[i + 1][5];
                    }
                    else if (j == 40)  //[CompanyFAX]
                    {
                        CSVMapDB[i, j] = CSVbuf[i + 1][6];
                    }
                    else if (j == 41)  //[CompanyBelong]
                    {
                        CSVMapDB[i, j] = CSVbuf[i + 1][7];
                    }
                    else if (j == 43)  //[CustomerName]
                    {
                        CSVMapDB[i, j] = CSVbuf[i + 1][8];
                    }
                    else if (j == 53)  //[CompanyPosition]
                    {
                        CSVMapDB[i, j] = CSVbuf[i + 1][9];
                    }
                    else if (j == 35)  //[CompanyKana]
                    {
                        CSVMapDB[i, j] = CSVbuf[i + 1][10];
                    }
                }//for j
            }//for i

            // The result is ignored; AddCsvData reports failed rows through its own dialog.
            AddCsvData(CSVMapDB, nRow - 1);

        }


        //2012.01.24コピー
        private void btnCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // With no selected row, nothing is copied or saved.
                if (dataGridView1.SelectedRows.Count < 1) return;
                int SelectIndex = dataGridView1.SelectedRows[0].Index;

                int nID = 0;
                // Only a single selection is copied; with several rows selected the method still
                // saves and re-reads but adds nothing.
                if (dataGridView1.SelectedRows.Count == 1)
                {  //一行だけを複製する
                    // Cell 0 is the hidden ID column, the first one added to the grid, and its
                    // value must be an int.
                    nID = (int)dataGridView1.Rows[SelectIndex].Cells[0].Value;
                    DataRow getRow = null;
                    // Finds the DataRow with the same ID by scanning column 0 of every table row.
                    foreach (DataRow dtr in this.CRMDataSet.CRM.Rows)
                    {
                        int nCID = (int)dtr[0];   //ID取得 1
                        if (nCID == nID)
                        {
                            getRow = dtr;
                            break;
                        }
                    }
                    if (getRow == null) return;

                    // ItemArray returns a separate array, so changing it leaves the source row
                    // untouched.
                    object[] addRow = getRow.ItemArray;
                    addRow[0] = null;  //IDを書き直さ無いとChildrenが反応しない
                    this.CRMDataSet.CRM.Rows.Add(addRow);
                }
                
                // The copy is written and re-read before it is selected.
                UpDataTable();                  //データベース書き込み
                FillTable();


                // Selects the last row, where the copy is expected to appear; any failure is
                // swallowed.
                this.dataGridView1.CurrentCell = this.dataGridView1.Rows[this.dataGridView1.RowCount - 1].Cells[1];
            }
            catch
            {

            }
        }

        //2012.09.08複数行削除制御
        private void btnDelMulti_Click(object sender, EventArgs e)
        {
            // Each click flips bulk mode; btnDel_Click also turns it off after deleting.
            setMultiDelMode(!bMultiDelMode);
        }

        /// <summary>
        /// Switches between bulk delete and normal mode. In bulk mode only delete, bulk delete and
        /// Modify stay enabled, and the grid allows multiple selection.
        /// </summary>
        private void setMultiDelMode(bool bMode)
        {
            if (bMode == true)
            {//マルチ削除モードで起動したいとき
                bMultiDelMode = true;

                btnDelMulti.Text = "一括解除";
                btnAdd.Enabled = false;
                btnCopy.Enabled = false;
                btnCSVinport.Enabled = false;
                btnCSVexport.Enabled = false;
                btnSelect.Enabled = false;
                // End is disabled too, so the form cannot be closed through the button in the
                // middle of a bulk selection.
                btnEnd.Enabled = false;

                label1.Hide();
                dataGridView1.MultiSelect = true;
            }
            else
            {   //一括削除モードを解除したいとき
                bMultiDelMode = false;

                btnDelMulti.Text = "一括削除";
                // Buttons are re-enabled without condition; the select button stays invisible when
                // bSelect was false.
                btnAdd.Enabled = true;
                btnCopy.Enabled = true;
                btnCSVinport.Enabled = true;
                btnCSVexport.Enabled = true;
                btnSelect.Enabled = true;
                btnEnd.Enabled = true;

                label1.Show();
                dataGridView1.MultiSelect = false;
            }

            if (dataGridView1.CurrentRow != null) dataGridView1.CurrentRow.Selected = true;  //ボタンのところに選択行がいっちゃうのを防ぐ
        }
        //2015.05.09 リストモードのみ表示の「変更」
        private void btnModify_Click(object sender, EventArgs e)
        {
            // Same edit dialog as double-click, offered as a button because in list mode
            // double-click selects.
            Modify();
        }
        #endregion


    }
}
