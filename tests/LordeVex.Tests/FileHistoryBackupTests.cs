/*
 * Exercises the file save, file read, read-conditions, history and backup forms against a test
 * data root, copying the steps the main form takes around each of them. Tests fill a DataTable
 * with the 13 history columns, click buttons reached through TestUtil.Field, and answer message
 * boxes and file dialogs with TestUtil.Answer callbacks, listed in the order the dialogs are
 * expected to open. The read test filters history rows by slip date the way the caller does, then
 * checks that the read form returns the saved document unchanged. Files created under the Files,
 * image and temp folders are deleted at the end of each test.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LordeVex.Tests
{
    /// <summary>読出・保存・履歴・バックアップ</summary>
    public class FileHistoryBackupTests
    {
        /// <summary>
        /// Used for folder paths, default slip data, binary document files and saving the history
        /// as CSV.
        /// </summary>
        readonly LordeVexData io = new LordeVexData();
        readonly string files;

        public FileHistoryBackupTests()
        {
            TestUtil.DataRoot();
            // FrmMain のコンストラクタと同じく Files フォルダを作っておく
            files = io.GetFilesFolderPath();
            // CreateDirectory does nothing if the folder already exists, so every test instance
            // can call it.
            Directory.CreateDirectory(files);
        }

        /// <summary>FrmMain.dtHistory と同じ 13 列</summary>
        static DataTable NewHistory()
        {
            // Columns added by name are string columns, so dates and amounts are stored as text
            // and parsed where needed.
            var dt = new DataTable();
            foreach (string c in new[] { "ファイル名", "最終更新", "見積", "納品", "請求", "受領", "領収", "合計請求", "メモ", "会社名", "会社ID", "伝票日付", "合計金額" })
                dt.Columns.Add(c);
            return dt;
        }

        static void Click(Form f, string button)
        {
            TestUtil.Field<Button>(f, button).PerformClick();
        }

        /// <summary>Mono のファイルダイアログでファイル名を入れて保存/開くを押す応答</summary>
        static Action<Form> Pick(string path)
        {
            return d =>
            {
                // The first pass puts the path into the editable file name combo box, and the
                // second presses Save or Open. Matching both captions lets one helper serve both
                // backup and restore.
                foreach (Control c in d.Controls)
                    if (c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown) c.Text = path;
                foreach (Control c in d.Controls)
                    if (c is Button && (c.Text == "Save" || c.Text == "Open")) ((Button)c).PerformClick();
            };
        }

        [Fact]
        public void SaveThenReadBackBySlipDate()
        {
            var env = new TypeOfEnvironment6();
            io.InitEnvData(ref env);
            var doc = new TypeOfDocument5();
            io.InitDocData(ref doc, ref env);
            doc.Transaction.CompanyName = "株式会社見本";
            doc.Transaction.ReceiptNo = "No.12";
            doc.Detail[0].ItemName = "机";
            doc.Detail[0].Count = "2";
            doc.Detail[0].Price = "20,000";
            // Filling detail row 99 as well as row 0 lets the comparison below cover the far end
            // of the detail array.
            doc.Detail[99].Note = "最終行";
            DataTable hist = NewHistory();

            // 保存 (btnSave_Click)
            var save = new frmFileSave2 { dtHist = hist, DocData = doc };
            save.tbxFileName.Text = "読出テスト";
            save.bCheck = false;
            save.Show();
            // The name is kept after saving. The history row the main form would add is built by
            // hand below.
            Click(save, "btn_SaveNew");
            Assert.Equal("読出テスト", save.tbxFileName.Text);
            // FrmMain: MergeHistory と UpdHistory("伝票日付"/"最終更新")
            string today = io.GetYYMMDD();
            // Both date cells hold today's value in GetYYMMDD form, which DateTime.Parse below
            // must accept.
            hist.Rows.Add("読出テスト", today, "", "", "", "", "", "", "", "株式会社見本", "", today, "20,000");

            // 読出条件 (btnRead_Click: 初回は new DateTime() が渡る)
            var cond = new frmReadConditions { nList = 0, nDateType = 0, nRangeType = 0, startDate = new DateTime(), endDate = new DateTime() };
            using (TestUtil.Answer(d =>
            {
                // Choosing slip date with range index 1 comes back as nDateType 2, as asserted
                // below.
                TestUtil.Field<RadioButton>(d, "rdoDateSlip").Checked = true;
                TestUtil.Field<ComboBox>(d, "cmbRange").SelectedIndex = 1;  // 今日
                Click(d, "btnOK");
            }))
                Assert.Equal(DialogResult.OK, cond.ShowDialog());
            Assert.Equal(2, cond.nDateType);
            // 呼び出し側の絞り込み (伝票日付が期間内の行)
            DateTime startDate = cond.startDate, endDate = cond.endDate;
            // The range is widened to whole days, from 00:00:00 to 23:59:59, so a row dated today
            // falls inside.
            DateTime s = DateTime.Parse(startDate.ToShortDateString() + " 00:00:00");
            DateTime e = DateTime.Parse(endDate.ToShortDateString() + " 23:59:59");
            DataTable found = hist.Clone();
            foreach (DataRow r in hist.Rows)
            {
                DateTime d = DateTime.Parse(r["伝票日付"].ToString());
                if (s <= d && d <= e) found.ImportRow(r);
            }

            var read = new frmFileRead2 { dtHist = found };
            Assert.Equal("", read.readFileName);
            read.Show();
            // The read grid shows the company name in its fourth column, whereas the history table
            // keeps it in the tenth.
            Assert.Equal("株式会社見本", TestUtil.Field<DataGridView>(read, "dataGridView1").Rows[0].Cells[3].Value);
            Click(read, "btn_Open");
            Assert.Equal(DialogResult.OK, read.DialogResult);
            Assert.Equal("読出テスト", read.readFileName);
            TypeOfDocument5 got = read.DocData;
            Assert.Equal(doc.Transaction, got.Transaction);
            Assert.Equal(doc.Detail, got.Detail);
            File.Delete(Path.Combine(files, "読出テスト.EM1"));
        }

        [Fact]
        public void SaveAsksBeforeOverwritingAnotherFileAndCancelKeepsTheName()
        {
            string other = Path.Combine(files, "他の見積.EM1");
            var otherDoc = new TypeOfDocument5();
            otherDoc.Transaction.CompanyName = "他社";
            // An existing file belonging to another company shows that cancelling the overwrite
            // prompt leaves its contents unchanged.
            io.SaveToBinaryFile(other, otherDoc);
            var doc = new TypeOfDocument5();
            doc.Transaction.CompanyName = "自社";

            var save = new frmFileSave2 { dtHist = NewHistory(), DocData = doc };
            // The name set before Show is the one handed back when nothing is saved, while the
            // name typed after Show is the save target.
            save.tbxFileName.Text = "* 未保存 *";
            save.Show();
            save.tbxFileName.Text = "他の見積";
            bool asked = false;
            using (TestUtil.Answer(m => { asked = true; m.DialogResult = DialogResult.Cancel; }))
                Click(save, "btn_SaveNew");
            Assert.True(asked);
            Assert.Equal("他社", ((TypeOfDocument5)io.ReadFromBinaryFile(other)).Transaction.CompanyName);
            // The save form's grid shows all 13 history columns.
            Assert.Equal(13, TestUtil.Field<DataGridView>(save, "dataGridView1").Columns.Count);
            // ×で閉じても保存していなければ元の名前を返す
            save.Close();
            Assert.Equal("* 未保存 *", save.tbxFileName.Text);
            File.Delete(other);
        }

        [Fact]
        public void SaveThatCannotWriteSaysSoAndKeepsTheName()
        {
            var save = new frmFileSave2 { dtHist = NewHistory(), DocData = new TypeOfDocument5() };
            save.tbxFileName.Text = "* 未保存 *";
            save.Show();
            save.tbxFileName.Text = new string('見', 90);   // ファイル名に長すぎて書けない
            string caption = null;
            using (TestUtil.Answer(m => { caption = m.Text; m.DialogResult = DialogResult.OK; }))
                Click(save, "btn_SaveNew");
            // The error message carries the caption 保存, and the form stays open for another try.
            Assert.Equal("保存", caption);
            Assert.True(save.Visible);
            save.Close();
            Assert.Equal("* 未保存 *", save.tbxFileName.Text);
        }

        [Fact]
        public void ReadConditionsResolvePresetAndFollowTheCallerOnReshow()
        {
            var cond = new frmReadConditions { startDate = new DateTime(), endDate = new DateTime() };
            using (TestUtil.Answer(d =>
            {
                TestUtil.Field<RadioButton>(d, "rdoCustomer").Checked = true;
                TestUtil.Field<RadioButton>(d, "rdoDateLast").Checked = true;
                TestUtil.Field<ComboBox>(d, "cmbRange").SelectedIndex = 3;  // 先月
                Click(d, "btnOK");
            }))
                Assert.Equal(DialogResult.OK, cond.ShowDialog());
            // Range index 3 resolves to the whole previous month: it starts on the first of that
            // month and ends the day before the first of the current month. rdoCustomer gives
            // nList 1 and rdoDateLast gives nDateType 1.
            DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            Assert.Equal(new object[] { 1, 1, 3, month.AddMonths(-1), month.AddDays(-1) },
                new object[] { cond.nList, cond.nDateType, cond.nRangeType, cond.startDate, cond.endDate });

            // 同じインスタンスを呼び出し側が値を入れ直して再表示する
            cond.nList = 0; cond.nDateType = 2; cond.nRangeType = 0;
            cond.startDate = new DateTime(2024, 4, 1); cond.endDate = new DateTime(2024, 4, 3);
            using (TestUtil.Answer(d => Click(d, "btnOK")))
                Assert.Equal(DialogResult.OK, cond.ShowDialog());
            Assert.Equal(new object[] { 0, 2, 0, new DateTime(2024, 4, 1), new DateTime(2024, 4, 3) },
                new object[] { cond.nList, cond.nDateType, cond.nRangeType, cond.startDate, cond.endDate });
        }

        [Fact]
        public void ReadListsOnlyExistingFilesAndStaysOpenOnUnreadableFile()
        {
            // The file exists but is not a document, so it is listed but cannot be opened.
            File.WriteAllText(Path.Combine(files, "壊れた.EM1"), "not a document");
            DataTable hist = NewHistory();
            // These rows fill only the name and date; the other cells stay empty.
            hist.Rows.Add("ファイルなし", "24/04/01");
            hist.Rows.Add("壊れた", "24/04/01");
            var read = new frmFileRead2 { dtHist = hist };
            read.Show();
            var grid = TestUtil.Field<DataGridView>(read, "dataGridView1");
            // Only the history row whose .EM1 file exists is listed.
            Assert.Equal(1, grid.Rows.Count);
            Assert.Equal("壊れた", grid.Rows[0].Cells[0].Value);
            bool told = false;
            // Opening the broken file shows a message, after which the form stays open and
            // readFileName stays empty.
            using (TestUtil.Answer(m => { told = true; m.DialogResult = DialogResult.OK; }))
                Click(read, "btn_Open");
            Assert.True(told);
            Assert.True(read.Visible);
            Assert.Equal("", read.readFileName);
            read.Close();
            File.Delete(Path.Combine(files, "壊れた.EM1"));
        }

        [Fact]
        public void FileSaveAsksTheNameAndRejectsBadCharacters()
        {
            var save = new frmFileSave { DocData = new TypeOfDocument5() };
            Form dlg = null;
            // Three callbacks in order: the save form itself, which presses Save New once shown;
            // the name dialog that click opens; and the message shown for the colon. Clicks are
            // posted with BeginInvoke so each callback returns before the next modal dialog opens
            // inside the click.
            using (TestUtil.Answer(
                f => f.BeginInvoke((Action)(() => Click(f, "btn_SaveNew"))),
                d =>
                {
                    dlg = d;
                    TestUtil.Field<TextBox>(d, "tbxFileName").Text = "見積:1";
                    d.BeginInvoke((Action)(() => Click(d, "btnOK")));
                },
                m =>
                {
                    m.DialogResult = DialogResult.OK;  // 使えない文字のメッセージ
                    // After the message closes, the name is corrected on the same dialog and OK is
                    // pressed again.
                    dlg.BeginInvoke((Action)(() =>
                    {
                        TestUtil.Field<TextBox>(dlg, "tbxFileName").Text = "見積1";
                        Click(dlg, "btnOK");
                    }));
                }))
                save.ShowDialog();
            Assert.Equal("見積1", save.tbxFileName.Text);
            Assert.True(File.Exists(Path.Combine(files, "見積1.EM1")));
            // Only the file with the corrected name is written.
            Assert.False(File.Exists(Path.Combine(files, "見積:1.EM1")));
            File.Delete(Path.Combine(files, "見積1.EM1"));
        }

        [Fact]
        public void HistoryShowsTheRowsAndHandsBackDeletionsAndMemo()
        {
            DataTable hist = NewHistory();
            hist.Rows.Add("A", "24/04/01", "", "", "", "", "", "", "", "甲社");
            hist.Rows.Add("B", "24/04/02", "", "", "", "", "", "", "", "乙社");
            hist.Rows.Add("C", "24/04/03", "", "", "", "", "", "", "", "丙社");
            var frm = new frmHistory { dtHist = hist };
            frm.Show();
            var grid = TestUtil.Field<DataGridView>(frm, "dataGridView1");
            Assert.Equal(3, grid.Rows.Count);
            Assert.Equal("乙社", grid.Rows[1].Cells["会社名"].Value);
            Assert.True(grid.Columns["会社名"].ReadOnly);
            Assert.False(grid.Columns["メモ"].ReadOnly);

            // Row C's memo is edited, then row B alone is selected and deleted after a Yes answer.
            grid.Rows[2].Cells["メモ"].Value = "要確認";
            grid.ClearSelection();
            grid.Rows[1].Selected = true;
            using (TestUtil.Answer(m => m.DialogResult = DialogResult.Yes))
                Click(frm, "btn_Delete");
            Click(frm, "btn_Close");

            // The form edits the caller's table in place instead of returning a new one.
            Assert.Same(hist, frm.dtHist);
            // Deleting B moves C to index 1, which is where its memo edit is checked.
            Assert.Equal(new[] { "A", "C" }, new[] { hist.Rows[0][0], hist.Rows[1][0] });
            Assert.Equal(2, hist.Rows.Count);
            Assert.Equal("要確認", hist.Rows[1]["メモ"]);
            // FrmMain は続けて History.dat を書き、MergeHistory/DelHistory は Added の行を前提にする
            Assert.All(hist.Rows.Cast<DataRow>(), r => Assert.Equal(DataRowState.Added, r.RowState));
            // The remaining rows must still save to a temporary CSV file.
            Assert.True(io.SaveCsvFromDt(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".dat"), hist));
        }

        [Fact]
        public void BackupThenRestoreBringsBackJapaneseNamedFiles()
        {
            string root = TestUtil.DataRoot();
            string doc = Path.Combine(files, "見積_山田商店.EM1");
            string stamp = Path.Combine(io.GetImageFolderPath(), "印鑑.bmp");
            File.WriteAllText(doc, "元の内容");
            File.WriteAllText(stamp, "印");
            string zip = Path.Combine(Path.GetTempPath(), "バックアップ" + Guid.NewGuid().ToString("N") + ".zip");

            var backup = new frm_BackupSelect();
            backup.Show();
            // For the backup, the file dialog receives the zip path and the closing message is
            // answered OK. Result 1 marks a backup.
            using (TestUtil.Answer(Pick(zip), TestUtil.Close(DialogResult.OK)))
                Click(backup, "btnOK");
            Assert.Equal(1, backup.Result);
            Assert.True(File.Exists(zip));

            // Changing the document and deleting the stamp makes the effect of the restore
            // visible.
            File.WriteAllText(doc, "変更後");
            File.Delete(stamp);

            var restore = new frm_BackupSelect();
            restore.Show();
            TestUtil.Field<RadioButton>(restore, "rdoRestore").Checked = true;
            // For the restore, the file dialog and two further messages are answered. The form
            // ends with Result 2 and DialogResult OK, and both files have their backed-up contents
            // again.
            using (TestUtil.Answer(Pick(zip), TestUtil.Close(DialogResult.OK), TestUtil.Close(DialogResult.OK)))
                Click(restore, "btnOK");
            Assert.Equal(2, restore.Result);
            Assert.Equal(DialogResult.OK, restore.DialogResult);
            Assert.Equal("元の内容", File.ReadAllText(doc));
            Assert.Equal("印", File.ReadAllText(stamp));
            File.Delete(doc);
            File.Delete(stamp);
            File.Delete(zip);
        }
    }
}
