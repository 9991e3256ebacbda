using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace LordeVex.Tests
{
    public class MainWindowTests
    {
        private readonly LordeVexData data = new LordeVexData();
        private readonly string dataFolder;

        public MainWindowTests()
        {
            TestUtil.DataRoot();
            dataFolder = data.GetDataFolderPath();
            // 前のテストが残した設定・履歴・一覧を消して始める
            foreach (string f in new[] { "EnvInfo.dat", "History.dat", "ItemList.dat", "UnitList.dat", "Customer.dat" })
            {
                File.Delete(Path.Combine(dataFolder, f));
            }
        }

        private static FrmMain Open()
        {
            FrmMain f = new FrmMain();
            f.Show();
            return f;
        }

        private static void Quit(FrmMain f)
        {
            using (TestUtil.Answer(TestUtil.Close(DialogResult.Yes)))
            {
                f.Close();
            }
            f.Dispose();
        }

        private static T[] Rows<T>(FrmMain f, string name) { return TestUtil.Field<T[]>(f, name); }
        private static TextBox Box(FrmMain f, string name) { return TestUtil.Field<TextBox>(f, name); }
        private static TypeOfDocument5 Doc(FrmMain f) { return TestUtil.Field<TypeOfDocument5>(f, "DocData"); }
        private static TypeOfEnvironment6 Env(FrmMain f) { return TestUtil.Field<TypeOfEnvironment6>(f, "EnvInfo"); }
        private static void SetEnv(FrmMain f, TypeOfEnvironment6 env)
        {
            typeof(FrmMain).GetField("EnvInfo", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(f, env);
        }

        // 数量・単価を入れて欄を離れる
        private static void Enter(FrmMain f, int row, string count, string unitPrice)
        {
            Rows<TextBox>(f, "tbxCounts")[row].Text = count;
            Rows<TextBox>(f, "tbxUnitPrices")[row].Text = unitPrice;
            TestUtil.Call(f, "Price_Leave", Rows<TextBox>(f, "tbxUnitPrices")[row], EventArgs.Empty);
        }

        [Fact]
        public void StartShowsBlankDocumentOfToday()
        {
            FrmMain f = Open();
            try
            {
                Assert.Equal(data.ToJpCalendarString(DateTime.Today), Box(f, "tbxTransDate").Text);
                Assert.Equal("御中", TestUtil.Field<ComboBox>(f, "cmbKeisho").Text);
                Assert.Equal("1", Rows<Label>(f, "lblSeqs")[0].Text);
                Assert.Equal("0", Rows<TextBox>(f, "tbxPrices")[9].Text);
                Assert.Equal("0", Box(f, "tbx_Claim").Text);
                Assert.Equal("8", Doc(f).Detail[99].Tax);
                Assert.Equal(Color.FromArgb(255, 100, 170, 200), f.BackColor);
                Assert.Equal("品名", TestUtil.Field<Label>(f, "lblHinmei").Text);
                Assert.Equal("* 未保存 *", TestUtil.Field<string>(f, "StrCurFileName"));
                Assert.True(Directory.Exists(data.GetFilesFolderPath()));
            }
            finally { Quit(f); }
        }

        [Fact]
        public void StartReadsSavedSettingsAndLists()
        {
            // 古い形式の設定 (TypeOfEnvironment5) は変換して使う
            TypeOfEnvironment5 old = new TypeOfEnvironment5();
            old.TaxPercent = 10;
            old.BackColor = Color.FromArgb(255, 1, 2, 3);
            old.titleHinmei = "商品名";
            old.PrnCustomerListWidth = new int[12];
            old.ShousaiListWidth = new int[11];
            old.GouseiListWidth = new int[11];
            data.SaveToBinaryFile(data.GetFilePath(dataFolder, "EnvInfo.dat"), old);
            File.WriteAllText(Path.Combine(dataFolder, "UnitList.dat"), "単位\r\n個\r\n箱\r\n", System.Text.Encoding.GetEncoding("Shift_JIS"));
            File.WriteAllText(Path.Combine(dataFolder, "History.dat"),
                "ファイル名,最終更新,見積,納品,請求,受領,領収,合計請求,メモ,会社名,会社ID,伝票日付,合計金額\r\n" +
                "A001,24/04/01,,,,,,,,山田商事,,24/04/01,1000\r\n", System.Text.Encoding.GetEncoding("Shift_JIS"));

            FrmMain f = Open();
            try
            {
                Assert.Equal(Color.FromArgb(255, 1, 2, 3), f.BackColor);
                Assert.Equal("10", Doc(f).Detail[0].Tax);
                Assert.Equal("商品名", TestUtil.Field<Label>(f, "lblHinmei").Text);
                DataTable hist = TestUtil.Field<DataTable>(f, "dtHistory");
                Assert.Equal("山田商事", hist.Rows[0]["会社名"]);
                Assert.Equal("1000", hist.Rows[0]["合計金額"]);

                // 単位の候補は単位リストから。読み直しても行は重ならない
                TestUtil.Call(f, "ReadFiles", false);
                Assert.Equal(2, TestUtil.Field<DataTable>(f, "dtUnitList").Rows.Count);
                ComboBox unit = Rows<ComboBox>(f, "cmbUnits")[0];
                unit.Text = "式";
                TestUtil.Call(f, "cmbUnit_DropDown", unit, EventArgs.Empty);
                Assert.Equal(new object[] { "個", "箱" }, new System.Collections.ArrayList(unit.Items).ToArray());
                Assert.Equal("式", unit.Text);
            }
            finally { Quit(f); }
        }

        [Fact]
        public void EditingComputesPricesAndTotals()
        {
            FrmMain f = Open();
            try
            {
                // 数量 × 単価 = 金額、小計・消費税 (8%)・請求額
                Enter(f, 0, "3", "1,500");
                Assert.Equal("4,500", Rows<TextBox>(f, "tbxPrices")[0].Text);
                Assert.Equal("4,500", Doc(f).Detail[0].Price);
                Assert.Equal("4,500", Box(f, "tbxSmallSum").Text);
                Assert.Equal("360", Box(f, "tbxTax").Text);
                Assert.Equal("4,860", Box(f, "tbx_Claim").Text);

                // 端数は環境設定の切り捨て
                Enter(f, 2, "1.5", "333");
                Assert.Equal("499", Doc(f).Detail[2].Price);
                Enter(f, 2, "0", "0");

                // 非課税の行は税に入らない
                Enter(f, 1, "2", "100");
                Rows<CheckBox>(f, "chkNoTax")[1].Checked = true;
                Assert.Equal("", Doc(f).Detail[1].Tax);
                Assert.Equal("4,700", Box(f, "tbxSmallSum").Text);
                Assert.Equal("360", Box(f, "tbxTax").Text);

                // 前回請求額 − 入金額 が繰り越される
                Box(f, "tbxBeforeClaimed").Text = "1000";
                Box(f, "tbxBeforeReceived").Text = "400";
                Assert.Equal(1000m, Doc(f).PriceCalc.BeforeClaimed);
                Assert.Equal("5,660", Box(f, "tbx_Claim").Text);

                // 税率更新: 課税行だけ環境設定の税率に
                TypeOfEnvironment6 env = Env(f);
                env.TaxPercent = 10;
                SetEnv(f, env);
                TestUtil.Field<Button>(f, "button_Tax").PerformClick();
                Assert.Equal("10", Doc(f).Detail[0].Tax);
                Assert.Equal("", Doc(f).Detail[1].Tax);
                Assert.Equal("450", Box(f, "tbxTax").Text);

                // スクロールで 11 行目以降、最後は 100 行目まで
                Doc(f).Detail[11].Tax = "5";
                VScrollBar bar = TestUtil.Field<VScrollBar>(f, "vScrollBar1");
                bar.Value = 11;
                Assert.Equal("11", Rows<Label>(f, "lblSeqs")[0].Text);
                Rows<ComboBox>(f, "cmbItems")[0].Text = "ボルト";
                Assert.Equal("ボルト", Doc(f).Detail[10].ItemName);
                bar.Value = 91;
                Assert.Equal("100", Rows<Label>(f, "lblSeqs")[9].Text);
                Rows<TextBox>(f, "tbxBikous")[9].Text = "最終行";
                Assert.Equal("最終行", Doc(f).Detail[99].Note);
                bar.Value = 1;
                Assert.Equal("3", Rows<TextBox>(f, "tbxCounts")[0].Text);
                Assert.True(Rows<CheckBox>(f, "chkNoTax")[1].Checked);
                // 表示し直しても行ごとの税率は変わらない
                Assert.Equal("5", Doc(f).Detail[11].Tax);
                Assert.Equal("", Doc(f).Detail[1].Tax);
            }
            finally { Quit(f); }
        }

        [Fact]
        public void NewDocumentClearsAndExitAsksThenSavesSettings()
        {
            FrmMain f = Open();
            Enter(f, 0, "2", "500");
            Box(f, "tbxCompanyName").Text = "山田商事";
            TestUtil.Field<VScrollBar>(f, "vScrollBar1").Value = 5;

            TestUtil.Field<Button>(f, "btnNew").PerformClick();
            Assert.Equal("", Box(f, "tbxCompanyName").Text);
            Assert.Equal("", Doc(f).Transaction.CompanyName);
            Assert.Equal("1", Rows<Label>(f, "lblSeqs")[0].Text);
            Assert.Equal("0", Rows<TextBox>(f, "tbxPrices")[0].Text);
            Assert.Equal("0", Box(f, "tbxSmallSum").Text);
            DataTable hist = TestUtil.Field<DataTable>(f, "dtHistory");
            Assert.Single(hist.Select("[ファイル名] = '* 未保存 *'"));

            // 終了は確認し、いいえなら閉じない
            string envPath = data.GetFilePath(dataFolder, "EnvInfo.dat");
            using (TestUtil.Answer(TestUtil.Close(DialogResult.No)))
            {
                TestUtil.Field<Button>(f, "btnEnd").PerformClick();
            }
            Assert.True(f.Visible);
            Assert.False(File.Exists(envPath));

            using (TestUtil.Answer(TestUtil.Close(DialogResult.Yes)))
            {
                TestUtil.Field<Button>(f, "btnEnd").PerformClick();
            }
            Assert.False(f.Visible);
            Assert.IsType<TypeOfEnvironment6>(data.ReadFromBinaryFile(envPath));
            f.Dispose();
        }
    }
}
