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
        private readonly LordeVexData data = new LordeVexData();

        public CombinedInvoiceTests()
        {
            TestUtil.DataRoot();
            Directory.CreateDirectory(data.GetFilesFolderPath());
            CopyLayouts();
        }

        // frmPrtSumbill はレイアウトを Application.StartupPath\用紙情報 から読む。
        // テストでは StartupPath が testhost のフォルダなので、ビルドで exe の横に置かれたものをそこへ写す。
        internal static void CopyLayouts()
        {
            string dst = Path.Combine(Application.StartupPath, "用紙情報");
            Directory.CreateDirectory(dst);
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "用紙情報"), "合*.tpf"))
            {
                File.Copy(file, Path.Combine(dst, Path.GetFileName(file)), true);
            }
        }

        // 伝票を作って Files/<name>.EM1 に保存する (lines 行、1 行 price 円、税 10%)
        internal static string SaveDoc(string name, DateTime date, string receiptNo, string company, int lines, int price)
        {
            LordeVexData data = new LordeVexData();
            TypeOfEnvironment6 env = new TypeOfEnvironment6();
            data.InitEnvData(ref env);
            TypeOfDocument5 doc = new TypeOfDocument5();
            data.InitDocData(ref doc, ref env);
            doc.Transaction.Year = data.ToJpCalendarString(date);
            doc.Transaction.ReceiptNo = receiptNo;
            doc.Transaction.CompanyName = company;
            for (int i = 0; i < lines; i++)
            {
                doc.Detail[i].ItemName = name + "-" + (i + 1);
                doc.Detail[i].Count = "1";
                doc.Detail[i].UnitPrice = price.ToString();
                doc.Detail[i].Price = price.ToString();
                doc.Detail[i].Tax = "10";
            }
            string path = data.GetFilePath(data.GetFilesFolderPath(), name + ".EM1");
            Assert.True(data.SaveToBinaryFile(path, doc));
            return path;
        }

        // btnReadGousei_Click と同じ合算: 1 件目が元、2 件目以降は最後の明細の後ろへ
        private static TypeOfDocument5 Merge(List<string> files, GouseiInfoData[] info)
        {
            LordeVexData data = new LordeVexData();
            CultureInfo culture = new CultureInfo("ja-JP");
            TypeOfDocument5 merged = (TypeOfDocument5)data.ReadFromBinaryFile(files[0]);
            DateTime d0 = DateTime.Parse(merged.Transaction.Year, culture, DateTimeStyles.AssumeLocal);
            for (int i = 0; i < merged.Detail.Length; i++)
            {
                info[i].Start = (i == 0);
                info[i].Year = d0.ToShortDateString();
                info[i].ReceiptNo = merged.Transaction.ReceiptNo;
            }
            for (int f = 1; f < files.Count; f++)
            {
                TypeOfDocument5 add = (TypeOfDocument5)data.ReadFromBinaryFile(files[f]);
                int ins = 0;
                for (int i = merged.Detail.Length - 1; i >= 0; i--)
                {
                    if (merged.Detail[i].ItemName != "") { ins = i + 1; break; }
                }
                DateTime d = DateTime.Parse(add.Transaction.Year, culture, DateTimeStyles.AssumeLocal);
                for (int i = 0; i < add.Detail.Length && add.Detail[i].ItemName != ""; i++, ins++)
                {
                    merged.Detail[ins] = add.Detail[i];
                    info[ins].Start = (i == 0);
                    info[ins].Year = d.ToShortDateString();
                    info[ins].ReceiptNo = add.Transaction.ReceiptNo;
                }
            }
            return merged;
        }

        // 印刷したページごとの キー → 文字 (frmPrtSumbill の Template から)
        private static List<Dictionary<string, string>> CapturePages(frmPrtSumbill prt)
        {
            var pages = new List<Dictionary<string, string>>();
            PrintDocument doc = TestUtil.Field<PrintDocument>(prt, "printDocument1");
            doc.PrintPage += (s, e) =>
            {
                // プリンタへ出たページか (プレビューでないか) も残す
                var page = new Dictionary<string, string> { { "(preview)", doc.PrintController.IsPreview.ToString() } };
                foreach (BasedObj obj in prt.Template.EditDataList)
                {
                    if (obj.DrawText != "") page[obj.DataName == "Text" ? obj.DrawText : obj.DataName] = obj.DrawText;
                }
                pages.Add(page);
            };
            return pages;
        }

        // frmPrtSumbill でプレビューしてから印刷する
        private static void PreviewAndPrint(Form f, List<Dictionary<string, string>> pages)
        {
            using (TestUtil.Answer(pv => { pv.Refresh(); Application.DoEvents(); pv.Close(); }))
            {
                TestUtil.Field<Button>(f, "button_Preview").PerformClick();
            }
            Assert.True(pages.Count > 0);
            pages.Clear();
            using (TestUtil.Answer(TestUtil.Close(DialogResult.OK)))
            {
                TestUtil.Field<Button>(f, "button_Print").PerformClick();
            }
            Assert.All(pages, p => Assert.Equal("False", p["(preview)"]));
        }

        [Fact]
        public void CombineTwoSlipsOfOneCustomerAndPrintBothFormats()
        {
            string a = SaveDoc("gousei-a", new DateTime(2024, 4, 5), "A-001", "株式会社テスト", 20, 1000);
            string b = SaveDoc("gousei-b", new DateTime(2024, 4, 20), "B-002", "株式会社テスト", 10, 500);

            // 条件: 初回は DateTime.MinValue が渡される
            FormGouseiConditiions dlg = new FormGouseiConditiions();
            dlg.nList = 1;
            dlg.startDate = DateTime.MinValue;
            dlg.endDate = DateTime.MinValue;
            dlg.nMonthType = 1;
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
            Assert.Equal(2, dlg.nList);
            Assert.Equal(3, dlg.nMonthType);
            Assert.Equal(new DateTime(2024, 4, 1), dlg.startDate);
            Assert.Equal(new DateTime(2024, 4, 30), dlg.endDate);

            // ファイルの選択 (呼び出し元と同じ 13 列)
            DataTable dt = new DataTable();
            foreach (string c in "会社名,ファイル名,最終更新,伝票日付,見積,納品,請求,合計金額,合計請求,受領,領収,メモ,会社ID".Split(','))
                dt.Columns.Add(c);
            dt.Rows.Add("株式会社テスト", "gousei-a", "24/04/05", "24/04/05", "", "", "24/04/05", "22,000", "", "", "", "", "");
            dt.Rows.Add("株式会社テスト", "gousei-b", "24/04/20", "24/04/20", "", "", "24/04/20", "5,500", "", "", "", "", "");
            TypeOfEnvironment6 env = new TypeOfEnvironment6();
            data.InitEnvData(ref env);
            FrmListGousei list = new FrmListGousei();
            list.dt = dt;
            list.strFileNameList = new List<string> { a, b };
            list.GridViewWidth = env.GouseiListWidth;
            using (TestUtil.Answer(f =>
            {
                DataGridView grid = TestUtil.Field<DataGridView>(f, "dataGridView1");
                grid[0, 0].Value = true;
                grid[0, 1].Value = true;
                TestUtil.Field<Button>(f, "btnSelect").PerformClick();
            }))
            {
                Assert.Equal(DialogResult.OK, list.ShowDialog());
            }
            Assert.Equal(new[] { 0, 1 }, list.SelectRows);

            GouseiInfoData[] info = new GouseiInfoData[100];
            TypeOfDocument5 merged = Merge(list.strFileNameList, info);

            frmGousei gousei = new frmGousei();
            gousei.DocData = merged;
            gousei.GouseiInfo = info;
            gousei.GouseiFormat = 0;
            gousei.Show();
            DataGridView lines = TestUtil.Field<DataGridView>(gousei, "dataGridView1");
            Assert.Equal(30, lines.RowCount);
            Assert.Equal("2024/04/05", lines[0, 0].Value);
            Assert.Equal("A-001", lines[1, 0].Value);
            Assert.Equal("", lines[1, 1].Value);
            Assert.Equal("2024/04/20", lines[0, 20].Value);
            Assert.Equal("B-002", lines[1, 20].Value);
            Assert.Equal("gousei-b-1", lines[2, 20].Value);

            // 明細なし: 1 ページに本紙と控え
            List<Dictionary<string, string>> pages = null;
            using (TestUtil.Answer(f =>
            {
                pages = CapturePages((frmPrtSumbill)f);
                PreviewAndPrint(f, pages);
            }))
            {
                TestUtil.Field<Button>(gousei, "btnPrint").PerformClick();
            }
            Assert.Single(pages);
            Assert.Equal("請 求 書", pages[0]["title"]);
            Assert.Equal("請 求 書(控)", pages[0]["title2"]);
            Assert.Equal("No.A-001", pages[0]["denpyou-no"]);
            Assert.Equal("25,000", pages[0]["okaiage"]);
            Assert.Equal("2,500", pages[0]["gouseizei"]);
            Assert.Contains("27,500", pages[0]["konkaiseikyuu"]);
            Assert.True(gousei.bPrinted);

            // 明細あり: 30 行は 26 行 + 4 行の 2 ページ
            TestUtil.Field<RadioButton>(gousei, "rdoMeisaiAri").Checked = true;
            using (TestUtil.Answer(f =>
            {
                pages = CapturePages((frmPrtSumbill)f);
                PreviewAndPrint(f, pages);
            }))
            {
                TestUtil.Field<Button>(gousei, "btnPrint").PerformClick();
            }
            Assert.Equal(2, pages.Count);
            Assert.Equal("gousei-a-1", pages[0]["hinmei01"]);
            Assert.Equal("2024/04/05", pages[0]["denpdate01"]);
            Assert.Equal("A-001", pages[0]["denpno01"]);
            Assert.False(pages[0].ContainsKey("denpno02"));
            Assert.Equal("gousei-b-1", pages[0]["hinmei21"]);
            Assert.Equal("2024/04/20", pages[0]["denpdate21"]);
            Assert.Equal("B-002", pages[0]["denpno21"]);
            Assert.Equal("1,000", pages[0]["kingaku01"]);
            Assert.Equal("23,000", pages[0]["pagekingaku"]);
            Assert.Equal("（1/2）", pages[0]["page"]);
            Assert.Contains("27,500", pages[0]["konkaiseikyuu"]);
            Assert.False(pages[0].ContainsKey("goukeikingaku"));

            Assert.Equal("gousei-b-7", pages[1]["hinmei01"]);
            Assert.Equal("B-002", pages[1]["denpno01"]);
            Assert.Equal("gousei-b-10", pages[1]["hinmei04"]);
            Assert.False(pages[1].ContainsKey("hinmei05"));
            Assert.Equal("2,000", pages[1]["pagekingaku"]);
            Assert.Equal("25,000", pages[1]["shoukeikingaku"]);
            Assert.Equal("2,500", pages[1]["shouhizeigaku"]);
            Assert.Equal("27,500", pages[1]["goukeikingaku"]);
            Assert.False(pages[1].ContainsKey("title"));

            TestUtil.Field<Button>(gousei, "btnClose").PerformClick();
            Assert.True(gousei.bPrinted);
            Assert.Equal(1, gousei.GouseiFormat);
        }

        [Fact]
        public void DetailViewShowsSavedDocumentAlsoFromOlderFormat()
        {
            string a = SaveDoc("syousai-a", new DateTime(2024, 5, 1), "S-100", "詳細商店", 3, 700);
            // 古い形式 (TypeOfDocument3)
            TypeOfDocument3 old = new TypeOfDocument3();
            old.Transaction.Year = "令和06年5月2日";
            old.Transaction.CompanyName = "旧形式商会";
            old.Transaction.ReceiptNo = "OLD-1";
            old.Detail = new TypeOfTransactionDetail3[100];
            for (int i = 0; i < 100; i++)
            {
                old.Detail[i].ItemName = old.Detail[i].Unit = old.Detail[i].Note = "";
                old.Detail[i].Count = old.Detail[i].UnitPrice = old.Detail[i].Price = "0";
            }
            old.Detail[4].ItemName = "旧品目";
            old.Detail[4].Price = "300";
            string b = data.GetFilePath(data.GetFilesFolderPath(), "syousai-old.EM1");
            Assert.True(data.SaveToBinaryFile(b, old));

            // FrmListGousei のダブルクリックで開く
            DataTable dt = new DataTable();
            foreach (string c in "会社名,ファイル名,最終更新,伝票日付,見積,納品,請求,合計金額,合計請求,受領,領収,メモ,会社ID".Split(','))
                dt.Columns.Add(c);
            dt.Rows.Add("詳細商店", "syousai-a", "", "24/05/01", "", "", "", "", "", "", "", "", "");
            dt.Rows.Add("旧形式商会", "syousai-old", "", "24/05/02", "", "", "", "", "", "", "", "", "");
            TypeOfEnvironment6 env = new TypeOfEnvironment6();
            data.InitEnvData(ref env);
            FrmListGousei list = new FrmListGousei();
            list.dt = dt;
            list.strFileNameList = new List<string> { a, b };
            list.GridViewWidth = env.GouseiListWidth;
            list.Show();
            DataGridView listGrid = TestUtil.Field<DataGridView>(list, "dataGridView1");

            foreach (int row in new[] { 0, 1 })
            {
                listGrid.CurrentCell = listGrid[1, row];
                DataGridView shown = null;
                string company = null, receiptNo = null;
                using (TestUtil.Answer(f =>
                {
                    shown = TestUtil.Field<DataGridView>(f, "dataGridView1");
                    company = TestUtil.Field<TextBox>(f, "tbxCompanyName").Text;
                    receiptNo = TestUtil.Field<TextBox>(f, "tbxReceiptNo").Text;
                    TestUtil.Field<Button>(f, "btnClose").PerformClick();
                }))
                {
                    TestUtil.Call(list, "dataGridView1_DoubleClick", listGrid, EventArgs.Empty);
                }
                if (row == 0)
                {
                    Assert.Equal("詳細商店", company);
                    Assert.Equal("S-100", receiptNo);
                    Assert.Equal(3, shown.RowCount);
                    Assert.Equal("syousai-a-3", shown[0, 2].Value);
                    Assert.Equal("700", shown[4, 2].Value);
                }
                else
                {
                    Assert.Equal("旧形式商会", company);
                    Assert.Equal(1, shown.RowCount);
                    Assert.Equal("旧品目", shown[0, 0].Value);
                    Assert.Equal("300", shown[4, 0].Value);
                }
            }
            Assert.True(list.Visible);
            list.Close();
        }

        [Fact]
        public void ConditionsAreTakenAtEachShowingOfTheSameDialog()
        {
            // btnReadGousei_Click は同じインスタンスを値を変えて出し直す
            FormGouseiConditiions dlg = new FormGouseiConditiions();
            DateTime first = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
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
            File.WriteAllText(layout, "Dir,0\r\nTextObj,\"自作の様式\",12,5,60,5,\"ＭＳ 明朝\",4,0,0xFF000000,L,False,False,True\r\n",
                System.Text.Encoding.GetEncoding("Shift_JIS"));
            TypeOfEnvironment6 env = new TypeOfEnvironment6();
            data.InitEnvData(ref env);
            env.StdTempGouSei = "別の.tpf";
            env.StdTempGouSeiMeisai = "自作.tpf";
            string envPath = data.GetFilePath(data.GetDataFolderPath(), "EnvInfo.dat");
            Assert.True(data.SaveToBinaryFile(envPath, env));
            try
            {
                string a = SaveDoc("layout-a", new DateTime(2024, 4, 5), "L-1", "様式商事", 30, 100);
                GouseiInfoData[] info = new GouseiInfoData[100];
                TypeOfDocument5 doc = Merge(new List<string> { a }, info);
                frmGousei gousei = new frmGousei();
                gousei.DocData = doc;
                gousei.GouseiInfo = info;
                gousei.GouseiFormat = 1;
                gousei.Show();
                List<Dictionary<string, string>> pages = null;
                using (TestUtil.Answer(f =>
                {
                    pages = CapturePages((frmPrtSumbill)f);
                    using (TestUtil.Answer(pv => { pv.Refresh(); Application.DoEvents(); pv.Close(); }))
                    {
                        TestUtil.Field<Button>(f, "button_Preview").PerformClick();
                    }
                    TestUtil.Field<Button>(f, "button_Cancel").PerformClick();
                }))
                {
                    TestUtil.Field<Button>(gousei, "btnPrint").PerformClick();
                }
                gousei.Close();
                Assert.Equal(2, pages.Count);
                Assert.True(pages[0].ContainsKey("自作の様式"));
                Assert.Equal("layout-a-1", pages[0]["hinmei01"]);
                Assert.False(pages[1].ContainsKey("自作の様式"));
                Assert.False(gousei.bPrinted);
            }
            finally
            {
                File.Delete(envPath);
                File.Delete(layout);
            }
        }
    }
}
