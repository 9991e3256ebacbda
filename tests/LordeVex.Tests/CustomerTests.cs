/*
 * Tests the customer master stored in CRM.mdb through the generated CRMDataSet and its table
 * adapter. They cover the editing list frmEnvCustomer, the print-selection list frmPrnCustomer,
 * the CSV column mapper and the move of old Customer.dat data. FreshDb resets the database before
 * each test. ReadDb reads it again through a new adapter, so assertions see what was actually
 * saved rather than what a form holds in memory. Dialogs, including Mono file dialogs, are
 * answered by callbacks queued with TestUtil.Answer, in the order the forms open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LordeVex.Tests
{
    public class CustomerTests
    {
        // 各テストは空の CRM.mdb から始める。テストの実行時は BaseDirectory の末尾に / が無いので、
        // フォームの代わりに exe の横の CRM.mdb をデータフォルダに写す
        internal static CRMDataSet FreshDb(params string[] names)
        {
            TestUtil.DataRoot();
            // The copy overwrites any database left by an earlier test.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CRM.mdb"), new LordeVexData().GetDataFolderPath() + "/CRM.mdb", true);
            var ds = new CRMDataSet();
            var adapter = new CRMDataSetTableAdapters.CRMTableAdapter();
            // Rows are filled first so the added names are appended after any existing ones;
            // Update then inserts them.
            adapter.Fill(ds.CRM);
            foreach (string n in names)
            {
                DataRow r = ds.CRM.Rows.Add();
                r["CompanyName"] = n;
                r["CompanyCode"] = "C-" + n;
                r["CompanyAddress1"] = n + "の住所";
            }
            adapter.Update(ds.CRM);
            // Read back through a new adapter so IDs given by the database are present.
            return ReadDb();
        }

        static CRMDataSet ReadDb()
        {
            // A new dataset each time, so nothing is reused from an earlier fill.
            var ds = new CRMDataSet();
            new CRMDataSetTableAdapters.CRMTableAdapter().Fill(ds.CRM);
            return ds;
        }

        static string[] Names(DataGridView grid)
        {
            // Reads the _CompanyName cell of each grid row, in display order.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["_CompanyName"].Value)).ToArray();
        }

        static string[] Names(CRMDataSet ds)
        {
            // Rows are ordered by their first column, cast to int, so the result follows that
            // value and not the table's row order.
            return ds.CRM.Rows.Cast<DataRow>().OrderBy(r => (int)r[0]).Select(r => Convert.ToString(r["CompanyName"])).ToArray();
        }

        // Mono のファイルダイアログにファイル名を入れて 保存/開く を押す
        static Action<Form> FileAnswer(string path)
        {
            return f =>
            {
                // The first drop-down combo box on the dialog is taken as the file-name box, and
                // its accept button confirms.
                ComboBox name = f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                name.Text = path;
                ((Button)f.AcceptButton).PerformClick();
            };
        }

        // ダイアログのボタンを、応答が戻った後で押す (押した先でまたダイアログが開くとき)
        static Action<Form> ClickLater(string button)
        {
            // BeginInvoke posts the click, so this answer returns before the click opens another
            // dialog; the next queued answer then handles that dialog.
            return f => f.BeginInvoke((Action)(() => TestUtil.Field<Button>(f, button).PerformClick()));
        }

        [Fact]
        public void CustomerList_AddModifyCopyDelete_SavedAndReadBack()
        {
            // One existing row; the added customer must appear after it.
            FreshDb("既存商事");
            var form = new frmEnvCustomer();
            form.bSelect = false;
            form.Show();
            var grid = TestUtil.Field<DataGridView>(form, "dataGridView1");

            // The add dialog is filled and closed with OK; the new row becomes the current row
            // (index 1).
            using (TestUtil.Answer(f => { var a = (AddCustomer)f; a._CompanyName = "株式会社山田"; a.CompanyCharge = "山田太郎"; a.CompanyAddress1 = "東京都"; a.DialogResult = DialogResult.OK; }))
                TestUtil.Field<Button>(form, "btnAdd").PerformClick();
            Assert.Equal(new[] { "既存商事", "株式会社山田" }, Names(grid));
            Assert.Equal(1, grid.CurrentRow.Index);

            // 変更: カードには今の値が入っている
            string seen = null;
            // Double-clicking opens the card with the row's current values: CompanyCharge as
            // entered and an empty kana. The kana is then set.
            using (TestUtil.Answer(f => { var a = (AddCustomer)f; seen = a.CompanyCharge + "/" + a.CompanyKana; a.CompanyKana = "ヤマダ"; a.DialogResult = DialogResult.OK; }))
                TestUtil.Call(form, "dataGridView1_DoubleClick", grid, EventArgs.Empty);
            Assert.Equal("山田太郎/", seen);

            // Copy adds a duplicate of the current row, with the kana just set and a new ID.
            TestUtil.Field<Button>(form, "btnCopy").PerformClick();
            Assert.Equal(new[] { "既存商事", "株式会社山田", "株式会社山田" }, Names(grid));
            Assert.Equal("ヤマダ", grid.Rows[2].Cells["CompanyKana"].Value);
            Assert.NotEqual(grid.Rows[1].Cells["ID"].Value, grid.Rows[2].Cells["ID"].Value);

            // 一件削除 (確認に OK)
            grid.CurrentCell = grid.Rows[0].Cells[1];
            // The delete confirmation is answered OK.
            using (TestUtil.Answer(TestUtil.Close(DialogResult.OK)))
                TestUtil.Field<Button>(form, "btnDel").PerformClick();
            Assert.Equal(new[] { "株式会社山田", "株式会社山田" }, Names(grid));

            // 一括削除: 二行選んで削除
            using (TestUtil.Answer(f => { var a = (AddCustomer)f; a._CompanyName = "最後の会社"; a.DialogResult = DialogResult.OK; }))
                TestUtil.Field<Button>(form, "btnAdd").PerformClick();
            // Switches to bulk-delete mode; the current row plus one more selected row are deleted
            // together.
            TestUtil.Field<Button>(form, "btnDelMulti").PerformClick();
            grid.CurrentCell = grid.Rows[0].Cells[1];
            grid.Rows[1].Selected = true;
            using (TestUtil.Answer(TestUtil.Close(DialogResult.OK)))
                TestUtil.Field<Button>(form, "btnDel").PerformClick();
            Assert.Equal(new[] { "最後の会社" }, Names(grid));
            // After a bulk delete the button text is back to 一括削除, so bulk mode has ended.
            Assert.Equal("一括削除", TestUtil.Field<Button>(form, "btnDelMulti").Text);

            form.Close();
            // Closing hands back 11 column widths.
            Assert.Equal(11, form.GridViewWidth.Length);
            Assert.Equal(new[] { "最後の会社" }, Names(ReadDb()));

            // A new form reads the saved database, confirming the deletes were written.
            var again = new frmEnvCustomer();
            again.Show();
            Assert.Equal(new[] { "最後の会社" }, Names(TestUtil.Field<DataGridView>(again, "dataGridView1")));
            again.Close();
        }

        [Fact]
        public void CopiedRows_DeletedTogether_LeaveTheListUsable()
        {
            FreshDb("甲社");
            var form = new frmEnvCustomer();
            form.Show();
            var grid = TestUtil.Field<DataGridView>(form, "dataGridView1");
            Button copy = TestUtil.Field<Button>(form, "btnCopy"), multi = TestUtil.Field<Button>(form, "btnDelMulti");
            // Two copies of the single row; after them the current row is the last copy.
            copy.PerformClick();
            copy.PerformClick();
            Assert.Equal(new[] { "甲社", "甲社", "甲社" }, Names(grid));

            // 一括削除: 複製した二行 (今の行は最後の複製のまま) を選んで削除
            multi.PerformClick();
            grid.Rows[1].Selected = true;
            grid.Rows[2].Selected = true;
            using (TestUtil.Answer(TestUtil.Close(DialogResult.OK)))
                TestUtil.Field<Button>(form, "btnDel").PerformClick();
            Assert.Equal(new[] { "甲社" }, Names(grid));
            // With both copies gone, the current cell falls back to row 0.
            Assert.Equal(0, grid.CurrentCell.RowIndex);
            Assert.Equal("一括削除", multi.Text);
            // Copy must still work after a bulk delete.
            Assert.True(copy.Enabled);
            form.Close();
            Assert.Equal(new[] { "甲社" }, Names(ReadDb()));
        }

        [Fact]
        public void Csv_ExportThenImport_RoundTripsJapaneseText()
        {
            // The second name holds a comma and brackets, so it checks that CSV quoting survives
            // both ways.
            FreshDb("株式会社あいう", "有限会社「かきく」, 支店");
            // A unique name in the test data folder, so earlier runs don't interfere.
            string csv = Path.Combine(TestUtil.DataRoot(), "export-" + Guid.NewGuid().ToString("N") + ".csv");

            var form = new frmEnvCustomer();
            form.Show();
            // Answers in order: the form opened by btnCSVexport has its btnExport pressed later,
            // then the save dialog gets the path.
            using (TestUtil.Answer(ClickLater("btnExport"), FileAnswer(csv)))
                TestUtil.Field<Button>(form, "btnCSVexport").PerformClick();
            Assert.False(form.Visible);     // 出力できたら一覧も閉じる
            // Read as code page 932: a header plus two customers.
            string[] lines = File.ReadAllLines(csv, System.Text.Encoding.GetEncoding(932));
            Assert.Equal(3, lines.Length);
            Assert.StartsWith("会社コード,会社名,フリガナ,郵便番号,住所１", lines[0]);
            // The field containing a comma is written in quotes.
            Assert.Contains("\"有限会社「かきく」, 支店\"", lines[2]);

            // With no names, FreshDb leaves an empty database for the import.
            FreshDb();
            var import = new frmEnvCustomer();
            import.Show();
            // Answers in order: the open dialog gets the path, the next form's btnOK is pressed
            // after its answer returns, and the dialog after that is closed with OK.
            using (TestUtil.Answer(FileAnswer(csv), ClickLater("btnOK"), TestUtil.Close(DialogResult.OK)))
                TestUtil.Field<Button>(import, "btnCSVinport").PerformClick();
            import.Close();

            CRMDataSet db = ReadDb();
            Assert.Equal(new[] { "株式会社あいう", "有限会社「かきく」, 支店" }, Names(db));
            // Rows come back in CSV order with their codes and addresses.
            Assert.Equal("C-株式会社あいう", db.CRM.Rows[0]["CompanyCode"]);
            Assert.Equal("有限会社「かきく」, 支店の住所", db.CRM.Rows[1]["CompanyAddress1"]);
        }

        [Fact]
        public void CsvConnect_MapsChosenColumns_ShortLinesGiveEmpty()
        {
            var conn = new Form_CSVConnect();
            // The second line is shorter than the first.
            conn.CSVDataSet(new List<string[]> { new[] { "A社", "x" }, new[] { "B社" } });
            var fields = TestUtil.Field<ComboBox[]>(conn, "cmbFields");
            // Without changes, field 1 selects entry 2; the comment reads this as column 2 mapped
            // to company name.
            Assert.Equal(2, fields[1].SelectedIndex);   // 2列目 → 会社名
            Assert.Equal(0, fields[2].SelectedIndex);   // 列が無い項目は取り込まない
            // With no header, both lines count as data.
            TestUtil.Field<CheckBox>(conn, "chkHeader").Checked = false;
            // Entry 0 imports nothing, and entry n takes CSV column n. Field 1 at entry 1 takes
            // column 1, so row 1's company is B社.
            fields[0].SelectedIndex = 0;
            fields[1].SelectedIndex = 1;
            // Field 10 at entry 2 reads column 2: "x" for row 0, and "" for the short row 1.
            fields[10].SelectedIndex = 2;               // 担当者名 ← 2列目
            conn.Show();
            TestUtil.Field<Button>(conn, "btnOK").PerformClick();

            Assert.Equal(DialogResult.OK, conn.DialogResult);
            // Both lines are data rows.
            Assert.Equal(2, conn.CSVLen());
            var cols = new CRMDataSet().CRM.Columns;
            Assert.Equal("B社", conn.MapDB[1, cols["CompanyName"].Ordinal]);
            Assert.Equal("x", conn.MapDB[0, cols["CustomerName"].Ordinal]);
            Assert.Equal("", conn.MapDB[1, cols["CustomerName"].Ordinal]);
            // An unmapped field stays null in MapDB, unlike a missing cell, which gives "".
            Assert.Null(conn.MapDB[0, cols["CompanyCode"].Ordinal]);
            conn.Close();
        }

        [Fact]
        public void Select_InListMode_ReturnsChosenCustomerAndId_WithoutSaving()
        {
            CRMDataSet db = FreshDb("甲社", "乙社", "丙社");
            // 行を押さずに 選択: 絞り込んだ一覧の先頭 (表の先頭ではない) が返る
            var first = new frmEnvCustomer();
            // The list is filtered to 丙社, so selecting with no row clicked returns it, though it
            // is the third row in the table.
            first.EffectiveCompanies = new List<string> { "丙社" };
            first.bSelect = true;
            first.Show();
            TestUtil.Field<Button>(first, "btnSelect").PerformClick();
            Assert.True(first.bSelected);
            Assert.Equal("丙社", first.infoCustomer.Name);
            Assert.Equal("C-丙社", first.infoCustomer.Code);   // 消えた行の編集が残った行に入らない
            first.Dispose();

            var form = new frmEnvCustomer();
            form.EffectiveCompanies = new List<string> { "乙社", "丙社" };
            form.bSelect = true;
            // In list mode the modify button must still be visible on the form itself.
            form.bListMode = true;
            form.Show();
            var grid = TestUtil.Field<DataGridView>(form, "dataGridView1");
            Assert.Equal(new[] { "乙社", "丙社" }, Names(grid));
            Button modify = TestUtil.Field<Button>(form, "btnModify");
            Assert.True(modify.Visible && modify.Parent == form);

            // Row 1 of the filtered list is 丙社.
            grid.CurrentCell = grid.Rows[1].Cells[1];
            TestUtil.Field<Button>(form, "btnSelect").PerformClick();

            Assert.True(form.bSelected);
            TypeOfCustomerInfo3 info = form.infoCustomer;
            Assert.Equal("丙社", info.Name);
            Assert.Equal("C-丙社", info.Code);
            Assert.Equal("丙社の住所", info.Addr1);
            // FreshDb sets no person, so Tantou comes back empty.
            Assert.Equal("", info.Tantou);
            // The returned ID is the database ID as a string.
            Assert.Equal(db.CRM.Rows[2]["ID"].ToString(), form.dtCustomerID);
            Assert.Equal(new[] { "甲社", "乙社", "丙社" }, Names(ReadDb()));   // 絞り込みは保存しない
        }

        [Fact]
        public void PrnCustomer_TickedRowsOrAll()
        {
            FreshDb("甲社", "乙社", "丙社");
            var form = new frmPrnCustomer();
            form.Show();
            var grid = TestUtil.Field<DataGridView>(form, "dataGridView1");
            // Column 1 is the tick column; rows 0 and 2 are ticked.
            grid[1, 0].Value = true;
            grid[1, 2].Value = true;
            TestUtil.Field<Button>(form, "btnSelect").PerformClick();
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal(new[] { "甲社", "丙社" }, form.infoCustomeres.Select(c => c.Name).ToArray());
            // This list hands back 12 column widths.
            Assert.Equal(12, form.GridViewWidth.Length);

            // 全取引先 (呼び出し側: bClose で開いてすぐ閉じ、SetAllData)
            var all = new frmPrnCustomer();
            // bClose makes the form close as soon as it opens; it is minimised so it doesn't flash
            // on screen. SetAllData then takes every customer.
            all.bClose = true;
            all.WindowState = FormWindowState.Minimized;
            all.ShowDialog();
            all.SetAllData();
            Assert.Equal(new[] { "甲社", "乙社", "丙社" }, all.infoCustomeres.Select(c => c.Name).ToArray());
            Assert.Equal("C-乙社", all.infoCustomeres[1].Code);
        }

        // 旧バージョンのデータ (CORPUS/<版>/Data の CRM.mdb と Customer.dat) を置き、新しいデータフォルダの CRM.mdb を消す
        static string OldData(string version, params string[] lines)
        {
            // Old data sits under AppData/CORPUS/<version>/Data.
            string old = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CORPUS", version);
            Directory.CreateDirectory(Path.Combine(old, "Data"));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CRM.mdb"), Path.Combine(old, "Data", "CRM.mdb"), true);
            // A header line followed by the given lines, in code page 932.
            File.WriteAllLines(Path.Combine(old, "Data", "Customer.dat"), new[] { "コード,会社名,郵便番号,住所1,住所2,TEL,FAX,所属,担当者,役職,読み" }.Concat(lines), System.Text.Encoding.GetEncoding(932));
            // Removing the current CRM.mdb makes the forms run the move from the old data.
            File.Delete(new LordeVexData().GetDataFolderPath() + "/CRM.mdb");
            return old;
        }

        [Fact]
        public void OldCustomerDat_MigratedOnFirstOpen_OfEitherList()
        {
            TestUtil.DataRoot();
            string line = "C001,旧データ商事,100-0001,東京都千代田区,丸の内1-1,03-1111-2222,03-1111-3333,営業部,旧田一郎,部長,キュウデータ";
            // Each list form is checked for the move on its first open.
            foreach (Func<Form> open in new Func<Form>[] { () => new frmEnvCustomer(), () => new frmPrnCustomer() })
            {
                string old = OldData("LordeVex5", line);
                Form form = open();
                form.Show();
                Assert.Equal(new[] { "旧データ商事" }, Names(TestUtil.Field<DataGridView>(form, "dataGridView1")));
                form.Close();
                DataRow r = ReadDb().CRM.Rows.Cast<DataRow>().Single();
                // Customer.dat's columns map by position, except that the last one (読み) goes to
                // CompanyKana, third in this list.
                Assert.Equal("C001/旧データ商事/キュウデータ/100-0001/東京都千代田区/丸の内1-1/03-1111-2222/03-1111-3333/営業部/旧田一郎/部長",
                    string.Join("/", new[] { "CompanyCode", "CompanyName", "CompanyKana", "CompanyPost", "CompanyAddress1", "CompanyAddress2",
                        "CompanyTEL1", "CompanyFAX", "CompanyBelong", "CustomerName", "CompanyPosition" }.Select(c => r[c])));
                // Removed so the next round finds no old data from this one.
                Directory.Delete(old, true);

                // 読めない行 (列の足りない行) があっても一覧は開く
                old = OldData("LordeVex", line, "C002,短い行");
                // The form is only constructed and disposed, yet CRM.mdb must exist afterwards.
                open().Dispose();
                Assert.True(File.Exists(new LordeVexData().GetDataFolderPath() + "/CRM.mdb"));
                Directory.Delete(old, true);
            }
        }
    }
}
