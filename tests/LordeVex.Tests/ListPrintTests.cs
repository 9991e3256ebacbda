/*
 * Rebuilds the invoice list path of the main window without the main window itself. Three
 * documents are saved with history rows, the list conditions dialog is answered, the invoice rows
 * are collected as btnPrt40_Click does, and they are shown in frmListShousai. The test then checks
 * the rows and the total, that preview and print each send one page, and that a row chosen in the
 * sorted grid is returned as its position in dt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace LordeVex.Tests
{
    public class ListPrintTests
    {
        private readonly LordeVexData data = new LordeVexData();

        public ListPrintTests()
        {
            TestUtil.DataRoot();
            Directory.CreateDirectory(data.GetFilesFolderPath());
        }

        [Fact]
        public void InvoiceListShowsAndPrintsTheInvoicesOfThePeriod()
        {
            // Only list-inv1 and list-inv2 have an invoice date (請求 or 合計請求); list-est has only an
            // estimate date and must not be listed.
            CombinedInvoiceTests.SaveDoc("list-inv1", new DateTime(2024, 6, 3), "I-1", "あ商店", 3, 1000);
            CombinedInvoiceTests.SaveDoc("list-inv2", new DateTime(2024, 6, 10), "I-2", "い商店", 2, 2500);
            CombinedInvoiceTests.SaveDoc("list-est", new DateTime(2024, 6, 5), "E-1", "う商店", 1, 9000);
            DataTable history = new DataTable();
            foreach (string c in "ファイル名,最終更新,見積,納品,請求,受領,領収,合計請求,メモ,会社名,会社ID,伝票日付,合計金額".Split(','))
                history.Columns.Add(c);
            history.Rows.Add("list-inv1", "", "", "", "24/06/03", "", "", "", "", "あ商店", "", "24/06/03", "3,000");
            history.Rows.Add("list-inv2", "", "", "", "", "", "", "24/06/10", "", "い商店", "", "24/06/10", "5,000");
            history.Rows.Add("list-est", "", "24/06/05", "", "", "", "", "", "", "う商店", "", "24/06/05", "9,000");

            // 条件: 初回は new DateTime() が渡される
            frmListConditions cond = new frmListConditions { nType = 1, nList = 1, startDate = new DateTime(), endDate = new DateTime(), nMonthType = 1 };
            bool seikyuShown = false;
            using (TestUtil.Answer(f =>
            {
                seikyuShown = TestUtil.Field<RadioButton>(f, "rdoSeikyu").Checked;
                TestUtil.Field<RadioButton>(f, "rdoAll").Checked = true;
                TestUtil.Field<RadioButton>(f, "rdoRange").Checked = true;
                TestUtil.Field<DateTimePicker>(f, "dtpStart").Value = new DateTime(2024, 6, 1);
                TestUtil.Field<DateTimePicker>(f, "dtpEnd").Value = new DateTime(2024, 6, 30);
                TestUtil.Field<Button>(f, "btnOK").PerformClick();
            }))
            {
                Assert.Equal(DialogResult.OK, cond.ShowDialog());
            }
            Assert.True(seikyuShown);
            // Choosing "all" and a range changes nList from 1 to 2 and takes the two dates.
            Assert.Equal(new object[] { 1, 2, new DateTime(2024, 6, 1), new DateTime(2024, 6, 30) }, new object[] { cond.nType, cond.nList, cond.startDate, cond.endDate });

            // btnPrt40_Click と同じく請求書を集め、金額は Keisan の御買上金額
            TypeOfEnvironment6 env = new TypeOfEnvironment6();
            data.InitEnvData(ref env);
            DataTable dt = new DataTable();
            foreach (string c in "発行日,取引先コード,取引先名,伝票番号,金額".Split(','))
                dt.Columns.Add(c);
            List<string> files = new List<string>();
            decimal total = 0;
            foreach (DataRow r in history.Select("[請求] <> '' OR [合計請求] <> ''"))
            {
                string path = data.GetFilePath(data.GetFilesFolderPath(), r[0] + ".EM1");
                TypeOfDocument5 doc = (TypeOfDocument5)data.ReadFromBinaryFile(path);
                decimal a = 0, amount = 0, b = 0, c = 0;
                // ChangeTax puts the amount used for the list into its second ref argument; the
                // other three results are not used here.
                new Keisan().ChangeTax(doc, env, ref a, ref amount, ref b, ref c);
                dt.Rows.Add(doc.Transaction.Year, doc.Transaction.Code, doc.Transaction.CompanyName, doc.Transaction.ReceiptNo, String.Format("{0:N0}", amount));
                files.Add(path);
                total += amount;
            }

            frmListShousai list = new frmListShousai { strGoukei = String.Format("{0:N0}", total), nType = cond.nType, dt = dt, nSelectIndex = 0, GridViewWidth = env.ShousaiListWidth };
            list.Show();
            Assert.Equal("請求書一覧", list.Text);
            DataGridView grid = TestUtil.Field<DataGridView>(list, "dataGridView1");
            Assert.Equal(2, grid.RowCount);
            // The grid rows follow dt, but whichever row holds the first invoice is found rather
            // than assumed.
            int ia = (grid[2, 0].Value.ToString() == "あ商店") ? 0 : 1;   // 行は dt の順
            Assert.Equal("あ商店", dt.Rows[ia]["取引先名"]);
            Assert.Equal("3,000", grid[4, ia].Value);
            Assert.Equal("5,000", grid[4, 1 - ia].Value);
            // 3,000 + 5,000 gives the total of 8,000 shown in tbxGoukei.
            Assert.Equal("8,000", TestUtil.Field<TextBox>(list, "tbxGoukei").Text);

            // 印刷: プレビューの後でもプリンタへ 1 ページ
            PrintDocument pd = TestUtil.Field<PrintDocument>(list, "printDocument1");
            List<bool> pages = new List<bool>();
            // Each printed page records whether it came from a preview controller, which tells
            // preview pages from printer pages.
            pd.PrintPage += (s, e) => pages.Add(pd.PrintController.IsPreview);
            using (TestUtil.Answer(pv => { pv.Refresh(); Application.DoEvents(); pv.Close(); }))
            {
                TestUtil.Field<Button>(list, "btnPreview").PerformClick();
            }
            Assert.Equal(new[] { true }, pages);
            pages.Clear();
            using (TestUtil.Answer(TestUtil.Close(DialogResult.OK)))
            {
                TestUtil.Field<Button>(list, "btnPrint").PerformClick();
            }
            Assert.Equal(new[] { false }, pages);

            // 並べ替えた一覧で選んだ行も dt の行位置で返る
            grid.Sort(grid.Columns["取引先名"], ListSortDirection.Descending);
            grid.CurrentCell = grid[0, 0];
            TestUtil.Field<Button>(list, "btnShousai").PerformClick();
            Assert.Equal(DialogResult.OK, list.DialogResult);
            Assert.Equal(1 - ia, list.nSelectIndex);
            Assert.EndsWith("list-inv2.EM1", files[list.nSelectIndex]);
            list.Close();
        }
    }
}
