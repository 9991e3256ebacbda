/*
 * Drives the settings, personal-data, item-list and item-picker dialogs through real ShowDialog
 * calls, then checks what each caller reads back afterwards, plus the handle hit-testing in Utils.
 * Each test builds its input the way the main form does, then hands TestUtil.Answer a callback
 * that operates on the form once it is shown and closes it by clicking a button. Nested Answer
 * blocks handle the dialogs a form opens itself, such as the color picker, the Trimming form or an
 * error dialog. Results are taken from the form's properties after ShowDialog returns, and file
 * results are read back through LordeVexData.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace LordeVex.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Gives a fresh environment with the defaults that InitEnvData fills in through the ref
        /// parameter; the first test relies on PriceRound starting as RoundDown.
        /// </summary>
        static TypeOfEnvironment6 NewEnv()
        {
            TypeOfEnvironment6 env = new TypeOfEnvironment6();
            new LordeVexData().InitEnvData(ref env);
            return env;
        }

        // FrmMain.btnSetEnv_Click と同じ開き方
        [Fact]
        public void Environment_OkReturnsChanges_CancelKeepsOld()
        {
            TypeOfEnvironment6 EnvInfo = NewEnv();
            frmEnvironment frmEnv = new frmEnvironment();
            frmEnv.EnvInfo = EnvInfo;
            DialogResult bConfirm;
            using (TestUtil.Answer(f =>
            {
                TestUtil.Field<ComboBox>(f, "cmbPriceRound").SelectedIndex = 2;
                TestUtil.Field<NumericUpDown>(f, "nudTax").Value = 10;
                TestUtil.Field<TextBox>(f, "tbxTitleHinmei").Text = "商品名";
                TestUtil.Field<CheckBox>(f, "chkCodePrint").Checked = true;
                // 色の選択ダイアログ
                using (TestUtil.Answer(c => { TestUtil.Field<ColorDialog>(f, "colorDialog1").Color = Color.FromArgb(255, 1, 2, 3); c.DialogResult = DialogResult.OK; }))
                {
                    TestUtil.Field<Button>(f, "btnBackColor").PerformClick();
                }
                TestUtil.Field<Button>(f, "btnOK").PerformClick();
            }))
            {
                // ShowDialog blocks until btnOK inside the callback closes the form, so every edit
                // above has happened by the time it returns.
                bConfirm = frmEnv.ShowDialog();
            }
            // The local EnvInfo is read again after the dialog. It must still hold RoundDown,
            // which shows that the form hands back its result only through frmEnv.EnvInfo.
            RoundProcessing zRound = EnvInfo.PriceRound;
            Assert.Equal(DialogResult.OK, bConfirm);
            Assert.Equal(RoundProcessing.RoundDown, zRound);
            EnvInfo = frmEnv.EnvInfo;
            // Combo index 2 is expected to map to RoundUp.
            Assert.Equal(RoundProcessing.RoundUp, EnvInfo.PriceRound);
            Assert.Equal(10, EnvInfo.TaxPercent);
            Assert.Equal("商品名", EnvInfo.titleHinmei);
            Assert.True(EnvInfo.isCodePrint);
            // Only the ARGB values are compared, because Color equality also weighs how the color
            // was created, not just its channels.
            Assert.Equal(Color.FromArgb(255, 1, 2, 3).ToArgb(), EnvInfo.BackColor.ToArgb());

            // キャンセルでは何も書き換えない
            frmEnv = new frmEnvironment();
            // Starts from the values the first dialog accepted, so a cancel that leaked through
            // would show up as index 0 or "x" below.
            frmEnv.EnvInfo = EnvInfo;
            using (TestUtil.Answer(f =>
            {
                TestUtil.Field<ComboBox>(f, "cmbPriceRound").SelectedIndex = 0;
                TestUtil.Field<TextBox>(f, "tbxTitleHinmei").Text = "x";
                TestUtil.Field<Button>(f, "btnCancel").PerformClick();
            }))
            {
                bConfirm = frmEnv.ShowDialog();
            }
            Assert.Equal(DialogResult.Cancel, bConfirm);
            Assert.Equal(RoundProcessing.RoundUp, frmEnv.EnvInfo.PriceRound);
            Assert.Equal("商品名", frmEnv.EnvInfo.titleHinmei);
        }

        /// <summary>
        /// Builds a single left-button press at (x, y) with no wheel delta, which is what the
        /// picture box handlers receive.
        /// </summary>
        static MouseEventArgs Mouse(int x, int y)
        {
            return new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
        }

        // FrmMain.btnSetPersonal_Click と同じ開き方。社印の画像を選び、右半分を切り落として登録する
        [Fact]
        public void Personal_FieldsAndTrimmedStampSaved()
        {
            // A 200x100 image is written whose left half is red and right half is blue, so the
            // crop can be checked by color.
            string root = TestUtil.DataRoot();
            string src = System.IO.Path.Combine(root, "hanko.png");
            using (Bitmap b = new Bitmap(200, 100))
            using (Graphics g = Graphics.FromImage(b))
            {
                g.FillRectangle(Brushes.Red, 0, 0, 100, 100);
                g.FillRectangle(Brushes.Blue, 100, 0, 100, 100);
                b.Save(src, System.Drawing.Imaging.ImageFormat.Png);
            }
            TypeOfEnvironment6 EnvInfo = NewEnv();
            TypeOfDocument5 DocData = new TypeOfDocument5();
            frmEnvPersonal frmEnv = new frmEnvPersonal();
            frmEnv.EnvInfo = EnvInfo;
            frmEnv.DocData = DocData;
            Rectangle frame = Rectangle.Empty;
            DialogResult bConfirm;
            using (TestUtil.Answer(f =>
            {
                TestUtil.Field<TextBox>(f, "tbxCompanyName").Text = "株式会社テスト";
                TestUtil.Field<TextBox>(f, "tbxTel2").Text = "03-0000-0001";
                TestUtil.Field<TextBox>(f, "tbxAccountNo").Text = "普通 1234567";
                TestUtil.Field<CheckBox>(f, "chkUseCompanyStamp").Checked = true;
                // This inner callback handles the Trimming form that SetStamp opens for slot 1.
                using (TestUtil.Answer(t =>
                {
                    // 右下の角を画像の中央までドラッグ
                    Rectangle r = TestUtil.Field<Rectangle>(t, "MoveFrameRect");
                    // Pressing on the frame's bottom-right corner selects the resize handle
                    // instead of a move. Releasing at the horizontal midpoint halves the width,
                    // and y is pushed 20 below the bottom.
                    TestUtil.Call(t, "pictureBox1_MouseDown", null, Mouse(r.Right, r.Bottom));
                    TestUtil.Call(t, "pictureBox1_MouseMove", null, Mouse(r.Left + r.Width / 2, r.Bottom + 20));
                    TestUtil.Call(t, "pictureBox1_MouseUp", null, Mouse(r.Left + r.Width / 2, r.Bottom + 20));
                    // The frame is captured before OK so its width can be asserted after both
                    // dialogs close.
                    frame = TestUtil.Field<Rectangle>(t, "MoveFrameRect");
                    TestUtil.Field<Button>(t, "button_OK").PerformClick();
                }))
                {
                    // Slot 1 is the company stamp; its result lands in FNameCorpStamp and
                    // ComStamp.bmp.
                    TestUtil.Call(f, "SetStamp", 1, src);
                }
                TestUtil.Field<Button>(f, "btnOK").PerformClick();
            }))
            {
                bConfirm = frmEnv.ShowDialog();
            }
            Assert.Equal(DialogResult.OK, bConfirm);
            EnvInfo = frmEnv.EnvInfo;
            Assert.Equal("株式会社テスト", EnvInfo.CompanyName);
            Assert.Equal("03-0000-0001", EnvInfo.Tel2);
            Assert.Equal("普通 1234567", EnvInfo.AccountNo);
            Assert.True(EnvInfo.isUseCompanyStamp);
            // A width of 100 means the drag moved the right edge to half of the 200-pixel image.
            Assert.Equal(100, frame.Width);

            // 印刷側が読む名前で Image フォルダにあり、赤い左半分だけが残る
            LordeVexData data = new LordeVexData();
            string path = data.GetFilePath(data.GetImageFolderPath(), "ComStamp.bmp");
            Assert.Equal(path, EnvInfo.FNameCorpStamp);
            using (Bitmap saved = data.ReadFromBitmap(path))
            {
                Assert.Equal(100, saved.Width);
                // The height may lose up to two pixels, even though the drag pulled below the
                // bottom edge.
                Assert.InRange(saved.Height, 98, 100);
                // Pixel x=95 sits just inside the new right edge, so red there shows that no blue
                // from the right half survived the crop.
                Assert.Equal(Color.Red.ToArgb(), saved.GetPixel(95, 50).ToArgb());
            }
            // Only the slot that was set gets a file; the address stamp file must not be written.
            Assert.False(System.IO.File.Exists(data.GetFilePath(data.GetImageFolderPath(), "AddrStamp.bmp")));
        }

        /// <summary>
        /// Three items in six string columns; the quantity column is blank. The row order matters
        /// to the index checks below.
        /// </summary>
        static DataTable ItemTable()
        {
            DataTable dt = new DataTable();
            foreach (string c in new[] { "コード", "品名", "数量", "単位", "単価", "備考" }) dt.Columns.Add(c);
            dt.Rows.Add("1", "りんご", "", "個", "100", "青森");
            dt.Rows.Add("2", "みかん", "", "箱", "2000", "");
            dt.Rows.Add("3", "ぶどう", "", "房", "500", "");
            return dt;
        }

        // FrmMain.btnItemList_Click と同じ開き方: 編集・追加・削除した表がそのまま CSV に保存される
        [Fact]
        public void ItemList_EditAddDelete_SavedByCaller()
        {
            DataTable dtItemList = ItemTable();
            DataTable dtUnitList = new DataTable();
            dtUnitList.Columns.Add("単位");
            dtUnitList.Rows.Add("個");
            dtUnitList.Rows.Add("箱");
            TypeOfEnvironment6 EnvInfo = NewEnv();

            frmItemList frmItem = new frmItemList();
            frmItem.dtItem = dtItemList;
            frmItem.dtUnit = dtUnitList;
            frmItem.GridViewWidth = EnvInfo.ItemListWidth;
            using (TestUtil.Answer(f =>
            {
                DataGridView dgv = TestUtil.Field<DataGridView>(f, "dgvItem");
                // Column 1 is widened so the test can check that the form passes widths back
                // through GridViewWidth.
                dgv.Columns[1].Width = 150;
                dgv.Rows[0].Cells[4].Value = "120";
                // Selecting row 1 makes btnItemDel remove みかん, so ぶどう moves up to index 1.
                dgv.CurrentCell = dgv.Rows[1].Cells[1];
                TestUtil.Field<Button>(f, "btnItemDel").PerformClick();
                // 追加した行に入力したまま閉じる
                TestUtil.Field<Button>(f, "btnItemAdd").PerformClick();
                // The new row's editing cell gets "なし" and is marked dirty but never committed;
                // closing the form must still keep it as column 0 of the third row.
                dgv.EditingControl.Text = "なし";
                dgv.NotifyCurrentCellDirty(true);

                DataGridView dgvUnit = TestUtil.Field<DataGridView>(f, "dgvUnit");
                dgvUnit.CurrentCell = dgvUnit.Rows[0].Cells[0];
                // Deleting unit row 0 removes 個 and leaves only 箱.
                TestUtil.Field<Button>(f, "btnUnitDel").PerformClick();
                TestUtil.Field<Button>(f, "btnClose").PerformClick();
            }))
            {
                frmItem.ShowDialog();
            }
            // The form saves nothing itself. The caller takes dtItem, dtUnit and the widths, then
            // writes the CSV files.
            dtItemList = frmItem.dtItem;
            dtUnitList = frmItem.dtUnit;
            EnvInfo.ItemListWidth = frmItem.GridViewWidth;
            LordeVexData EmtData = new LordeVexData();
            // The return value is not used here; the call comes before GetDataFolderPath reads the
            // folder.
            TestUtil.DataRoot();
            string strFolder = EmtData.GetDataFolderPath();
            EmtData.SaveCsvFromDt(strFolder + @"\ItemList.dat", dtItemList);
            EmtData.SaveCsvFromDt(strFolder + @"\UnitList.dat", dtUnitList);

            // Clone copies only the six-column schema, giving ReadCsvToDt an empty table to fill.
            DataTable items = ItemTable().Clone();
            Assert.True(EmtData.ReadCsvToDt(strFolder + @"\ItemList.dat", ref items));
            Assert.Equal(3, items.Rows.Count);
            Assert.Equal("120", items.Rows[0][4]);
            Assert.Equal("ぶどう", items.Rows[1][1]);
            Assert.Equal("なし", items.Rows[2][0]);
            DataTable units = dtUnitList.Clone();
            Assert.True(EmtData.ReadCsvToDt(strFolder + @"\UnitList.dat", ref units));
            Assert.Single(units.Rows);
            Assert.Equal("箱", units.Rows[0][0]);
            // One width for each of the six item columns.
            Assert.Equal(6, EnvInfo.ItemListWidth.Length);
            Assert.Equal(150, EnvInfo.ItemListWidth[1]);
        }

        // FrmMain.ItemSelect と同じ開き方: 並べ替えた表示から選んでも dtItem の行番号が返る
        [Fact]
        public void ItemPicker_ReturnsTableIndex_CancelKeepsWidths()
        {
            DataTable dtItemList = ItemTable();
            TypeOfEnvironment6 EnvInfo = NewEnv();
            frmItemList2 frm = new frmItemList2();
            frm.dtItem = dtItemList;
            frm.GridViewWidth = EnvInfo.Item2ListWidth;
            DialogResult result;
            using (TestUtil.Answer(f =>
            {
                DataGridView dgv = TestUtil.Field<DataGridView>(f, "dgvItem");
                // The descending sort makes display order differ from table order, so a display
                // row number returned by mistake would hit a different item.
                dgv.Sort(dgv.Columns[1], System.ComponentModel.ListSortDirection.Descending);
                Assert.Equal("ぶどう", dgv.Rows[2].Cells[1].Value);
                dgv.CurrentCell = dgv.Rows[2].Cells[1];
                TestUtil.Field<Button>(f, "btnSelect").PerformClick();
            }))
            {
                result = frm.ShowDialog();
            }
            Assert.Equal(DialogResult.OK, result);
            // selectItem indexes dtItemList, so the chosen row must be ぶどう with its unit 房.
            Assert.Equal("ぶどう", dtItemList.Rows[frm.selectItem][1].ToString());
            Assert.Equal("房", dtItemList.Rows[frm.selectItem][3].ToString());
            EnvInfo.Item2ListWidth = frm.GridViewWidth;
            Assert.Equal(6, EnvInfo.Item2ListWidth.Length);

            // キャンセルでも列幅は返る
            frm = new frmItemList2();
            frm.dtItem = dtItemList;
            // Starts from the widths returned by the first run.
            frm.GridViewWidth = EnvInfo.Item2ListWidth;
            using (TestUtil.Answer(f =>
            {
                TestUtil.Field<DataGridView>(f, "dgvItem").Columns[1].Width = 222;
                TestUtil.Field<Button>(f, "btnCancel").PerformClick();
            }))
            {
                result = frm.ShowDialog();
            }
            Assert.Equal(DialogResult.Cancel, result);
            // Even after a cancel, GridViewWidth must hold the width changed in the dialog.
            Assert.Equal(222, frm.GridViewWidth[1]);
        }

        // 読めない画像はトリミングに進まず、削除した印影は OK でファイルごと消える
        [Fact]
        public void Personal_BadImageRejected_ClearedStampDeleted()
        {
            TestUtil.DataRoot();
            LordeVexData data = new LordeVexData();
            string path = data.GetFilePath(data.GetImageFolderPath(), "Stamp2.bmp");
            // A real 10x10 bitmap is placed in stamp slot 2, so the form has something to show and
            // later delete.
            using (Bitmap b = new Bitmap(10, 10)) data.SaveToBitmap(path, b);
            string bad = data.GetFilePath(data.GetImageFolderPath(), "bad.png");
            // Text saved with an image extension cannot be loaded as a picture.
            System.IO.File.WriteAllText(bad, "not an image");

            TypeOfEnvironment6 EnvInfo = NewEnv();
            EnvInfo.StampFname2 = path;
            frmEnvPersonal frmEnv = new frmEnvPersonal();
            frmEnv.EnvInfo = EnvInfo;
            bool shown = false, message = false;
            using (TestUtil.Answer(f =>
            {
                // Slot 3's picture box shows the file named by StampFname2, so this only checks
                // that the existing stamp loaded.
                shown = TestUtil.Field<PictureBox>(f, "picStamp3").Image != null;
                // Records whether the dialog that appears for the bad file is something other than
                // the Trimming form, and closes it with OK.
                using (TestUtil.Answer(m => { message = !(m is Trimming); m.DialogResult = DialogResult.OK; }))
                {
                    TestUtil.Call(f, "SetStamp", 3, bad);
                }
                // Clearing only marks the stamp; the deletion is expected once OK is clicked.
                TestUtil.Field<Button>(f, "btnStampClear3").PerformClick();
                TestUtil.Field<Button>(f, "btnOK").PerformClick();
            }))
            {
                Assert.Equal(DialogResult.OK, frmEnv.ShowDialog());
            }
            Assert.True(shown);
            Assert.True(message);
            Assert.False(System.IO.File.Exists(path));
            // An empty StampFname2 marks slot 3 as having no stamp.
            Assert.Equal("", frmEnv.EnvInfo.StampFname2);
        }

        // 選択枠のハンドル: 形ごとのハンドル番号、線は始点・終点、枠内は 4、外は -1
        [Fact]
        public void Utils_CheckHandleByStyle()
        {
            // The frame spans x 10–110 and y 20–70, so its right edge is 110 and its bottom is 70.
            RectangleF r = new RectangleF(10, 20, 100, 50);
            // (11,19) sits one pixel off the top-left corner and still counts as handle 0.
            Assert.Equal(0, Utils.CheckHandle(new PointF(11, 19), r, 0));
            // The Point overload, called without a style, finds the bottom-right corner as 8.
            Assert.Equal(8, Utils.CheckHandle(new Point(110, 70), Rectangle.Round(r)));
            // With style 0 the middle of the left edge is not a handle and counts as inside,
            // giving 4.
            Assert.Equal(4, Utils.CheckHandle(new PointF(10, 45), r, 0));
            // With style 1 the left and right edge midpoints are 3 and 5, matching 0 for top-left
            // and 8 for bottom-right in a three-by-three numbering.
            Assert.Equal(3, Utils.CheckHandle(new PointF(10, 45), r, 1));
            Assert.Equal(5, Utils.CheckHandle(new PointF(110, 45), r, 1));
            // Style 3 gives no corner handle, so even the top-left corner counts as inside.
            Assert.Equal(4, Utils.CheckHandle(new PointF(10, 20), r, 3));
            // A point ten pixels right of the frame is outside, giving -1.
            Assert.Equal(-1, Utils.CheckHandle(new PointF(120, 45), r, 0));
            // 右上から左下へ引いた線
            RectangleF line = new RectangleF(110, 20, -100, 50);
            Assert.Equal(9, Utils.CheckHandle(new PointF(110, 20), line, 2));
            Assert.Equal(10, Utils.CheckHandle(new PointF(10, 70), line, 2));
            // (50,40) is inside the bounding box but off the line, which would pass through
            // (50,50), and still returns 4.
            Assert.Equal(4, Utils.CheckHandle(new PointF(50, 40), line, 2));
            // CheckPoint clamps a point outside the frame: x moves up to Left 10, and y moves down
            // to Bottom minus one, 69.
            Assert.Equal(new Point(10, 69), Utils.CheckPoint(new Point(0, 100), Rectangle.Round(r)));
        }
    }
}
