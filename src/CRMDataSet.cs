// 取引先データベース (CRM.mdb) の型付きデータセットとテーブルアダプタ。
// 元は Access (Jet, OleDb) のデータベースですが、Mono では Jet が動かないため、
// 同じ名前の SQLite ファイル (テーブル CRM) を Mono.Data.Sqlite で読み書きします。
using System;
using System.Data;
using Mono.Data.Sqlite;

namespace LordeVex
{
    /// <summary>
    /// 取引先情報のデータセット (テーブル CRM)
    /// </summary>
    public class CRMDataSet : DataSet
    {
        /// <summary>
        /// The single table held by this set; it is created with the set and exposed read-only
        /// through CRM.
        /// </summary>
        private CRMDataTable tableCRM;

        public CRMDataSet()
        {
            tableCRM = new CRMDataTable();
            Tables.Add(tableCRM);
        }

        public CRMDataTable CRM
        {
            get { return tableCRM; }
        }

        /// <summary>
        /// Columns are built in code. ID is an auto-incrementing int key starting at 1, each name
        /// in BoolColumns becomes bool, and every other column is a string.
        /// </summary>
        public class CRMDataTable : DataTable
        {
            // 列の並び: CSV取込 (AddCsvData) は 3, 34～41, 43, 53 番目の列に取引先の 11 項目を入れる
            static readonly string[] ColumnNames = {
                "ID", "UpdateDate", "Print", "CompanyCode", "Kana", "Honorifics", "Sex", "Birthday", "Mail",
                "HopeMail", "Registration", "MailTo", "Post", "Address1", "Address2", "Tel1", "Tel2", "Fax",
                "Phone", "Mail1", "Mail2", "Url", "Joint1", "Joint2", "Joint3", "Joint4",
                "Honorifics1", "Honorifics2", "Honorifics3", "Honorifics4", "Print1", "Print2", "Print3", "Print4",
                "CompanyName", "CompanyKana", "CompanyPost", "CompanyAddress1", "CompanyAddress2", "CompanyTEL1",
                "CompanyFAX", "CompanyBelong", "CompanyTEL2", "CustomerName", "CompanyPhone", "CompanyMail1",
                "CompanyMail2", "CompanyURL", "Mark1", "Mark2", "Class1", "Class2", "Remarks", "CompanyPosition" };
            /// <summary>
            /// Each name is searched as ",Name,", so only whole entries match. Without the commas,
            /// Mail would be found inside HopeMail and wrongly become bool.
            /// </summary>
            static readonly string BoolColumns = ",Print,HopeMail,Print1,Print2,Print3,Print4,Mark1,Mark2,";

            public CRMDataTable() : base("CRM")
            {
                DataColumn id = Columns.Add("ID", typeof(int));
                id.AutoIncrement = true;
                id.AutoIncrementSeed = 1;
                id.AllowDBNull = false;
                PrimaryKey = new DataColumn[] { id };
                // The loop starts at 1 because ID, the first name, is already added with its key
                // settings.
                for (int i = 1; i < ColumnNames.Length; i++)
                {
                    Columns.Add(ColumnNames[i], BoolColumns.Contains("," + ColumnNames[i] + ",") ? typeof(bool) : typeof(string));
                }
            }
        }
    }
}

namespace LordeVex.CRMDataSetTableAdapters
{
    /// <summary>
    /// テーブル CRM の読み書き (SQLite)
    /// </summary>
    public class CRMTableAdapter : System.ComponentModel.Component
    {
        private SqliteConnection _connection;

        /// <summary>
        /// ClearBeforeFill defaults to true, so Fill replaces the table's rows instead of appending
        /// to them.
        /// </summary>
        public CRMTableAdapter()
        {
            ClearBeforeFill = true;
        }

        public bool ClearBeforeFill { get; set; }

        /// <summary>
        /// The connection is created on first access and then reused by every Fill and Update. Its
        /// string is two resource parts placed around the user's application data folder.
        /// </summary>
        public SqliteConnection Connection
        {
            get
            {
                if (_connection == null)
                {
                    // 既定はフォームと同じデータフォルダの CRM.mdb
                    _connection = new SqliteConnection(Properties.Resources.ConnectString_before
                        + Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + Properties.Resources.ConnectString2_after);
                }
                return _connection;
            }
        }

        public int Fill(CRMDataSet.CRMDataTable dataTable)
        {
            if (ClearBeforeFill) dataTable.Clear();
            // Returns the number of rows read. The adapter opens and closes the connection itself
            // when it is closed.
            using (SqliteDataAdapter adapter = new SqliteDataAdapter("SELECT * FROM CRM", Connection))
            {
                return adapter.Fill(dataTable);
            }
        }

        public int Update(CRMDataSet.CRMDataTable dataTable)
        {
            // The command builder derives INSERT, UPDATE and DELETE statements from this SELECT,
            // so only added, changed and deleted rows are written. The return value is the count
            // of rows affected.
            using (SqliteDataAdapter adapter = new SqliteDataAdapter("SELECT * FROM CRM", Connection))
            using (SqliteCommandBuilder builder = new SqliteCommandBuilder(adapter))
            {
                return adapter.Update(dataTable);
            }
        }
    }
}
