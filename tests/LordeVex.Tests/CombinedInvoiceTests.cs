/*
 * Drives the combined-invoice workflow through its real forms: the condition dialog, the file
 * list, the combined grid and the print dialog. Each modal form is answered by a callback queued
 * with TestUtil.Answer. SaveDoc writes slip files into the shared Files folder. Merge joins their
 * detail rows into one document and fills a parallel GouseiInfoData array with each row's slip
 * date and number. PrintFromGousei previews, then prints, and returns the texts drawn on each
 * printed page, which Has checks key by key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace LordeVex.Tests
{
    public class CombinedInvoiceTests
    {
        /// <summary>
        /// Used only to build folder and file paths; the static helpers create their own
        /// LordeVexData.
        /// </summary>
        private readonly LordeVexData data = new LordeVexData();

        /// <summary>
        /// DataRoot runs first so every path from data points into the test data folder; the Files
        /// folder must exist before SaveDoc writes slips there.
        /// </summary>
        public CombinedInvoiceTests()
        {
            TestUtil.DataRoot();
            Directory.CreateDirectory(data.GetFilesFolderPath());
        }

        // 伝票を作って Files/<name>.EM1 に保存する (lines 行、1 行 price 円、税 10%)
        internal static string SaveDoc(string name, DateTime date, string receiptNo, string company, int lines, int price)
        {
            LordeVexData data = new LordeVexData();
            TypeOfEnvironment6 env = new TypeOfEnvironment6();
            // The environment is initialised first because InitDocData takes it, and default row
            // fields such as Tax come from it.
            data.InitEnvData(ref env);
            TypeOfDocument5 doc = new TypeOfDocument5();
            data.InitDocData(ref doc, ref env);
            // Year holds a Japanese-calendar string; Merge parses it back with the ja-JP culture
            // to get the per-row date.
            doc.Transaction.Year = data.ToJpCalendarString(date);
            doc.Transaction.ReceiptNo = receiptNo;
            doc.Transaction.CompanyName = company;
            // Only rows 0 to lines-1 are named, and Merge stops at the first empty ItemName, so
            // lines must stay below the 100 detail rows. For example, 20 rows at 1000 give a
            // 20,000 subtotal.
            for (int i = 0; i < lines; i++)
            {
                doc.Detail[i].ItemName = name + "-" + (i + 1);
                doc.Detail[i].Count = "1";
                doc.Detail[i].UnitPrice = price.ToString();
                // Count is always 1 here, so Price is simply set equal to UnitPrice; nothing
                // computes it.
                doc.Detail[i].Price = price.ToString();
                doc.Detail[i].Tax = "10";
            }
            string path = data.GetFilePath(data.GetFilesFolderPath(), name + ".EM1");
            Assert.True(data.SaveToBinaryFile(path, doc));
            return path;
        }

        // btnReadGousei_Click と同じ合算: 伝票の明細を順に並べ、行ごとに伝票日付・伝票番号を持つ
        private static TypeOfDocument5 Merge(List<string> files, GouseiInfoData[] info)
        {
            LordeVexData data = new LordeVexData();
            // The first file is the starting point, so the merged header (company, receipt number)
            // is the first slip's; its detail rows are then overwritten from index 0.
            TypeOfDocument5 merged = (TypeOfDocument5)data.ReadFromBinaryFile(files[0]);
            // ins is the write position across all files and is not reset per file: with 20 rows
            // in a and 10 in b, b's rows land at 20 to 29.
            int ins = 0;
            foreach (string file in files)
            {
                TypeOfDocument5 add = (TypeOfDocument5)data.ReadFromBinaryFile(file);
                string date = DateTime.Parse(add.Transaction.Year, new CultureInfo("ja-JP")).ToShortDateString();
                // Each slip is read up to its first empty item name. Start is true only on a
                // slip's first row, so the grid and print can mark where each slip begins. info
                // must have a slot for every merged row; callers pass 100.
                for (int i = 0; add.Detail[i].ItemName != ""; i++, ins++)
                {
                    merged.Detail[ins] = add.Detail[i];
                    // Every merged row carries its own slip's date and receipt number, even though
                    // the merged header keeps only the first slip's.
                    info[ins] = new GouseiInfoData { Start = (i == 0), Year = date, ReceiptNo = add.Transaction.ReceiptNo };
                }
            }
            return merged;
        }

        // FrmListGousei に渡す履歴 (呼び出し元と同じ 13 列): 会社名, ファイル名, 伝票日付 の組
        private static DataTable HistoryList(params string[] rows)
        {
            // Columns are created in the same order as the caller's 13-column history table,
            // because the form reads them by that layout.
            DataTable dt = new DataTable();
            foreach (string c in "会社名,ファイル名,最終更新,伝票日付,見積,納品,請求,合計金額,合計請求,受領,領収,メモ,会社ID".Split(','))
                dt.Columns.Add(c);
            // Values are taken three at a time, so six strings give two rows. The third value
            // fills the 最終更新, 伝票日付 and 請求 columns; the rest stay empty.
            for (int i = 0; i < rows.Length; i += 3)
                dt.Rows.Add(rows[i], rows[i + 1], rows[i + 2], rows[i + 2], "", "", rows[i + 2], "", "", "", "", "", "");
            return dt;
        }

        /// <summary>
        /// Builds the list form from the table, the slip paths and the default column widths of a
        /// freshly initialised environment.
        /// </summary>
        private static FrmListGousei NewList(DataTable dt, params string[] files)
        {
            TypeOfEnvironment6 env = new TypeOfEnvironment6();
            new LordeVexData().InitEnvData(ref env);
            FrmListGousei list = new FrmListGousei();
            list.dt = dt;
            list.strFileNameList = new List<string>(files);
            list.GridViewWidth = env.GouseiListWidth;
            return list;
        }

        // 印刷したページごとの キー → 文字 (frmPrtSumbill の Template から)
        private static List<Dictionary<string, string>> CapturePages(frmPrtSumbill prt)
        {
            // The list is returned empty and filled later, one dictionary per PrintPage event,
            // while the caller drives preview and print.
            var pages = new List<Dictionary<string, string>>();
            PrintDocument doc = TestUtil.Field<PrintDocument>(prt, "printDocument1");
            // The handler is attached to the form's private printDocument1, so it sees both
            // preview and real printing.
            doc.PrintPage += (s, e) =>
            {
                // プリンタへ出たページか (プレビューでないか) も残す
                var page = new Dictionary<string, string> { { "(preview)", doc.PrintController.IsPreview.ToString() } };
                foreach (BasedObj obj in prt.Template.EditDataList)
                {
                    // A plain "Text" object is keyed by its own wording, so fixed labels such as a
                    // layout's title can be looked up. Objects with empty text are skipped, so Has
                    // sees them as absent (null).
                    if (obj.DrawText != "") page[obj.DataName == "Text" ? obj.DrawText : obj.DataName] = obj.DrawText;
                }
                pages.Add(page);
            };
            return pages;
        }

        // frmGousei の 印刷 から frmPrtSumbill を開き、プレビューしてから印刷する。印刷したページを返す
        private static List<Dictionary<string, string>> PrintFromGousei(frmGousei gousei)
        {
            // Nested answers: the outer one handles the frmPrtSumbill opened by btnPrint. Inside
            // it, Preview opens a preview form that the inner answer refreshes, to force page
            // rendering, and then closes.
            List<Dictionary<string, string>> pages = null;
            using (TestUtil.Answer(f =>
            {
                pages = CapturePages((frmPrtSumbill)f);
                using (TestUtil.Answer(pv => { pv.Refresh(); Application.DoEvents(); pv.Close(); }))
                {
                    TestUtil.Field<Button>(f, "button_Preview").PerformClick();
                }
                // The preview must have rendered at least one page; the list is then cleared so
                // only the real print's pages remain.
                Assert.True(pages.Count > 0);
                pages.Clear();
                // The form opened by the Print button is closed with OK so printing goes ahead.
                using (TestUtil.Answer(TestUtil.Close(DialogResult.OK)))
                {
                    TestUtil.Field<Button>(f, "button_Print").PerformClick();
                }
            }))
            {
                TestUtil.Field<Button>(gousei, "btnPrint").PerformClick();
            }
            // Every kept page must come from a non-preview print controller.
            Assert.All(pages, p => Assert.Equal("False", p["(preview)"]));
            return pages;
        }

        // キーと値の組 (null は印字なし)
        private static void Has(Dictionary<string, string> page, params string[] pairs)
        {
            // pairs alternates key and expected value. Comparing "key=value" strings makes a
            // failed assert show which key differed, and a null expected value means the key was
            // not printed.
            for (int i = 0; i < pairs.Length; i += 2)
            {
                string v;
                Assert.Equal(pairs[i] + "=" + pairs[i + 1], pairs[i] + "=" + (page.TryGetValue(pairs[i], out v) ? v : null));
            }
        }

        [Fact]
        public void CombineTwoSlipsOfOneCustomerAndPrintBothFormats()
        {
            // Slip a is 20 rows at 1000 (20,000) and b is 10 rows at 500 (5,000). That gives
            // 25,000 before tax, 2,500 at 10%, and 27,500 in total, as the assertions below
            // expect.
            string a = SaveDoc("gousei-a", new DateTime(2024, 4, 5), "A-001", "株式会社テスト", 20, 1000);
            string b = SaveDoc("gousei-b", new DateTime(2024, 4, 20), "B-002", "株式会社テスト", 10, 500);

            // 条件: 初回は DateTime.MinValue が渡される
            FormGouseiConditiions dlg = new FormGouseiConditiions { nList = 1, startDate = DateTime.MinValue, endDate = DateTime.MinValue, nMonthType = 1 };
            // rdoAll is ticked and then rdoRange, so the range option wins; afterwards nList is
            // expected to be 2, nMonthType 3 and the dates to be those chosen.
            using (TestUtil.Answer(f =>
            {
                TestUtil.Field<RadioButton>(f, "rdoAll").Checked = true;
                TestUtil.Field<RadioButton>(f, "rdoRange").Checked = true;
                TestUtil.Field<DateTimePicker>(f, "dtpStart").Value = new DateTime(2024, 4, 1);
                TestUtil.Field<DateTimePicker>(f, "dtpEnd").Value = new DateTime(2024, 4, 30);
                TestUtil.Field<Button>(f, "btnOK").PerformClick();
            }))
            {
                Assert.Equal(DialogResult.OK, dlg.ShowDialog());
            }
            Assert.Equal(new object[] { 2, 3, new DateTime(2024, 4, 1), new DateTime(2024, 4, 30) }, new object[] { dlg.nList, dlg.nMonthType, dlg.startDate, dlg.endDate });

            // ファイルの選択
            FrmListGousei list = NewList(HistoryList("株式会社テスト", "gousei-a", "24/04/05", "株式会社テスト", "gousei-b", "24/04/20"), a, b);
            using (TestUtil.Answer(f =>
            {
                DataGridView grid = TestUtil.Field<DataGridView>(f, "dataGridView1");
                // Column 0 is the tick column; ticking both rows selects both slips.
                grid[0, 0].Value = true;
                grid[0, 1].Value = true;
                TestUtil.Field<Button>(f, "btnSelect").PerformClick();
            }))
            {
                Assert.Equal(DialogResult.OK, list.ShowDialog());
            }
            Assert.Equal(new[] { 0, 1 }, list.SelectRows);

            // One GouseiInfoData per possible merged row, matching the 100 detail rows.
            GouseiInfoData[] info = new GouseiInfoData[100];
            // GouseiFormat 0 starts in the no-detail layout; selecting rdoMeisaiAri later changes
            // it.
            frmGousei gousei = new frmGousei { DocData = Merge(list.strFileNameList, info), GouseiInfo = info, GouseiFormat = 0 };
            gousei.Show();
            DataGridView lines = TestUtil.Field<DataGridView>(gousei, "dataGridView1");
            // 20 rows from a plus 10 from b.
            Assert.Equal(30, lines.RowCount);
            // Column 0 holds the date and column 1 the slip number, shown only on a slip's first
            // row, so row 1 has an empty number. Row 20 is b's first row, with its own date,
            // number and item.
            Assert.Equal(new object[] { "2024/04/05", "A-001", "", "2024/04/20", "B-002", "gousei-b-1" },
                new[] { lines[0, 0].Value, lines[1, 0].Value, lines[1, 1].Value, lines[0, 20].Value, lines[1, 20].Value, lines[2, 20].Value });

            // 明細なし: 1 ページに本紙と控え
            List<Dictionary<string, string>> pages = PrintFromGousei(gousei);
            // The no-detail format fits the original and its copy (控) on one page.
            Assert.Single(pages);
            Has(pages[0], "title", "請 求 書", "title2", "請 求 書(控)", "denpyou-no", "No.A-001", "okaiage", "25,000", "gouseizei", "2,500",
                "konkaiseikyuu", " 今回御請求額 \\27,500- ");
            // bPrinted is set once a real print has gone through.
            Assert.True(gousei.bPrinted);

            // 明細あり: 30 行は 26 行 + 4 行の 2 ページ。伝票の始まりとページの頭に日付と伝票番号
            TestUtil.Field<RadioButton>(gousei, "rdoMeisaiAri").Checked = true;
            pages = PrintFromGousei(gousei);
            // 30 rows split into 26 on page 1 and 4 on page 2.
            Assert.Equal(2, pages.Count);
            // Page 1 totals 20 rows of a (20,000) plus b-1 to b-6 (3,000), which is 23,000. Row 21
            // is b's first line, so its date and number print; row 2 is a slip row that is not a
            // start, so it has none. The grand total is left for the last page.
            Has(pages[0], "hinmei01", "gousei-a-1", "denpdate01", "2024/04/05", "denpno01", "A-001", "denpno02", null, "kingaku01", "1,000",
                "hinmei21", "gousei-b-1", "denpdate21", "2024/04/20", "denpno21", "B-002", "pagekingaku", "23,000", "page", "（1/2）",
                "konkaiseikyuu", " 今回御請求額 \\27,500- ", "goukeikingaku", null);
            // Page 2 starts with b-7 and repeats B-002 at its head. Its 4 rows of 500 give 2,000,
            // and the sub-total, tax and total print only here, with no title line.
            Has(pages[1], "hinmei01", "gousei-b-7", "denpno01", "B-002", "hinmei04", "gousei-b-10", "hinmei05", null, "pagekingaku", "2,000",
                "shoukeikingaku", "25,000", "shouhizeigaku", "2,500", "goukeikingaku", "27,500", "title", null);

            TestUtil.Field<Button>(gousei, "btnClose").PerformClick();
            Assert.True(gousei.bPrinted);
            // Closing keeps the format last chosen with the radio buttons: 1 for the detailed
            // layout.
            Assert.Equal(1, gousei.GouseiFormat);
        }

        [Fact]
        public void DetailViewShowsSavedDocumentAlsoFromOlderFormat()
        {
            // Three rows at 700; the detail view is expected to show 3 rows, the last one
            // syousai-a-3 at 700.
            string a = SaveDoc("syousai-a", new DateTime(2024, 5, 1), "S-100", "詳細商店", 3, 700);
            // 古い形式 (TypeOfDocument3)
            TypeOfDocument3 old = new TypeOfDocument3();
            old.Transaction.Year = "令和06年5月2日";
            old.Transaction.CompanyName = "旧形式商会";
            old.Transaction.ReceiptNo = "OLD-1";
            // A new TypeOfDocument3 has no detail array, so all 100 rows are made and filled with
            // "" and "0" the way old files stored them.
            old.Detail = new TypeOfTransactionDetail3[100];
            for (int i = 0; i < 100; i++)
            {
                old.Detail[i].ItemName = old.Detail[i].Unit = old.Detail[i].Note = "";
                old.Detail[i].Count = old.Detail[i].UnitPrice = old.Detail[i].Price = "0";
            }
            // Row 4 is the only named row. The expected detail view shows just one row holding it,
            // so the empty rows before it are not listed.
            old.Detail[4].ItemName = "旧品目";
            old.Detail[4].Price = "300";
            string b = data.GetFilePath(data.GetFilesFolderPath(), "syousai-old.EM1");
            Assert.True(data.SaveToBinaryFile(b, old));

            // FrmListGousei のダブルクリックで開き、閉じると一覧に戻る
            FrmListGousei list = NewList(HistoryList("詳細商店", "syousai-a", "24/05/01", "旧形式商会", "syousai-old", "24/05/02"), a, b);
            // Shown modelessly so its grid exists and the double-click handler can run on it.
            list.Show();
            DataGridView listGrid = TestUtil.Field<DataGridView>(list, "dataGridView1");
            List<string> shown = new List<string>();
            foreach (int row in new[] { 0, 1 })
            {
                // The current cell chooses which history row the double click opens.
                listGrid.CurrentCell = listGrid[1, row];
                using (TestUtil.Answer(f =>
                {
                    DataGridView g = TestUtil.Field<DataGridView>(f, "dataGridView1");
                    shown.Add(TestUtil.Field<TextBox>(f, "tbxCompanyName").Text + "|" + TestUtil.Field<TextBox>(f, "tbxReceiptNo").Text + "|" + g.RowCount
                        + "|" + g[0, g.RowCount - 1].Value + "|" + g[4, g.RowCount - 1].Value);
                    TestUtil.Field<Button>(f, "btnClose").PerformClick();
                }))
                {
                    // Calls the private handler directly; the detail form it opens is answered by
                    // the callback above.
                    TestUtil.Call(list, "dataGridView1_DoubleClick", listGrid, EventArgs.Empty);
                }
            }
            Assert.Equal(new[] { "詳細商店|S-100|3|syousai-a-3|700", "旧形式商会|OLD-1|1|旧品目|300" }, shown);
            // Closing the detail form leaves the list open.
            Assert.True(list.Visible);
            list.Close();
        }

        [Fact]
        public void FileListOpensWithoutWidths()
        {
            // 幅を渡さずに開いても一覧が出て、閉じると 11 個の幅が返る
            FrmListGousei list = NewList(HistoryList("幅商店", "width-a", "24/05/01"), "width-a.EM1");
            // No widths are passed in, as when the environment holds none.
            list.GridViewWidth = null;
            list.Show();
            Assert.Equal(1, TestUtil.Field<DataGridView>(list, "dataGridView1").RowCount);
            list.Close();
            // Closing writes the column widths back, 11 entries.
            Assert.Equal(11, list.GridViewWidth.Length);
        }

        [Fact]
        public void ConditionsAreTakenAtEachShowingOfTheSameDialog()
        {
            // btnReadGousei_Click は同じインスタンスを値を変えて出し直す
            FormGouseiConditiions dlg = new FormGouseiConditiions();
            // The first day of the current month, the base for both expected ranges.
            DateTime first = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            // The same instance is shown again with new inputs, so each showing must read nList,
            // nMonthType and the dates afresh.
            foreach (int type in new[] { 2, 1 })
            {
                dlg.nList = type;
                dlg.nMonthType = type;
                dlg.startDate = DateTime.MinValue;
                dlg.endDate = DateTime.MinValue;
                using (TestUtil.Answer(f => TestUtil.Field<Button>(f, "btnOK").PerformClick()))
                {
                    Assert.Equal(DialogResult.OK, dlg.ShowDialog());
                }
                Assert.Equal(type, dlg.nList);
                Assert.Equal(type, dlg.nMonthType);
                // Type 2 expects the previous month and type 1 the current one, each ending on the
                // month's last day. In May 2024, type 2 would give 2024-04-01 to 2024-04-30.
                DateTime start = (type == 2) ? first.AddMonths(-1) : first;
                Assert.Equal(start, dlg.startDate);
                Assert.Equal(start.AddMonths(1).AddDays(-1), dlg.endDate);
            }
        }

        [Fact]
        public void MultiPageDetailedInvoiceUsesTheChosenDetailLayout()
        {
            // 環境設定で選んだ明細ありのレイアウト (ユーザーのフォルダ) は複数ページの 1 ページ目にも使う
            string folder = Path.Combine(data.GetLayoutFolderPath(), "GouSeiDetail", "Tate");
            Directory.CreateDirectory(folder);
            string layout = Path.Combine(folder, "自作.tpf");
            // A one-object template saved as Shift_JIS. Its text 自作の様式 becomes the key
            // CapturePages records for it.
            File.WriteAllText(layout, "Dir,0\r\nTextObj,\"自作の様式\",12,5,60,5,\"ＭＳ 明朝\",4,0,0xFF000000,L,False,False,True\r\n",
                System.Text.Encoding.GetEncoding("Shift_JIS"));
            TypeOfEnvironment6 env = new TypeOfEnvironment6();
            data.InitEnvData(ref env);
            // The no-detail layout is set to a different name, so seeing 自作の様式 proves the detailed
            // layout setting was the one used.
            env.StdTempGouSei = "別の.tpf";
            env.StdTempGouSeiMeisai = "自作.tpf";
            // The environment is written as EnvInfo.dat in the data folder. finally deletes it and
            // the layout so later tests start from defaults.
            string envPath = data.GetFilePath(data.GetDataFolderPath(), "EnvInfo.dat");
            Assert.True(data.SaveToBinaryFile(envPath, env));
            try
            {
                // 30 rows at 100 need two pages in the detailed format.
                string a = SaveDoc("layout-a", new DateTime(2024, 4, 5), "L-1", "様式商事", 30, 100);
                GouseiInfoData[] info = new GouseiInfoData[100];
                // GouseiFormat 1 opens in the detailed format.
                frmGousei gousei = new frmGousei { DocData = Merge(new List<string> { a }, info), GouseiInfo = info, GouseiFormat = 1 };
                gousei.Show();
                List<Dictionary<string, string>> pages = PrintFromGousei(gousei);
                gousei.Close();
                Assert.Equal(2, pages.Count);
                Has(pages[0], "自作の様式", "自作の様式", "hinmei01", "layout-a-1");
                // Only page 1 carries the chosen layout's text; the following page is expected
                // without it.
                Has(pages[1], "自作の様式", null);
            }
            finally
            {
                File.Delete(envPath);
                File.Delete(layout);
            }
        }
    }
}
