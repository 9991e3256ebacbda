/*
 * Lets the user pick customer rows from a grid bound to CRMDataSet.CRM and hands their company
 * fields back as TypeOfCustomerInfo3 entries in infoCustomeres. When the data folder has no
 * CRM.mdb, the constructor first sets the database up, and it may import an old Customer.dat,
 * which goes through LoadOldData into AddCsvData; AddCsvData adds the rows, writes them back and
 * reloads through FillTable. Load applies the column widths held in GridViewWidth and FormClosing
 * writes them back, so the caller can keep the array between openings. AddCustomer matches a row
 * by company name and updates it, or adds a new row in memory. SetAllData copies every row instead
 * of only the checked ones.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace LordeVex
{
    public partial class frmPrnCustomer : Form
    {
        /// <summary>
        /// Resolved once per process and shared by all instances; the connection string and every
        /// old-data path in the constructor are built on this folder.
        /// </summary>
        private static string appDataString = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        /// <summary>
        /// Default connection used by FillTable and AddCsvData; this class never assigns it to the
        /// designer's cRMTableAdapter, which keeps its own connection.
        /// </summary>
        private string connectString = Properties.Resources.ConnectString_before + appDataString + Properties.Resources.ConnectString2_after;

        public DataTable dtCustomer;
        public string dtCustomerID = "";
        /// <summary>
        /// Filled by btnSelect_Click and SetAllData, which only append to it; nothing in this class
        /// clears it.
        /// </summary>
        public List<TypeOfCustomerInfo3> infoCustomeres;

        LordeVexData dataio = new LordeVexData();
        /// <summary>
        /// If set true before the form is shown, Load closes the form as soon as it has applied
        /// widths and sort.
        /// </summary>
        public bool bClose;
        public bool bSelected;

        /// <summary>
        /// Widths of the 12 visible grid columns, in this order: ColumnPrint, CompanyCode,
        /// _CompanyName, CompanyKana, CompanyPost, CompanyAddress1, CompanyAddress2, CompanyTEL1,
        /// CompanyFAX, CompanyBelong, CompanyPosition, CustomerName.
        /// </summary>
        public int[] GridViewWidth;

        public frmPrnCustomer()
        {
            // Must run first: the migration below adds rows to CRMDataSet.CRM, which
            // InitializeComponent creates.
            InitializeComponent();

            bClose =false;
            bSelected = false;

            // Migration runs only while the data folder has no CRM.mdb. The checks go from
            // LordeVex5 down to LordeVex (取引先一覧と同じ順), so the first one found wins. Its
            // CRM.mdb is copied, and its Customer.dat is loaded into the table and saved.
            if (!File.Exists(dataio.GetDataFolderPath() + "\\CRM.mdb"))
            {
                // Folder of the running executable, which holds the CRM.mdb used as the fallback
                // database.
                string cBaseDir = AppDomain.CurrentDomain.BaseDirectory;
                try
                {
                    //旧バージョンの取引先情報データがある場合はコピーしておき繋ぐ
                    if (File.Exists(appDataString + "\\CORPUS\\LordeVex5\\Data\\Customer.dat"))
                    {
                        // If this old folder has Customer.dat but no CRM.mdb, File.Copy throws and
                        // the catch block takes over.
                        File.Copy(appDataString + "\\CORPUS\\LordeVex5\\Data\\CRM.mdb", dataio.GetDataFolderPath() + "\\CRM.mdb");
                        // CRMDataSet.CRM has not been filled yet at this point, so the Update in
                        // AddCsvData writes only the imported rows into the copied database.
                        LoadOldData(appDataString + "\\CORPUS\\LordeVex5\\Data\\Customer.dat");
                    }
                    else if (File.Exists(appDataString + "\\CORPUS\\LordeVex3\\Data\\Customer.dat"))
                    {
                        File.Copy(appDataString + "\\CORPUS\\LordeVex3\\Data\\CRM.mdb", dataio.GetDataFolderPath() + "\\CRM.mdb");
                        LoadOldData(appDataString + "\\CORPUS\\LordeVex3\\Data\\Customer.dat");
                    }
                    else if (File.Exists(appDataString + "\\CORPUS\\LordeVex2\\Data\\Customer.dat"))
                    {
                        File.Copy(appDataString + "\\CORPUS\\LordeVex2\\Data\\CRM.mdb", dataio.GetDataFolderPath() + "\\CRM.mdb");
                        LoadOldData(appDataString + "\\CORPUS\\LordeVex2\\Data\\Customer.dat");
                    }
                    else if (File.Exists(appDataString + "\\CORPUS\\LordeVex\\Data\\Customer.dat"))
                    {
                        File.Copy(appDataString + "\\CORPUS\\LordeVex\\Data\\CRM.mdb", dataio.GetDataFolderPath() + "\\CRM.mdb");
                        LoadOldData(appDataString + "\\CORPUS\\LordeVex\\Data\\Customer.dat");
                    }
                    else if (File.Exists(appDataString + "\\CORPUS\\CRM\\CRM.mdb"))
                    {
                        // This case copies nothing and only switches connectString to the other
                        // resource suffix, so the data folder still lacks CRM.mdb and the whole
                        // check runs again at the next construction.
                        connectString = Properties.Resources.ConnectString_before + appDataString + Properties.Resources.ConnectString_after;
                    }
                    else
                    {
                        // No earlier data was found, so the data folder starts from the CRM.mdb
                        // shipped beside the executable.
                        File.Copy(cBaseDir + "CRM.mdb", dataio.GetDataFolderPath() + "\\CRM.mdb");
                    }
                }
                catch
                {
                    // Any failure above, including one while loading the old data, falls back to
                    // copying the CRM.mdb that sits beside the executable.
                    // 旧データの CRM.mdb を写した後の失敗なら、写したものをそのまま使う
                    if (!File.Exists(dataio.GetDataFolderPath() + "\\CRM.mdb"))
                        File.Copy(cBaseDir + "CRM.mdb", dataio.GetDataFolderPath() + "\\CRM.mdb");
                }
            }
            infoCustomeres = new List<TypeOfCustomerInfo3>();
            // This load goes through the designer adapter and is not guarded, so a failure here
            // propagates out of the constructor; FillTable then loads again through connectString.
            cRMTableAdapter.Fill(CRMDataSet.CRM);
            FillTable();
        }

        private void frmPrnCustomer_Load(object sender, EventArgs e)
        {
            // Widths are applied only from an array of exactly 12 entries, in the order
            // FormClosing writes them; any other length leaves the designer widths in place.
            if (GridViewWidth != null
                && GridViewWidth.Length == 12)
            {
                dataGridView1.Columns["ColumnPrint"].Width = GridViewWidth[0];
                dataGridView1.Columns["CompanyCode"].Width = GridViewWidth[1];
                dataGridView1.Columns["_CompanyName"].Width = GridViewWidth[2];
                dataGridView1.Columns["CompanyKana"].Width = GridViewWidth[3];
                dataGridView1.Columns["CompanyPost"].Width = GridViewWidth[4];
                dataGridView1.Columns["CompanyAddress1"].Width = GridViewWidth[5];
                dataGridView1.Columns["CompanyAddress2"].Width = GridViewWidth[6];
                dataGridView1.Columns["CompanyTEL1"].Width = GridViewWidth[7];
                dataGridView1.Columns["CompanyFAX"].Width = GridViewWidth[8];
                dataGridView1.Columns["CompanyBelong"].Width = GridViewWidth[9];
                dataGridView1.Columns["CompanyPosition"].Width = GridViewWidth[10];
                dataGridView1.Columns["CustomerName"].Width = GridViewWidth[11];
            }
            // Sorting by the hidden ID column fixes the row order that btnSelect_Click and
            // SetAllData walk.
            dataGridView1.Sort(dataGridView1.Columns["ID"], ListSortDirection.Ascending);
            btnSelect.Enabled = true;
            btnSelect.Visible = true;
            dataGridView1.Focus();

            // Closing here still raises FormClosing, so the widths are recorded even when the form
            // is never used.
            if (bClose)
            {
                Close();
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // 選択されている取引先情報をinfoCustomeresに格納
            int nSelectCount = 0;
            // RowCount holds only data rows because AllowUserToAddRows is false, so no blank
            // new-row is read.
            for (int i = 0; i < dataGridView1.RowCount; i++)
            {
                // Index 1 is the unbound ColumnPrint check box (ID is index 0); a box the user
                // never touched has a null Value, which is tested before the bool cast.
                if (dataGridView1[1, i].Value != null && (bool)dataGridView1[1, i].Value)
                {
                    // 会社コードと会社名を引き渡すようにする為の情報の作成
                    TypeOfCustomerInfo3 addInfo = new TypeOfCustomerInfo3();
                    addInfo.Code     = "";
                    addInfo.Name     = "";
                    addInfo.Post     = "";
                    addInfo.Addr1    = "";
                    addInfo.Addr2    = "";
                    addInfo.Tel      = "";
                    addInfo.Fax      = "";
                    addInfo.Belong   = "";
                    addInfo.Tantou   = "";
                    addInfo.Kana     = "";
                    addInfo.Position = "";

                    // A database null arrives as DBNull, whose ToString gives an empty string.
                    addInfo.Code     = dataGridView1.Rows[i].Cells["CompanyCode"].Value.ToString();
                    addInfo.Name     = dataGridView1.Rows[i].Cells["_CompanyName"].Value.ToString();
                    addInfo.Post     = dataGridView1.Rows[i].Cells["CompanyPost"].Value.ToString();
                    addInfo.Addr1    = dataGridView1.Rows[i].Cells["CompanyAddress1"].Value.ToString();
                    addInfo.Addr2    = dataGridView1.Rows[i].Cells["CompanyAddress2"].Value.ToString();
                    addInfo.Tel      = dataGridView1.Rows[i].Cells["CompanyTEL1"].Value.ToString();
                    addInfo.Fax      = dataGridView1.Rows[i].Cells["CompanyFAX"].Value.ToString();
                    addInfo.Tantou   = dataGridView1.Rows[i].Cells["CustomerName"].Value.ToString();
                    addInfo.Belong   = dataGridView1.Rows[i].Cells["CompanyBelong"].Value.ToString();
                    addInfo.Kana     = dataGridView1.Rows[i].Cells["CompanyKana"].Value.ToString();
                    addInfo.Position = dataGridView1.Rows[i].Cells["CompanyPosition"].Value.ToString();

                    infoCustomeres.Add(addInfo);
                    ++nSelectCount;
                }
            }
            // With no rows checked, DialogResult is not set to OK, and a modal caller gets Cancel
            // once Close runs; three checked rows give nSelectCount 3, three new entries and OK.
            if (0 < nSelectCount)
            {
                this.DialogResult = DialogResult.OK;
            }
            Close();
        }

        /// <summary>
        /// Leaves DialogResult and infoCustomeres as they are.
        /// </summary>
        private void btnEnd_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Both handled columns are ReadOnly in the grid, so values reach this handler from code,
        /// such as the cell writes in AddCustomer.
        /// </summary>
        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dg = (DataGridView)sender;
            int col = e.ColumnIndex;
            int row = e.RowIndex;

            LordeVexData eData = new LordeVexData();

            int c = 0;
            if (dg.Columns["CompanyAddress1"] != null)
            {
                c = dg.Columns["CompanyAddress1"].Index;
                // The limit is 36 as measured by AnkLen; HalfString produces the shortened text.
                if (col == c && eData.AnkLen(dg[col, row].Value.ToString()) > 36)
                {
                    // Assigning the cell raises CellValueChanged again for the same cell, and that
                    // pass trims again only if AnkLen still exceeds 36.
                    dg[col, row].Value = eData.HalfString(dg[col, row].Value.ToString(), 36);
                }
            }

            if (dg.Columns["CompanyAddress2"] != null)
            {
                c = dg.Columns["CompanyAddress2"].Index;
                if (col == c && eData.AnkLen(dg[col, row].Value.ToString()) > 36)
                {
                    dg[col, row].Value = eData.HalfString(dg[col, row].Value.ToString(), 36);
                }
            }
        }

        private void dataGridView1_MouseDown(object sender, MouseEventArgs e)
        {
            // A mouse press anywhere on the grid, headers and empty space included, gives it the
            // keyboard focus.
            dataGridView1.Focus();
        }

        /// <summary>
        /// Uses a new adapter pointed at connectString, so the connection chosen during migration
        /// takes effect here; any error is swallowed and the method returns normally.
        /// </summary>
        public void FillTable()
        {
            try
            {
                LordeVex.CRMDataSetTableAdapters.CRMTableAdapter adapter = new LordeVex.CRMDataSetTableAdapters.CRMTableAdapter();
                adapter.Connection.ConnectionString = connectString;
                adapter.Fill(this.CRMDataSet.CRM);
            }
            catch
            {
            }
        }

        private void frmPrnCustomer_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A caller-supplied array must hold at least 12 entries; a null one is replaced so the
            // caller can read the widths after the form closes and pass them in next time.
            if (GridViewWidth == null)
            {
                GridViewWidth = new int[12];
            }

            GridViewWidth[0]  = dataGridView1.Columns["ColumnPrint"].Width;
            GridViewWidth[1]  = dataGridView1.Columns["CompanyCode"].Width;
            GridViewWidth[2]  = dataGridView1.Columns["_CompanyName"].Width;
            GridViewWidth[3]  = dataGridView1.Columns["CompanyKana"].Width;
            GridViewWidth[4]  = dataGridView1.Columns["CompanyPost"].Width;
            GridViewWidth[5]  = dataGridView1.Columns["CompanyAddress1"].Width;
            GridViewWidth[6]  = dataGridView1.Columns["CompanyAddress2"].Width;
            GridViewWidth[7]  = dataGridView1.Columns["CompanyTEL1"].Width;
            GridViewWidth[8]  = dataGridView1.Columns["CompanyFAX"].Width;
            GridViewWidth[9]  = dataGridView1.Columns["CompanyBelong"].Width;
            GridViewWidth[10] = dataGridView1.Columns["CompanyPosition"].Width;
            GridViewWidth[11] = dataGridView1.Columns["CustomerName"].Width;
        }

        /// <summary>
        /// 会社名で同じ取引先情報がある場合は更新し、ない場合は新規追加する
        /// </summary>
        /// <param name="txtCompanyName">会社名</param>
        /// <param name="txtCode">取引先コード</param>
        /// <param name="txtPost">郵便番号</param>
        /// <param name="txtAddr1">住所1</param>
        /// <param name="txtAddr2">住所2</param>
        /// <param name="txtTelNo">電話番号</param>
        /// <param name="txtFaxNo">FAX番号</param>
        /// <param name="txTantou">担当者</param>
        /// <param name="txtPosition">役職</param>
        /// <param name="txtBelong">所属部署</param>
        /// <param name="txtKana">フリガナ</param>
        public void AddCustomer(string txtCompanyName, string txtCode, string txtPost, string txtAddr1, string txtAddr2, string txtTelNo, string txtFaxNo, string txTantou, string txtPosition, string txtBelong, string txtKana)
        {
            // The designer adapter clears the table before it fills, so changes that an earlier
            // AddCustomer call made but never saved are discarded here.
            cRMTableAdapter.Fill(CRMDataSet.CRM);
            FillTable();

            bool bUpdate = false;

            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                // Convert.ToString turns DBNull into an empty string, and the comparison is exact,
                // so an empty txtCompanyName matches rows with no company name; every matching row
                // is overwritten, not only the first.
                if (Convert.ToString(row.Cells["_CompanyName"].Value) == txtCompanyName)
                {
                    bUpdate = true;
                    row.Cells["CompanyCode"].Value      = txtCode;
                    row.Cells["_CompanyName"].Value     = txtCompanyName;
                    row.Cells["CompanyPost"].Value      = txtPost;
                    // These writes through the grid cells raise CellValueChanged, so an address
                    // longer than 36 by AnkLen is trimmed there.
                    row.Cells["CompanyAddress1"].Value  = txtAddr1;
                    row.Cells["CompanyAddress2"].Value  = txtAddr2;
                    row.Cells["CompanyTEL1"].Value      = txtTelNo;
                    row.Cells["CompanyFAX"].Value       = txtFaxNo;
                    row.Cells["CustomerName"].Value     = txTantou;
                    row.Cells["CompanyBelong"].Value    = txtBelong;
                    row.Cells["CompanyPosition"].Value  = txtPosition;
                    row.Cells["CompanyKana"].Value      = txtKana;
                }
            }

            if (!bUpdate)
            {
                // Rows.Add with no values appends a row that holds the column defaults, and that
                // row is the table's last one; nothing in this method writes the table back to the
                // database.
                CRMDataSet.CRM.Rows.Add();
                DataRow row = CRMDataSet.CRM.Rows[CRMDataSet.CRM.Rows.Count - 1];
                row["CompanyCode"]      = txtCode;
                row["CompanyName"]      = txtCompanyName;
                row["CompanyPost"]      = txtPost;
                row["CompanyAddress1"]  = txtAddr1;
                row["CompanyAddress2"]  = txtAddr2;
                row["CompanyTEL1"]      = txtTelNo;
                row["CompanyFAX"]       = txtFaxNo;
                row["CustomerName"]     = txTantou;
                row["CompanyBelong"]    = txtBelong;
                row["CompanyPosition"]  = txtPosition;
                row["CompanyKana"]      = txtKana;
            }

        }

        private void dataGridView1_DoubleClick(object sender, EventArgs e)
        {

        }

        # region csvLOAD
        /// <summary>
        /// csvファイルのデータを読み込み
        /// MapList[ろー][からむ]に対応
        /// </summary>
        /// <param name="_FileName">取り込むcsvのファイル名</param>
        private void LoadOldData(String _FileName)
        {
            List<string[]> CsvLine = new List<string[]>();


            StreamReader streamReader;

            //csvファイルを一行ずつ読み、csvLineに追加
            try
            {

                // Code page 932 is Shift_JIS; if the file cannot be opened, an error box is shown
                // and nothing is imported.
                streamReader = new StreamReader(_FileName, System.Text.Encoding.GetEncoding(932));

            }
            catch
            {

                MessageBox.Show("ファイルを開けません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;

            }

            // Peek returns -1 at the end of the stream; every line, the header included, is kept.
            while (streamReader.Peek() != -1)
            {
                string strLine = streamReader.ReadLine();
                // Lines are split at every comma and quotes are not interpreted, so a comma inside
                // a field shifts all later fields.
                string[] strArray = strLine.Split(',');

                CsvLine.Add(strArray);
            }
            streamReader.Close();
            // Without this return, a file with no lines would ask for an array with -1 rows.
            if (CsvLine.Count == 0)
            {
                return;
            }

            // csvのデータをDataBaseのデータと照らし合わせる
            // csvデータ格納先の2次元配列。csv一行目はスキップする為、CsvLine.Count-1で対応
            string[,] CSVMapDB = new string[CsvLine.Count - 1, CRMDataSet.CRM.Columns.Count+1];
            // CsvLine[i + 1] skips the header line. Each data line must split into at least 11
            // fields, or indexing past its end throws out of this method. Every other index
            // stays null.
            // 旧データの列 (コード, 会社名, 郵便番号, 住所1, 住所2, TEL, FAX, 所属, 担当者, 役職, 読み) を
            // AddCsvData が読む CRM の列 (3, 34, 36, 37, 38, 39, 40, 41, 43, 53, 35) へ入れる
            for (int i = 0; i < CsvLine.Count - 1; i++)
            {
                for (int j = 0; j < CRMDataSet.CRM.Columns.Count+1; j++)
                {                    
                    if (j == 3)
                    {
                        CSVMapDB[i, j] = CsvLine[i + 1][0];
                    }
                    else if (j == 34)
                    {
                        CSVMapDB[i, j] = CsvLine[i + 1][1];
                    }
                    else if (j == 36)
                    {
                        CSVMapDB[i, j] = CsvLine[i + 1][2];
                    }
                    else if (j == 37)
                    {
                        CSVMapDB[i, j] = CsvLine[i + 1][3];
                    }
                    else if (j == 38)
                    {
                        CSVMapDB[i, j] = CsvLine[i + 1][4];
                    }
                    else if (j == 39)
                    {
                        CSVMapDB[i, j] = CsvLine[i + 1][5];
                    }
                    else if (j == 40)
                    {
                        CSVMapDB[i, j] = CsvLine[i + 1][6];
                    }
                    else if (j == 41)
                    {
                        CSVMapDB[i, j] = CsvLine[i + 1][7];
                    }
                    else if (j == 43)
                    {
                        CSVMapDB[i, j] = CsvLine[i + 1][8];
                    }
                    else if (j == 53)
                    {
                        CSVMapDB[i, j] = CsvLine[i + 1][9];
                    }
                    else if (j == 35)
                    {
                        CSVMapDB[i, j] = CsvLine[i + 1][10];
                    }
                }
            }
            // A file that holds only its header passes 0 rows, and AddCsvData still saves and
            // reloads the table.
            AddCsvData(CSVMapDB, CsvLine.Count - 1);

        }

        /// <summary>
        /// CSVからDBにデータを登録するプロセス
        /// DBのカラムと合っていない場合は登録されず
        /// MapList[ろー][からむ]に対応
        /// </summary>
        /// <param name="CSVMapDB">取り込んだ[ろー][からむ]データ</param>
        /// <param name="CSVLen">ろーの長さ</param>
        /// <returns>全行の登録に成功した場合 true</returns>
        public bool AddCsvData(string[,] CSVMapDB, int CSVLen)
        {
            bool bAllAdded = true;
            string msg = "";
            // DataB is sized to the table, so each CSVMapDB row must have at least this many
            // columns; LoadOldData supplies one more.
            int DBCount = CRMDataSet.CRM.Columns.Count;

            for (int i = 0; i < CSVLen; i++)
            {
                // A new array for each row; indices that are not mapped stay null.
                object[] DataB = new object[DBCount];

                for(int j = 0; j < DBCount; j++ )
                {
                    switch (j)
                    {
                        case 3:
                        case 34:
                        case 35: 
                        case 36:
                        case 37:
                        case 38:
                        case 39:
                        case 40:
                        case 41:                        
                        case 43:
                        case 53:
                                      
                            // A missing value becomes an empty string instead of null.
                            DataB[j] = CSVMapDB[i, j];
                            if (DataB[j] == null)
                            {
                                DataB[j] = "";
                            }
                            break;
                        // continue only moves on to the next column index and leaves DataB[j]
                        // null.
                        default: continue;
                    }
                }
                try
                {                    
                    // A failed row is reported and skipped, and the remaining rows are still
                    // tried.
                    CRMDataSet.CRM.Rows.Add(DataB);
                }
                catch (NoNullAllowedException)
                {
                    // i + 1 counts data lines after the header: the third data line, i = 2, is
                    // reported as 3行目.
                    msg += ("CSVファイル" + (i + 1) + "行目　[ID]が入力されていないか、半角英数ではありません。" + Environment.NewLine);
                    bAllAdded = false;
                }
                catch (ConstraintException)
                {
                    msg += ("CSVファイル" + (i + 1) + "行目　[ID]が重複しています。" + Environment.NewLine);
                    bAllAdded = false;
                }
                catch
                {
                    msg += ("CSVファイル" + (i + 1) + "行目　" + Environment.NewLine);
                    bAllAdded = false;
                }
            }
            // 取り込んだ行をデータベースに書き込んでから読み直す
            LordeVex.CRMDataSetTableAdapters.CRMTableAdapter adapter = new LordeVex.CRMDataSetTableAdapters.CRMTableAdapter();
            // Update writes every added row through connectString, and FillTable then reloads the
            // table from the database; this step is not guarded, so its errors reach the caller.
            adapter.Connection.ConnectionString = connectString;
            adapter.Update(this.CRMDataSet.CRM);
            FillTable();

            // The log prompt appears only when at least one row failed to add.
            if (!bAllAdded)
            {
                if (System.Windows.Forms.DialogResult.Yes ==
                MessageBox.Show("CSVの読み込みに失敗しました。\n" +
                            "エラーの詳細はエラーログに書き込まれますので、\n" +
                            "作成後、ご確認ください。\n\n" +
                            "エラーログを作成しますか？",
                            "読み込みエラー",
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Error))
                {
                    using (SaveFileDialog dlgFile = new SaveFileDialog())
                    {
                        // Hour and minute are not zero-padded: 9:05 appends 95 and 23:07 appends
                        // 237.
                        dlgFile.FileName = "CRMError_" + DateTime.Today.Date.ToString("yyyyMMdd") + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString();
                        dlgFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        dlgFile.Filter = "テキストファイル|*.txt";
                        dlgFile.Title = "エラーログファイル名を設定して下さい";
                        dlgFile.RestoreDirectory = true;
                        if (dlgFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            // Overwrites any existing file, and writes in code page 932 like the
                            // input.
                            using (StreamWriter writer = new StreamWriter(dlgFile.FileName, false, System.Text.Encoding.GetEncoding(932)))
                            {
                                writer.Write(msg);
                            }
                            System.Windows.Forms.MessageBox.Show("エラーログを作成しました。", "完了");
                        }
                    }
                }
            }
            // LoadOldData ignores this result, so during migration failures show up only through
            // the dialog.
            return bAllAdded;
        }

        # endregion

        /// <summary>
        /// 一覧の全レコードを infoCustomeres に格納する
        /// </summary>
        public void SetAllData()
        {
            // Copies every grid row whatever its 印刷 check says, in grid order, which is ID order
            // once Load has sorted; the entries go after whatever infoCustomeres already holds.
            for (int i = 0; i < dataGridView1.RowCount; i++)
            {
                    // 会社コードと会社名を引き渡すようにする為の情報の作成
                    TypeOfCustomerInfo3 addInfo = new TypeOfCustomerInfo3();
                    addInfo.Code     = "";
                    addInfo.Name     = "";
                    addInfo.Post     = "";
                    addInfo.Addr1    = "";
                    addInfo.Addr2    = "";
                    addInfo.Tel      = "";
                    addInfo.Fax      = "";
                    addInfo.Belong   = "";
                    addInfo.Tantou   = "";
                    addInfo.Kana     = "";
                    addInfo.Position = "";

                    addInfo.Code     = dataGridView1.Rows[i].Cells["CompanyCode"].Value.ToString();
                    addInfo.Name     = dataGridView1.Rows[i].Cells["_CompanyName"].Value.ToString();
                    addInfo.Post     = dataGridView1.Rows[i].Cells["CompanyPost"].Value.ToString();
                    addInfo.Addr1    = dataGridView1.Rows[i].Cells["CompanyAddress1"].Value.ToString();
                    addInfo.Addr2    = dataGridView1.Rows[i].Cells["CompanyAddress2"].Value.ToString();
                    addInfo.Tel      = dataGridView1.Rows[i].Cells["CompanyTEL1"].Value.ToString();
                    addInfo.Fax      = dataGridView1.Rows[i].Cells["CompanyFAX"].Value.ToString();
                    addInfo.Tantou   = dataGridView1.Rows[i].Cells["CustomerName"].Value.ToString();
                    addInfo.Belong   = dataGridView1.Rows[i].Cells["CompanyBelong"].Value.ToString();
                    addInfo.Kana     = dataGridView1.Rows[i].Cells["CompanyKana"].Value.ToString();
                    addInfo.Position = dataGridView1.Rows[i].Cells["CompanyPosition"].Value.ToString();

                    infoCustomeres.Add(addInfo);
            }

        }
    }
}
