/*
 * Opens the main window FrmMain and works it through its buttons, private handlers and fields,
 * answering every dialog it opens. Each test starts with the settings, history and list files
 * deleted, so FrmMain starts from defaults, and ends with Quit, which confirms the exit prompt and
 * disposes the form. Dialog answers come from TestUtil.Answer, in the order the dialogs open. The
 * local Answer helper looks at or changes a dialog (often its fields, through Set and SetEnv) and
 * then closes it with a DialogResult. Results are checked in the form's fields, the history table
 * and the files written to the data folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace LordeVex.Tests
{
    public class MainWindowTests
    {
        private static readonly System.Text.Encoding Sjis = System.Text.Encoding.GetEncoding("Shift_JIS");
        private readonly LordeVexData data = new LordeVexData();
        /// <summary>
        /// Folder holding EnvInfo.dat, History.dat and the lists; the documents themselves (.EM1)
        /// are in GetFilesFolderPath.
        /// </summary>
        private readonly string dataFolder;

        public MainWindowTests()
        {
            TestUtil.DataRoot();
            dataFolder = data.GetDataFolderPath();
            // The documents folder must exist before tests write .EM1 files into it.
            Directory.CreateDirectory(data.GetFilesFolderPath());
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
            // Closing asks for confirmation; the Yes answer lets the form close, and Dispose frees
            // it before the next test opens a new one.
            using (TestUtil.Answer(TestUtil.Close(DialogResult.Yes))) f.Close();
            f.Dispose();
        }

        private static T[] Rows<T>(FrmMain f, string name) => TestUtil.Field<T[]>(f, name);
        private static TextBox Box(FrmMain f, string name) => TestUtil.Field<TextBox>(f, name);
        private static TypeOfDocument5 Doc(object f) => TestUtil.Field<TypeOfDocument5>(f, "DocData");
        private static TypeOfEnvironment6 Env(object f) => TestUtil.Field<TypeOfEnvironment6>(f, "EnvInfo");
        private static void Click(FrmMain f, string button) => TestUtil.Field<Button>(f, button).PerformClick();
        /// <summary>
        /// Reads the settings back from disk, to check what FrmMain actually saved rather than what
        /// it holds in memory.
        /// </summary>
        private TypeOfEnvironment6 SavedEnv() => (TypeOfEnvironment6)data.ReadFromBinaryFile(data.GetFilePath(dataFolder, "EnvInfo.dat"));

        private static void Set(object o, string name, object v)
        {
            // Type.GetField does not return private fields declared on a base class, so each type
            // up the hierarchy is searched until the field is found.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (fi != null) { fi.SetValue(o, v); return; }
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        /// <summary>
        /// The field is read, handed to the callback as a one-element array so the callback can
        /// change it in place, and the changed value is written back with Set.
        /// </summary>
        private static void SetEnv(object o, Action<TypeOfEnvironment6[]> change)
        {
            TypeOfEnvironment6[] e = { Env(o) };
            change(e);
            Set(o, "EnvInfo", e[0]);
        }

        // 開いたダイアログを見てから DialogResult で閉じる応答
        private static Action<Form> Answer(DialogResult r, Action<Form> look) => d => { look(d); d.DialogResult = r; };

        private static string History(FrmMain f, string file, string column)
        {
            // Finds the history row by its file name; null means there is no row for that file.
            DataRow[] rows = TestUtil.Field<DataTable>(f, "dtHistory").Select("[ファイル名] = '" + file + "'");
            return rows.Length == 0 ? null : rows[0][column].ToString();
        }

        // 数量・単価を入れて欄を離れる
        private static void Enter(FrmMain f, int row, string count, string unitPrice)
        {
            Rows<TextBox>(f, "tbxCounts")[row].Text = count;
            Rows<TextBox>(f, "tbxUnitPrices")[row].Text = unitPrice;
            // Calls the leave handler directly, as if focus had left the unit price box, which is
            // when the row and the totals are recomputed.
            TestUtil.Call(f, "Price_Leave", Rows<TextBox>(f, "tbxUnitPrices")[row], EventArgs.Empty);
        }

        [Fact]
        public void StartShowsBlankDocumentOfToday()
        {
            FrmMain f = Open();
            try
            {
                // A new window shows today's date in the Japanese calendar form given by
                // ToJpCalendarString.
                Assert.Equal(data.ToJpCalendarString(DateTime.Today), Box(f, "tbxTransDate").Text);
                Assert.Equal("御中", TestUtil.Field<ComboBox>(f, "cmbKeisho").Text);
                // With no settings file the tax rate is 8, and every detail row is given it, down
                // to the last one, index 99.
                Assert.Equal("8", Doc(f).Detail[99].Tax);
                Assert.Equal(Color.FromArgb(255, 100, 170, 200), f.BackColor);
                // An unsaved document has the placeholder name "* 未保存 *", which is also the key of
                // its history row.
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
            // Settings saved in the older TypeOfEnvironment5 layout must be read and converted
            // when the main window starts.
            old.TaxPercent = 10;
            old.BackColor = Color.FromArgb(255, 1, 2, 3);
            old.titleHinmei = "商品名";
            // The list width arrays are given their sizes, 12 and 11, so the saved old settings
            // are complete.
            old.PrnCustomerListWidth = new int[12];
            old.ShousaiListWidth = old.GouseiListWidth = new int[11];
            data.SaveToBinaryFile(data.GetFilePath(dataFolder, "EnvInfo.dat"), old);
            // The first line of UnitList.dat is a header, so the table gets two units.
            File.WriteAllText(Path.Combine(dataFolder, "UnitList.dat"), "単位\r\n個\r\n箱\r\n", Sjis);
            File.WriteAllText(Path.Combine(dataFolder, "History.dat"),
                "ファイル名,最終更新,見積,納品,請求,受領,領収,合計請求,メモ,会社名,会社ID,伝票日付,合計金額\r\n" +
                "A001,24/04/01,,,,,,,,山田商事,,24/04/01,1000\r\n", Sjis);

            FrmMain f = Open();
            try
            {
                Assert.Equal(Color.FromArgb(255, 1, 2, 3), f.BackColor);
                Assert.Equal("10", Doc(f).Detail[0].Tax);
                Assert.Equal("商品名", TestUtil.Field<Label>(f, "lblHinmei").Text);
                Assert.Equal("山田商事", History(f, "A001", "会社名"));

                // 単位の候補は単位リストから。読み直しても行は重ならない
                TestUtil.Call(f, "ReadFiles", false);
                Assert.Equal(2, TestUtil.Field<DataTable>(f, "dtUnitList").Rows.Count);
                ComboBox unit = Rows<ComboBox>(f, "cmbUnits")[0];
                unit.Text = "式";
                // Opening the drop-down fills the items from the unit list but keeps text typed by
                // the user that is not in the list.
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
                Assert.Equal("4,500", Box(f, "tbxSmallSum").Text);
                Assert.Equal("360", Box(f, "tbxTax").Text);
                Assert.Equal("4,860", Box(f, "tbx_Claim").Text);

                // 非課税の行は税に入らない
                Enter(f, 1, "2", "100");
                // Ticking no-tax clears the row's Tax; its 200 is added to the subtotal (4,700)
                // but not to the tax, which stays 360.
                Rows<CheckBox>(f, "chkNoTax")[1].Checked = true;
                Assert.Equal("", Doc(f).Detail[1].Tax);
                Assert.Equal("4,700", Box(f, "tbxSmallSum").Text);
                Assert.Equal("360", Box(f, "tbxTax").Text);

                // 前回請求額 − 入金額 が繰り越される
                Box(f, "tbxBeforeClaimed").Text = "1000";
                // The 1,000 claimed before less the 400 received carries over: 4,700 + 360 + 600 =
                // 5,660.
                Box(f, "tbxBeforeReceived").Text = "400";
                Assert.Equal("5,660", Box(f, "tbx_Claim").Text);

                // 税率更新: 課税行だけ環境設定の税率に
                SetEnv(f, e => e[0].TaxPercent = 10);
                // Only taxed rows take the new 10% from the settings, so tax becomes 10% of 4,500
                // = 450 and the no-tax row stays empty.
                Click(f, "button_Tax");
                Assert.Equal("10", Doc(f).Detail[0].Tax);
                Assert.Equal("", Doc(f).Detail[1].Tax);
                Assert.Equal("450", Box(f, "tbxTax").Text);

                // スクロールで 11 行目以降、最後は 100 行目まで
                Doc(f).Detail[11].Tax = "5";
                VScrollBar bar = TestUtil.Field<VScrollBar>(f, "vScrollBar1");
                // Value 11 shows sequence 11 in the first visible row, so that row edits
                // Detail[10].
                bar.Value = 11;
                Assert.Equal("11", Rows<Label>(f, "lblSeqs")[0].Text);
                Rows<ComboBox>(f, "cmbItems")[0].Text = "ボルト";
                Assert.Equal("ボルト", Doc(f).Detail[10].ItemName);
                // Value 91 puts sequence 100 in the tenth visible row, which maps to Detail[99].
                bar.Value = 91;
                Assert.Equal("100", Rows<Label>(f, "lblSeqs")[9].Text);
                Rows<TextBox>(f, "tbxBikous")[9].Text = "最終行";
                Assert.Equal("最終行", Doc(f).Detail[99].Note);
                // Back at the top, the visible rows are filled again from the document, including
                // the no-tax check box.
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

            // A new document clears the fields, scrolls back to sequence 1, resets the totals and
            // stamps today in the unsaved placeholder's history row.
            Click(f, "btnNew");
            Assert.Equal("", Box(f, "tbxCompanyName").Text);
            Assert.Equal("1", Rows<Label>(f, "lblSeqs")[0].Text);
            Assert.Equal("0", Box(f, "tbxSmallSum").Text);
            Assert.Equal(data.GetYYMMDD(), History(f, "* 未保存 *", "最終更新"));

            // 終了は確認し、いいえなら閉じない
            using (TestUtil.Answer(TestUtil.Close(DialogResult.No))) Click(f, "btnEnd");
            Assert.True(f.Visible);
            Assert.False(File.Exists(data.GetFilePath(dataFolder, "EnvInfo.dat")));
            using (TestUtil.Answer(TestUtil.Close(DialogResult.Yes))) Click(f, "btnEnd");
            Assert.False(f.Visible);
            // Exiting with Yes hides the window and saves the settings, here with the default 8%
            // rate.
            Assert.Equal(8, SavedEnv().TaxPercent);
            f.Dispose();
        }

        [Fact]
        public void PrintButtonsHandOverDocumentAndStampHistory()
        {
            FrmMain f = Open();
            try
            {
                Box(f, "tbxCompanyName").Text = "山田商事";
                // The first six buttons open print windows that carry a LayoutFormatType equal to
                // their position in this array; btnPrt10 opens one without it.
                string[] buttons = { "btnPrt01", "btnPrt02", "btnPrt03", "btnPrt04", "btnPrt05", "btnPrt06", "btnPrt10" };
                // Null marks buttons whose printing stamps no history column.
                string[] columns = { "見積", "納品", "請求", "受領", null, null, "領収" };
                for (int i = 0; i < buttons.Length; i++)
                {
                    string company = null;
                    object layout = null;
                    using (TestUtil.Answer(Answer(DialogResult.Cancel, d =>
                    {
                        company = Doc(d).Transaction.CompanyName;
                        if (i < 6) layout = TestUtil.Field<LayoutFormatType>(d, "LayoutType");
                        // bPrinted is set as if printing had happened, which is what makes the
                        // main window stamp the history column after the dialog closes.
                        Set(d, "bPrinted", true);
                    }))) Click(f, buttons[i]);
                    Assert.Equal("山田商事", company);
                    if (i < 6) Assert.Equal((LayoutFormatType)i, layout);
                    if (columns[i] != null) Assert.Equal(data.GetYYMMDD(), History(f, "* 未保存 *", columns[i]));
                }
                // A print window saves its print settings to a .dat file named after the form
                // type; the finally block deletes them.
                Assert.True(File.Exists(Path.Combine(dataFolder, "MITSUMORI.dat")));

                // 前回請求額があれば確認し、取り消しなら印刷しない、OK なら消して印刷
                Box(f, "tbxBeforeClaimed").Text = "1,000";
                bool opened = false;
                Action<Form> print = d => { opened = true; d.DialogResult = DialogResult.Cancel; };
                // With an earlier claimed amount, the invoice button asks first; Cancel stops
                // before the print window opens and keeps the amount.
                using (TestUtil.Answer(TestUtil.Close(DialogResult.Cancel), print)) Click(f, "btnPrt03");
                Assert.False(opened);
                Assert.Equal(1000m, Doc(f).PriceCalc.BeforeClaimed);
                // OK clears the earlier claimed amount in the document and in the field, then
                // opens the print window.
                using (TestUtil.Answer(TestUtil.Close(DialogResult.OK), print)) Click(f, "btnPrt03");
                Assert.True(opened);
                Assert.Equal(0m, Doc(f).PriceCalc.BeforeClaimed);
                Assert.Equal("0", Box(f, "tbxBeforeClaimed").Text);
            }
            finally
            {
                Quit(f);
                // 保存された印刷設定は他のテストに残さない
                foreach (string name in new[] { "MITSUMORI", "NOUHIN", "SEIKYU", "ZYURYO", "CYUMON", "HACHU", "RECIPT" })
                {
                    File.Delete(Path.Combine(dataFolder, name + ".dat"));
                }
            }
        }

        [Fact]
        public void AddressAndFaxGetTheChosenAddresses()
        {
            FrmMain f = Open();
            try
            {
                // The own company name is set in the settings so choice 4 below has a name to hand
                // over.
                SetEnv(f, e => e[0].CompanyName = "自社");
                Box(f, "tbxCompanyName").Text = "山田商事";
                List<TypeOfCustomerInfo3> list = null;
                int mode = 0;

                // 自社 (4) → 宛名印刷
                using (TestUtil.Answer(Answer(DialogResult.OK, d => Set(d, "nSelect", 4)),
                    Answer(DialogResult.OK, d => Set(d, "Target", 0)),
                    Answer(DialogResult.Cancel, d =>
                    {
                        list = TestUtil.Field<List<TypeOfCustomerInfo3>>(d, "infoCustomeres");
                        mode = TestUtil.Field<int>(d, "nPrintMode");
                    }))) Click(f, "btnPrt30");
                Assert.Equal("自社", list[0].Name);
                Assert.Equal(4, mode);

                // 作業中の取引先 (3) → FAX 送付状
                using (TestUtil.Answer(Answer(DialogResult.OK, d => Set(d, "nSelect", 3)),
                    Answer(DialogResult.OK, d => Set(d, "Target", 2)),
                    Answer(DialogResult.OK, d => Set(d, "nSelect", 1)),
                    Answer(DialogResult.Cancel, d =>
                    {
                        list = TestUtil.Field<List<TypeOfCustomerInfo3>>(d, "infoCustomeres");
                        mode = TestUtil.Field<int>(d, "nSelect");
                    }))) Click(f, "btnPrt30");
                Assert.Equal("山田商事", list[0].Name);
                Assert.Equal(1, mode);
            }
            finally { Quit(f); }
        }

        [Fact]
        public void SettingsDialogsAreTakenOnOkAndSaved()
        {
            FrmMain f = Open();
            try
            {
                // 1.5 × 333 = 499.5, which the default rounding cuts to 499.
                Enter(f, 0, "1.5", "333");
                Assert.Equal("499", Doc(f).Detail[0].Price);

                // 環境設定: 端数処理が変われば金額を計算し直し、見出しと背景色も変える
                using (TestUtil.Answer(Answer(DialogResult.OK, d => SetEnv(d, e =>
                {
                    // Rounding up gives 500 instead of 499, so the OK must recompute the row and
                    // the subtotal with the new setting.
                    e[0].PriceRound = RoundProcessing.RoundUp;
                    e[0].BackColor = Color.FromArgb(255, 10, 20, 30);
                    e[0].titleTani = "単位名";
                })))) Click(f, "btnSetEnv");
                Assert.Equal("500", Rows<TextBox>(f, "tbxPrices")[0].Text);
                Assert.Equal("500", Box(f, "tbxSmallSum").Text);
                Assert.Equal(Color.FromArgb(255, 10, 20, 30), f.BackColor);
                Assert.Equal("単位名", TestUtil.Field<Label>(f, "lblTani").Text);
                Assert.Equal(RoundProcessing.RoundUp, SavedEnv().PriceRound);

                // 自社情報: OK で取り込んで保存、取り消しなら元のまま
                Box(f, "tbxCompanyName").Text = "山田商事";
                string docCompany = null;
                // The personal settings dialog is opened twice: OK takes and saves its company
                // name, Cancel must leave it as it was.
                foreach (DialogResult r in new[] { DialogResult.OK, DialogResult.Cancel })
                {
                    using (TestUtil.Answer(Answer(r, d =>
                    {
                        // The dialog gets the current document, so the document's customer name is
                        // visible inside it.
                        docCompany = Doc(d).Transaction.CompanyName;
                        SetEnv(d, e => e[0].CompanyName = r == DialogResult.OK ? "自社" : "取消");
                    }))) Click(f, "btnSetPersonal");
                }
                Assert.Equal("山田商事", docCompany);
                Assert.Equal("自社", Env(f).CompanyName);
                Assert.Equal("自社", SavedEnv().CompanyName);
            }
            finally { Quit(f); }
        }

        [Fact]
        public void ListDialogsEditTablesThatAreSaved()
        {
            FrmMain f = Open();
            try
            {
                // 品名・単位リスト
                using (TestUtil.Answer(Answer(DialogResult.Cancel, d =>
                {
                    // The columns added are code, item name, quantity, unit, unit price and note;
                    // the dialog is closed with Cancel, yet both lists must be saved.
                    TestUtil.Field<DataTable>(d, "dtItem").Rows.Add("A1", "ボルト", "", "本", "120", "M8");
                    TestUtil.Field<DataTable>(d, "dtUnit").Rows.Add("本");
                }))) Click(f, "btnItemList");
                Assert.Contains("ボルト", File.ReadAllText(Path.Combine(dataFolder, "ItemList.dat"), Sjis));
                Assert.Contains("本", File.ReadAllText(Path.Combine(dataFolder, "UnitList.dat"), Sjis));

                // 品名欄を続けて 2 回押すと品目選択、選んだ品目が押した行に入る
                ComboBox item = Rows<ComboBox>(f, "cmbItems")[2];
                Rows<TextBox>(f, "tbxCounts")[2].Text = "3";
                Rows<TextBox>(f, "tbxUnitPrices")[2].Text = "1,500";
                // Typing count and price already fills the amount before the field is left.
                Assert.Equal("4,500", Rows<TextBox>(f, "tbxPrices")[2].Text);   // 入力だけで金額 (欄を離れる前に)
                // Entering the row first and then two single clicks in a row is what opens item
                // selection; the first click only opens nothing.
                TestUtil.Call(f, "Row_Enter", item, EventArgs.Empty);
                MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
                TestUtil.Call(f, "cmbItem_MouseDoubleClick", item, click);
                // Choosing item 0 fills name, unit, unit price and note into the row that was
                // clicked.
                using (TestUtil.Answer(Answer(DialogResult.OK, d => Set(d, "selectItem", 0))))
                {
                    TestUtil.Call(f, "cmbItem_MouseDoubleClick", item, click);
                }
                Assert.Equal("ボルト", item.Text);
                Assert.Equal("本", Doc(f).Detail[2].Unit);
                Assert.Equal("120", Rows<TextBox>(f, "tbxUnitPrices")[2].Text);
                Assert.Equal("M8", Doc(f).Detail[2].Note);
                // 選んだ単価で行の金額と合計がすぐ変わる
                Assert.Equal("360", Rows<TextBox>(f, "tbxPrices")[2].Text);
                Assert.Equal("360", Doc(f).Detail[2].Price);
                Assert.Equal("360", Box(f, "tbxSmallSum").Text);
                Assert.Equal("28", Box(f, "tbxTax").Text);
                Assert.Equal("388", Box(f, "tbx_Claim").Text);

                // 取引先、履歴: 閉じた後に保存する
                DataTable passed = null;
                // The customer dialog works on the main window's own table, not a copy, and
                // Customer.dat is written after it closes.
                using (TestUtil.Answer(Answer(DialogResult.Cancel, d => passed = TestUtil.Field<DataTable>(d, "dtCustomer")))) Click(f, "btnSetCustomer");
                Assert.Same(TestUtil.Field<DataTable>(f, "dtCustomer"), passed);
                Assert.True(File.Exists(Path.Combine(dataFolder, "Customer.dat")));

                Click(f, "btnNew");
                // After btnNew the unsaved document's row is first in the history dialog; a memo
                // typed there must be saved to History.dat.
                using (TestUtil.Answer(Answer(DialogResult.Cancel, d => TestUtil.Field<DataTable>(d, "dtHist").Rows[0]["メモ"] = "メモ1"))) Click(f, "btnHistoryList");
                Assert.Contains("メモ1", File.ReadAllText(Path.Combine(dataFolder, "History.dat"), Sjis));
            }
            finally { Quit(f); }
        }

        [Fact]
        public void BackupRestoreReloadsAndLayoutGetsItsFolder()
        {
            FrmMain f = Open();
            try
            {
                // 復元 (Result 2) の後は読み直す
                File.WriteAllText(Path.Combine(dataFolder, "UnitList.dat"), "単位\r\n個\r\n", Sjis);
                // Result 2 reports a restore, after which the main window reads the files again,
                // so the unit list written before shows up.
                using (TestUtil.Answer(Answer(DialogResult.OK, d => Set(d, "Result", 2)))) Click(f, "btnBackup");
                Assert.Equal("個", TestUtil.Field<DataTable>(f, "dtUnitList").Rows[0][0]);

                // 受領書 (1) の横 → LayoutLst の 3 行目
                int type = -1;
                string folder = null, initial = null;
                // Layout type 1 in landscape must open the manager with data type 3 and the
                // jyuryou\Yoko folder; a standard name set inside the manager must be saved.
                using (TestUtil.Answer(Answer(DialogResult.OK, d => { Set(d, "LayoutType", 1); Set(d, "LandScale", true); }),
                    Answer(DialogResult.Cancel, d =>
                    {
                        type = TestUtil.Field<int>(d, "DataType");
                        folder = TestUtil.Field<string>(d, "LayoutFolder");
                        initial = TestUtil.Field<string>(d, "InitialFileName");
                        SetEnv(d, e => e[0].StdTempJyuryouYoko = "受領書標準-横.tpf");
                    }))) Click(f, "btnLayout");
                Assert.Equal(3, type);
                Assert.EndsWith(@"jyuryou\Yoko", folder);
                Assert.Equal("受領書標準-横.tpf", initial);
                Assert.Equal("受領書標準-横.tpf", SavedEnv().StdTempJyuryouYoko);
            }
            finally { Quit(f); }
        }

        [Fact]
        public void SaveThenReadBringsTheDocumentBack()
        {
            const string name = "主画面テスト";
            FrmMain f = Open();
            try
            {
                Box(f, "tbxCompanyName").Text = "山田商事";
                Enter(f, 0, "2", "500");
                // btn_SaveNew saves under the typed name; the document file appears and the
                // history row moves from the placeholder to that name with the document date and
                // the total of 2 × 500.
                using (TestUtil.Answer(d =>
                {
                    TestUtil.Field<TextBox>(d, "tbxFileName").Text = name;
                    TestUtil.Field<Button>(d, "btn_SaveNew").PerformClick();
                })) Click(f, "btnSave");
                Assert.True(File.Exists(data.GetFilePath(data.GetFilesFolderPath(), name + ".EM1")));
                Assert.Equal(name, TestUtil.Field<string>(f, "StrCurFileName"));
                Assert.Equal(data.GetYYMMDD(), History(f, name, "伝票日付"));
                Assert.Equal("1,000", History(f, name, "合計金額"));
                Assert.Null(History(f, "* 未保存 *", "ファイル名"));

                // 開き直して新規の後に読み出す (警告 → 読出条件 → 一覧から開く)
                Quit(f);
                f = Open();
                Click(f, "btnNew");
                // Three answers in turn: Yes to the warning, OK in the read conditions, and in the
                // list the row whose first cell is the saved name is opened.
                using (TestUtil.Answer(TestUtil.Close(DialogResult.Yes),
                    d => TestUtil.Field<Button>(d, "btnOK").PerformClick(),
                    d =>
                    {
                        DataGridView grid = TestUtil.Field<DataGridView>(d, "dataGridView1");
                        foreach (DataGridViewRow row in grid.Rows)
                        {
                            if (name.Equals(row.Cells[0].Value)) grid.CurrentCell = row.Cells[0];
                        }
                        TestUtil.Field<Button>(d, "btn_Open").PerformClick();
                    })) Click(f, "btnRead");
                Assert.Equal("山田商事", Box(f, "tbxCompanyName").Text);
                Assert.Equal("1,000", Box(f, "tbxSmallSum").Text);
                Assert.Equal(name, TestUtil.Field<string>(f, "StrCurFileName"));
                Assert.Null(History(f, "* 未保存 *", "ファイル名"));

                // 読んだままなら「日付／コード／会社名が変更」にはならない
                bool changed = true;
                // bCheck tells whether the save dialog saw the date, code or customer name changed
                // since reading; for an untouched document it must be false.
                using (TestUtil.Answer(d =>
                {
                    changed = TestUtil.Field<bool>(d, "bCheck");
                    TestUtil.Field<Button>(d, "btn_Close").PerformClick();
                })) Click(f, "btnSave");
                Assert.False(changed);
            }
            finally { Quit(f); }
        }

        [Fact]
        public void ReadByCustomerLeavesTheHistoryOfTheOpenDocument()
        {
            // The customer database gets two customers; the first gets ID 1, which the history
            // rows and the checks below use.
            CustomerTests.FreshDb("株式会社テスト商事", "有限会社サンプル工業");
            string today = data.GetYYMMDD(), hist = "ファイル名,最終更新,見積,納品,請求,受領,領収,合計請求,メモ,会社名,会社ID,伝票日付,合計金額\r\n";
            foreach (string[] d in new[] { new[] { "読出A", "株式会社テスト商事" }, new[] { "読出B", "有限会社サンプル工業" } })
            {
                TypeOfDocument5 doc = new TypeOfDocument5();
                doc.Transaction.CompanyName = d[1];
                data.SaveToBinaryFile(data.GetFilePath(data.GetFilesFolderPath(), d[0] + ".EM1"), doc);
                // Each history row gets the customer name, the customer ID 1 and today's date as
                // last update and document date.
                hist += d[0] + "," + today + ",,,,,,,," + d[1] + ",1," + today + ",\r\n";
            }
            File.WriteAllText(Path.Combine(dataFolder, "History.dat"), hist, Sjis);
            FrmMain f = Open();
            try
            {
                // Setting the file name stands in for having the first document open.
                Set(f, "StrCurFileName", "読出A");   // A を開いている
                string listed = null;
                // Warning Yes, conditions by customer (nList 1), the second customer picked in the
                // grid, and the history list, whose first row must be the second document.
                using (TestUtil.Answer(TestUtil.Close(DialogResult.Yes), Answer(DialogResult.OK, d => Set(d, "nList", 1)),
                    d =>
                    {
                        DataGridView grid = TestUtil.Field<DataGridView>(d, "dataGridView1");
                        grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => "有限会社サンプル工業".Equals(r.Cells["_CompanyName"].Value)).Cells[1];
                        TestUtil.Field<Button>(d, "btnSelect").PerformClick();
                    },
                    Answer(DialogResult.Cancel, d => listed = TestUtil.Field<DataTable>(d, "dtHist").Rows[0]["ファイル名"].ToString()))) Click(f, "btnRead");
                Assert.Equal("読出B", listed);
                // 探すために選んだ取引先は開いている伝票の履歴に書かない
                Assert.Equal("株式会社テスト商事", History(f, "読出A", "会社名"));
                Assert.Equal("1", History(f, "読出A", "会社ID"));
                Assert.Contains("読出A," + today + ",,,,,,,,株式会社テスト商事,1,", File.ReadAllText(Path.Combine(dataFolder, "History.dat"), Sjis));
            }
            finally { Quit(f); }
        }

        // 保存で名前を空にする → メッセージ → 閉じる。閉じたダイアログを弱く返す (ここの変数が掴まないよう別メソッド)
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static WeakReference SaveWithEmptyName(FrmMain f)
        {
            // The message box shown for the empty name is nested inside the save dialog's
            // ShowDialog.
            Form dlg = null;
            bool told = false;
            using (TestUtil.Answer(
                d =>
                {
                    dlg = d;
                    TestUtil.Field<TextBox>(d, "tbxFileName").Text = "";
                    // The click is posted with BeginInvoke so it runs in the dialog's own message
                    // loop after this handler returns.
                    d.BeginInvoke((Action)(() => TestUtil.Field<Button>(d, "btn_SaveNew").PerformClick()));
                },
                m =>
                {
                    told = true;
                    // The message box's Owner is set to the save dialog, so closing the dialog
                    // afterwards also has to deal with its owned message box.
                    m.Owner = dlg;   // 画面では Mono がアクティブな保存画面をメッセージの Owner にする (テストの Xvfb にはアクティブな窓がない)
                    m.DialogResult = DialogResult.OK;
                    // The close is posted to the dialog, so it runs after the message box has
                    // returned.
                    dlg.BeginInvoke((Action)(() => TestUtil.Field<Button>(dlg, "btn_Close").PerformClick()));
                })) Click(f, "btnSave");
            Assert.True(told);
            Assert.True(dlg.IsDisposed);
            // Only a weak reference is returned, so the caller can check that the closed dialog
            // can be collected.
            return new WeakReference(dlg);
        }

        [Fact]
        public void DialogThatShowedAMessageIsDisposedAndTheProgramGoesOn()
        {
            FrmMain f = Open();
            try
            {
                WeakReference dlg = SaveWithEmptyName(f);
                // 閉じたダイアログが集められても (ファイナライザ) プログラムは続く
                for (int i = 0; i < 3; i++)
                {
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    Application.DoEvents();
                }
                Assert.False(dlg.IsAlive);
                // A second save dialog, opened and closed normally, shows the main window still
                // responds.
                using (TestUtil.Answer(d => TestUtil.Field<Button>(d, "btn_Close").PerformClick())) Click(f, "btnSave");
                Assert.True(f.Visible);
            }
            finally { Quit(f); }
        }

        // 閉じるボタンを押す。閉じずに例外が出たら errors に入れてダイアログを隠す (テストが止まらないように)
        private static void Shut(Form d, string button, List<Exception> errors)
        {
            System.Threading.ThreadExceptionEventHandler keep = (s, e) => errors.Add(e.Exception);
            // The handler is attached only while the click runs, so it collects exceptions
            // reported through Application.ThreadException during this close and no others.
            Application.ThreadException += keep;
            TestUtil.Field<Button>(d, button).PerformClick();
            Application.ThreadException -= keep;
            if (d.Visible) d.Hide();
        }

        // 履歴と品名・単位: 1 回目に 1 行、2 回目に残りの 1 行を消すと閉じて空の一覧が保存される (前回のダイアログは破棄済み)
        [Fact]
        public void LastRowDeletedOnASecondVisitIsSaved()
        {
            File.WriteAllText(Path.Combine(dataFolder, "History.dat"),
                "ファイル名,最終更新,見積,納品,請求,受領,領収,合計請求,メモ,会社名,会社ID,伝票日付,合計金額\r\n" +
                "doc1,24/04/01,,,,,,,,甲社,,24/04/01,\r\ndoc2,24/04/02,,,,,,,,乙社,,24/04/02,\r\n", Sjis);
            // Both item rows have only a code; the unit list has two units after its header.
            File.WriteAllText(Path.Combine(dataFolder, "ItemList.dat"), "コード,品名,数量,単位,単価,備考\r\nA01,,,,,\r\nA02,,,,,\r\n", Sjis);
            File.WriteAllText(Path.Combine(dataFolder, "UnitList.dat"), "単位\r\n個\r\n箱\r\n", Sjis);
            var errors = new List<Exception>();
            FrmMain f = Open();
            try
            {
                // 品目選択 (同じ品名リストを表示) を取り消してから
                using (TestUtil.Answer(TestUtil.Close(DialogResult.Cancel))) TestUtil.Call(f, "ItemSelect");
                // Row 1 is deleted on the first visit, then row 0, the only one left, on the
                // second; each visit opens a new dialog.
                foreach (int row in new[] { 1, 0 })
                {
                    // 行をクリックして削除 (履歴は確認に Yes)、閉じる
                    using (TestUtil.Answer(d =>
                    {
                        DataGridView grid = TestUtil.Field<DataGridView>(d, "dataGridView1");
                        grid.CurrentCell = grid.Rows[row].Cells[0];
                        using (TestUtil.Answer(TestUtil.Close(DialogResult.Yes))) TestUtil.Field<Button>(d, "btn_Delete").PerformClick();
                        Shut(d, "btn_Close", errors);
                    })) Click(f, "btnHistoryList");
                    using (TestUtil.Answer(d =>
                    {
                        foreach (string list in new[] { "Item", "Unit" })
                        {
                            DataGridView grid = TestUtil.Field<DataGridView>(d, "dgv" + list);
                            grid.CurrentCell = grid.Rows[row].Cells[0];
                            TestUtil.Field<Button>(d, "btn" + list + "Del").PerformClick();
                        }
                        Shut(d, "btnClose", errors);
                    })) Click(f, "btnItemList");
                }
                Assert.Empty(errors);
                foreach (string file in new[] { "History.dat", "ItemList.dat", "UnitList.dat" })
                {
                    // After both visits each file holds just its header line.
                    Assert.Single(File.ReadAllLines(Path.Combine(dataFolder, file), Sjis));
                }
                // No history or item list dialog may stay open after the visits.
                Assert.False(Application.OpenForms.Cast<Form>().Any(d => d is frmHistory || d is frmItemList));
            }
            finally { Quit(f); }
        }

        // 請求書を印刷した伝票 (ファイルと履歴) を作っておく
        private void SaveInvoices(params string[] items)
        {
            // Every saved document gets a history row with today as last update, invoice date and
            // document date.
            string hist = "ファイル名,最終更新,見積,納品,請求,受領,領収,合計請求,メモ,会社名,会社ID,伝票日付,合計金額\r\n";
            string today = data.GetYYMMDD();
            TypeOfEnvironment6 env = new TypeOfEnvironment6();
            data.InitEnvData(ref env);
            foreach (string item in items)
            {
                TypeOfDocument5 doc = new TypeOfDocument5();
                data.InitDocData(ref doc, ref env);
                doc.Transaction.CompanyName = "山田商事";
                doc.Detail[0].ItemName = item;
                // A three-character item name gets a price of 1,000, any other 300, so "ボルト" and
                // "ナ" give 1,000 and 300.
                doc.Detail[0].Price = item.Length == 3 ? "1,000" : "300";
                data.SaveToBinaryFile(data.GetFilePath(data.GetFilesFolderPath(), "合計" + item + ".EM1"), doc);
                hist += "合計" + item + "," + today + ",,," + today + ",,,,,山田商事,," + today + ",\r\n";
            }
            File.WriteAllText(Path.Combine(dataFolder, "History.dat"), hist, Sjis);
        }

        // 条件画面: 全取引先、昨日から明日まで
        private static readonly Action<Form> Period = Answer(DialogResult.OK, d =>
        {
            Set(d, "nList", 2);
            Set(d, "startDate", DateTime.Today.AddDays(-1));
            Set(d, "endDate", DateTime.Today.AddDays(1));
        });

        [Fact]
        public void CombinedInvoiceMergesChosenDocuments()
        {
            SaveInvoices("ボルト", "ナ");
            // 二つ目は端数処理の違う伝票、環境設定の税率は伝票 (8%) と違う 10%
            string nut = data.GetFilePath(data.GetFilesFolderPath(), "合計ナ.EM1");
            TypeOfDocument5 other = (TypeOfDocument5)data.ReadFromBinaryFile(nut);
            // The second document rounds tax up while the first keeps the default, so the merge
            // shows whose settings are used.
            other.PriceCalc.TaxRound = RoundProcessing.RoundUp;
            data.SaveToBinaryFile(nut, other);
            FrmMain f = Open();
            try
            {
                SetEnv(f, e => e[0].TaxPercent = 10);
                Set(f, "StrCurFileName", "作業中");
                int top = f.Top;
                TypeOfDocument5 merged = default(TypeOfDocument5);
                // Four dialogs: the period, the selection of rows 0 and 1, a message closed with
                // OK, and the print window, from which the merged document is taken and bPrinted
                // and GouseiFormat are set.
                using (TestUtil.Answer(Period,
                    Answer(DialogResult.OK, d =>
                    {
                        TestUtil.Field<List<int>>(d, "SelectRows").AddRange(new[] { 0, 1 });
                    }),
                    TestUtil.Close(DialogResult.OK),
                    Answer(DialogResult.Cancel, d =>
                    {
                        merged = Doc(d);
                        Set(d, "bPrinted", true);
                        Set(d, "GouseiFormat", 1);
                    }))) Click(f, "btnReadGousei");
                Assert.Equal("ボルト", merged.Detail[0].ItemName);
                Assert.Equal("ナ", merged.Detail[1].ItemName);
                // 「最初に読み込んだファイルの設定で計算」: 税率も端数処理も一つ目の伝票のまま
                Assert.Equal(new object[] { 8, RoundProcessing.RoundDown }, new object[] { merged.PriceCalc.BaseTaxPercent, merged.PriceCalc.TaxRound });
                // Printing the merged invoice stamps the combined invoice column of each merged
                // document, here the second one.
                Assert.Equal(data.GetYYMMDD(), History(f, "合計ナ", "合計請求"));
                // The format chosen in the print window is kept by the main window.
                Assert.Equal(1, TestUtil.Field<int>(f, "GouseiFormat"));
                // 作業中の伝票とメイン画面はそのまま
                Assert.Equal("作業中", TestUtil.Field<string>(f, "StrCurFileName"));
                // The main window keeps its open document and does not move.
                Assert.Equal(top, f.Top);
            }
            finally { Quit(f); }
        }

        [Fact]
        public void ListPrintTakesRowsWithoutDocumentDate()
        {
            // 伝票日付の無い古い履歴: 請求の日付がある行と、合計請求だけの行
            SaveInvoices("ボルト", "ナ");
            CustomerTests.FreshDb("山田商事");
            string today = data.GetYYMMDD();
            // Neither row has a document date; one has an invoice date, the other only a combined
            // invoice date.
            File.WriteAllText(Path.Combine(dataFolder, "History.dat"), "ファイル名,最終更新,見積,納品,請求,受領,領収,合計請求,メモ,会社名,会社ID,伝票日付,合計金額\r\n"
                + "合計ボルト," + today + ",,," + today + ",,,,,山田商事,,,\r\n" + "合計ナ," + today + ",,,,,," + today + ",,山田商事,,,\r\n", Sjis);
            FrmMain f = Open();
            try
            {
                string[] listed = null;
                // List type 1 by customer over the period, then the customer picked in the grid;
                // the list window is read and closed.
                using (TestUtil.Answer(Answer(DialogResult.OK, d => { Set(d, "nType", 1); Period(d); Set(d, "nList", 1); }),
                    d =>
                    {
                        DataGridView grid = TestUtil.Field<DataGridView>(d, "dataGridView1");
                        grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => "山田商事".Equals(r.Cells["_CompanyName"].Value)).Cells[1];
                        TestUtil.Field<Button>(d, "btnSelect").PerformClick();
                    },
                    Answer(DialogResult.Cancel, d => listed = TestUtil.Field<DataTable>(d, "dt").Rows.Cast<DataRow>().Select(r => r["取引先名"] + " " + r["金額"]).ToArray())))
                    Click(f, "btnPrt40");
                // Only the row with the invoice date is listed, with its amount of 1,000.
                Assert.Equal(new[] { "山田商事 1,000" }, listed);
            }
            finally { Quit(f); }
        }

        [Fact]
        public void ListPrintShowsInvoicesOfThePeriodAndOpensOne()
        {
            SaveInvoices("ボルト", "ナ");
            FrmMain f = Open();
            try
            {
                int rows = 0;
                string total = null, opened = null;
                // The last two answers belong to the document opened from the list: its main
                // window's file name is read, and a prompt is closed with Cancel.
                using (TestUtil.Answer(d => { Set(d, "nType", 1); Period(d); },
                    Answer(DialogResult.OK, d =>
                    {
                        rows = TestUtil.Field<DataTable>(d, "dt").Rows.Count;
                        total = TestUtil.Field<string>(d, "strGoukei");
                        // Choosing index 1 must open the second invoice's file.
                        Set(d, "nSelectIndex", 1);
                    }),
                    Answer(DialogResult.Cancel, d => opened = TestUtil.Field<string>(d, "StrCurFileName")),
                    TestUtil.Close(DialogResult.Cancel))) Click(f, "btnPrt40");
                Assert.Equal(2, rows);
                // The total is 1,000 + 300 = 1,300.
                Assert.Equal("1,300", total);
                Assert.Equal(data.GetFilePath(data.GetFilesFolderPath(), "合計ナ.EM1"), opened);
            }
            finally { Quit(f); }
        }
    }
}
