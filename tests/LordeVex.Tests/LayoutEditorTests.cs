/*
 * Drives the layout dialogs and the template editor as a user would, through their private
 * controls and event handlers, and checks what ends up in .tpf files and the environment settings.
 * Controls are read by field name through F and TestUtil.Field. Each modal dialog a click opens is
 * answered by a handler given to TestUtil.Answer, and the tests pass those handlers in the order
 * the dialogs appear. Mouse work in the editor goes through ToPixel, which turns template
 * millimetres into picture-box pixels using the last painted LabelRect, so Drag and EditProps can
 * hit an object at its centre. The constructor gives every test a freshly initialised environment
 * and document.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace LordeVex.Tests
{
    public class LayoutEditorTests
    {
        private readonly LordeVexData data = new LordeVexData();
        /// <summary>
        /// Filled by InitEnvData in the constructor; CopyEditAndSetStandardLayout replaces it with
        /// the settings the layout manager hands back, so it is not readonly.
        /// </summary>
        private TypeOfEnvironment6 env = new TypeOfEnvironment6();
        private TypeOfDocument5 doc = new TypeOfDocument5();

        /// <summary>
        /// Runs before each test, so every test starts from the data root with default environment
        /// and document data; InitDocData takes the environment by ref after it has been
        /// initialised.
        /// </summary>
        public LayoutEditorTests()
        {
            TestUtil.DataRoot();
            data.InitEnvData(ref env);
            data.InitDocData(ref doc, ref env);
        }

        /// <summary>
        /// Short form of TestUtil.Field, used to reach the private controls of forms by name.
        /// </summary>
        private static T F<T>(object o, string name) { return TestUtil.Field<T>(o, name); }

        // テンプレート座標 (mm) → 編集画面 pictureBox1 上の位置 (最後に描いた LabelRect による)
        private static Point ToPixel(TemplateEditor ed, float x, float y)
        {
            // Forces a repaint first, so LabelRect holds the rectangle of the label as it is drawn
            // now and not from an older layout.
            F<PictureBox>(ed, "pictureBox1").Refresh();
            RectangleF label = F<RectangleF>(ed, "LabelRect");
            // Pixels per millimetre: a label drawn 420 px wide for an edit width of 210 mm gives r
            // = 2, so the point (10, 20) mm maps to (label.X + 20, label.Y + 40), truncated to
            // whole pixels.
            float r = label.Width / ed.TemplateData.EditSize.Width;
            return new Point((int)(label.X + x * r), (int)(label.Y + y * r));
        }

        private static PointF Center(BasedObj o)
        {
            // Centre of the object's Position rectangle in template millimetres; ToPixel then
            // converts it to pixels.
            return new PointF(o.Position.X + o.Position.Width / 2, o.Position.Y + o.Position.Height / 2);
        }

        private static void Mouse(TemplateEditor ed, string handler, Point p, int clicks = 1)
        {
            // Calls the editor's private mouse handler directly with the picture box as sender and
            // a left-button event at pixel p; clicks is 2 only for the double-click handler.
            TestUtil.Call(ed, handler, F<PictureBox>(ed, "pictureBox1"), new MouseEventArgs(MouseButtons.Left, clicks, p.X, p.Y, 0));
        }

        /// <summary>
        /// One press at the object's centre, a single move to the offset point and a release at
        /// that same point, so the editor sees a complete drag.
        /// </summary>
        private static void Drag(TemplateEditor ed, BasedObj o, int dx, int dy)
        {
            PointF c = Center(o);
            Point p = ToPixel(ed, c.X, c.Y);
            Mouse(ed, "pictureBox1_MouseDown", p);
            Mouse(ed, "pictureBox1_MouseMove", new Point(p.X + dx, p.Y + dy));
            Mouse(ed, "pictureBox1_MouseUp", new Point(p.X + dx, p.Y + dy));
        }

        // 図形を追加し、ダブルクリックで開く設定画面に answer で答える
        private static void EditProps(TemplateEditor ed, BasedObj o, Action<Form> answer)
        {
            PointF c = Center(o);
            using (TestUtil.Answer(answer))
            {
                // The double-click lands on the object's centre, which makes the editor open the
                // properties dialog for that object.
                Mouse(ed, "pictureBox1_MouseDoubleClick", ToPixel(ed, c.X, c.Y), 2);
            }
        }

        private static Action<Form> FontAnswer(string text, decimal size, bool bold)
        {
            return f =>
            {
                // A null text leaves the text box as the dialog filled it, so the same helper can
                // change only size and bold.
                if (text != null) F<TextBox>(f, "txtText").Text = text;
                F<NumericUpDown>(f, "numSize").Value = size;
                F<CheckBox>(f, "chkBold").Checked = bold;
                F<Button>(f, "btnOK").PerformClick();
            };
        }

        /// <summary>
        /// Covers the whole path from choosing a layout type to printing: copy the standard layout,
        /// edit the copy, make it the standard, and check that printing uses it.
        /// </summary>
        [Fact]
        public void CopyEditAndSetStandardLayout()
        {
            // FrmMain.btnLayout_Click: 種類を選ぶ → LayoutLst の行 → レイアウト管理
            var select = new FormLayoutSelect();
            DialogResult result;
            using (TestUtil.Answer(f => F<Button>(f, "btnOK").PerformClick()))
            {
                // With nothing changed in the dialog, OK must give type 0 in portrait, which the
                // next lines assert.
                result = select.ShowDialog();
            }
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(0, select.LayoutType);
            Assert.False(select.LandScale);

            // Portrait folder of the type chosen above, where the shipped standard layout is
            // expected.
            string folder = data.GetLayoutFolderPath() + Path.DirectorySeparatorChar + @"Mitumori\Tate";
            var mng = new FormLayoutManage();
            mng.EnvInfo = env;
            mng.DocData = doc;
            mng.DataType = 0;
            mng.LayoutFolder = folder;
            mng.InitialFileName = "標準-縦.tpf";
            mng.Show();
            ListBox list = F<ListBox>(mng, "listBox1");
            Assert.Equal("標準-縦.tpf", list.SelectedItem);     // exe の横の標準レイアウトを持ってくる

            F<TextBox>(mng, "txtName").Text = "自社用";
            // Copying takes the name from txtName, adds the .tpf extension, and selects the new
            // file in the list.
            F<Button>(mng, "btnCopy").PerformClick();
            Assert.Equal("自社用.tpf", list.SelectedItem);

            float movedX = 0, width = 0;
            // The editor opened by btnEdit is answered here; everything inside runs while the
            // editor is shown.
            using (TestUtil.Answer(f =>
            {
                var ed = (TemplateEditor)f;
                using (TestUtil.Answer(FontAnswer("御見積書在中", 5, false)))
                {
                    // Adding text opens the font dialog, answered with the text, size 5 and not
                    // bold.
                    F<Button>(ed, "button_add_text").PerformClick();
                }
                // A newly added object is expected at index 0 of EditDataList.
                TextObj text = (TextObj)ed.TemplateData.EditDataList[0];
                Assert.Equal("御見積書在中", text.DrawText);
                float x = text.Position.X;
                width = text.Position.Width;
                // Dragging 40 px right and 20 px down must move the object more than 5 mm, which
                // shows the pixel offset was turned into template units.
                Drag(ed, text, 40, 20);
                movedX = text.Position.X;
                Assert.True(movedX > x + 5);

                EditProps(ed, text, FontAnswer(null, 8, true));
                Assert.Equal(8f, text.FontSize);
                // The height follows the font size, so size 8 gives a height of 8.
                Assert.Equal(8f, text.Position.Height);
                Assert.True(text.Position.Width > width);   // 文字の幅を測り直す
                width = text.Position.Width;
                // Saving writes the edited layout to the selected .tpf file before the editor
                // closes.
                F<Button>(ed, "button_save").PerformClick();
            }))
            {
                F<Button>(mng, "btnEdit").PerformClick();
            }
            // Makes the selected copy the standard layout; mng.EnvInfo is read back after Close to
            // get that change.
            F<Button>(mng, "btnStd").PerformClick();
            mng.Close();
            env = mng.EnvInfo;
            // The settings must be written to EnvInfo.dat, because the print window below reads
            // the standard layout name from env.
            data.SaveToBinaryFile(data.GetFilePath(data.GetDataFolderPath(), "EnvInfo.dat"), env);

            Assert.Equal("自社用.tpf", env.StdTempMitumoriTate);
            Assert.True(env.TempEditorPos.Width > 0);   // 編集画面の大きさも残る
            string saved = File.ReadAllText(folder + "\\自社用.tpf", Encoding.GetEncoding("Shift_JIS"));
            // The saved line holds the quoted text followed by the moved X position, written as
            // text.
            Assert.Contains("TextObj,\"御見積書在中\"," + movedX + ",", saved);
            // The width measured after the font change and size 8 bold must appear in the same
            // saved object line.
            Assert.Contains("," + width + ",8,\"ＭＳ 明朝\",8,1,0xFF000000,L,", saved);
            // 元の標準は変わらない
            Assert.DoesNotContain("御見積書在中", File.ReadAllText(folder + "\\標準-縦.tpf", Encoding.GetEncoding("Shift_JIS")));

            // 見積書の印刷 (FrmMain.btnPrt01 と同じく開く) は標準にしたレイアウトで印刷する
            var prt = new frmPrtMitumori();
            prt.LayoutType = LayoutFormatType.Mitumori;
            prt.Text = "見積書印刷";
            prt.txtPrtTitle.Text = "御 見 積 書";
            prt.DocData = doc;
            prt.EnvInfo = env;
            prt.Show();
            // PDF output is looked for in $HOME/PDF; the file list taken before printing lets the
            // new file be found by difference.
            string dir = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            string[] before = Directory.Exists(dir) ? Directory.GetFiles(dir) : new string[0];
            using (TestUtil.Answer(TestUtil.Close(DialogResult.OK)))
            {
                F<Button>(prt, "button_Print").PerformClick();
            }
            Assert.True(prt.bPrinted);
            TextObj printed = F<TemplateInfo>(prt, "Template").EditDataList.OfType<TextObj>().Single(t => t.DrawText == "御見積書在中");
            // The X position was written to the .tpf as text and read back, so the expected value
            // goes through the same string round trip.
            Assert.Equal(float.Parse(movedX.ToString()), printed.Position.X);   // .tpf に書いて読み戻した値
            Assert.Equal(8f, printed.FontSize);
            string pdf = null;
            // The PDF may appear after the print call returns, so the folder is polled every 200
            // ms for up to 30 seconds.
            for (DateTime end = DateTime.Now.AddSeconds(30); pdf == null && DateTime.Now < end; System.Threading.Thread.Sleep(200))
            {
                pdf = (Directory.Exists(dir) ? Directory.GetFiles(dir) : new string[0]).Except(before).FirstOrDefault();
            }
            Assert.NotNull(pdf);
            prt.Close();
        }

        /// <summary>
        /// The standard layout can't be deleted, duplicate copy names are refused, and renaming the
        /// standard updates the name kept in the settings.
        /// </summary>
        [Fact]
        public void StandardCannotBeDeletedAndFollowsRename()
        {
            string folder = data.GetLayoutFolderPath() + "\\Ryousyuu\\Tate";
            Directory.CreateDirectory(folder);
            // A minimal layout with only a sheet size and direction is enough for the manager to
            // list and copy it.
            File.WriteAllText(folder + "\\領収書標準.tpf", "Sheet,A4\r\nDir,0\r\n");
            var mng = new FormLayoutManage();
            mng.EnvInfo = env;
            mng.DataType = 4;
            mng.LayoutFolder = folder;
            mng.InitialFileName = "領収書標準.tpf";
            mng.Show();
            ListBox list = F<ListBox>(mng, "listBox1");
            TextBox name = F<TextBox>(mng, "txtName");

            // 標準 ("" は初期ファイル) は削除できない
            using (TestUtil.Answer(TestUtil.Close(DialogResult.OK)))
            {
                // The refusal message is closed with OK; the file must still be there.
                F<Button>(mng, "btnDelete").PerformClick();
            }
            Assert.True(File.Exists(folder + "\\領収書標準.tpf"));

            name.Text = "控え";
            F<Button>(mng, "btnCopy").PerformClick();
            name.Text = "控え";
            using (TestUtil.Answer(TestUtil.Close(DialogResult.OK)))
            {
                // The second copy uses the same name, so it is refused and the list keeps two
                // entries.
                F<Button>(mng, "btnCopy").PerformClick();   // 同じ名前は断る
            }
            Assert.Equal(2, list.Items.Count);

            list.SelectedItem = "領収書標準.tpf";
            name.Text = "新標準";
            // Renaming the standard file renames it on disk and updates StdTempRyousyuu in the
            // settings handed back by EnvInfo.
            F<Button>(mng, "btnRename").PerformClick();
            TypeOfEnvironment6 back = mng.EnvInfo;
            Assert.Equal("新標準.tpf", back.StdTempRyousyuu);
            Assert.False(File.Exists(folder + "\\領収書標準.tpf"));

            list.SelectedItem = "控え.tpf";
            using (TestUtil.Answer(TestUtil.Close(DialogResult.Yes)))
            {
                // Deleting a file that is not the standard asks first; answering Yes removes the
                // file and its list entry.
                F<Button>(mng, "btnDelete").PerformClick();
            }
            Assert.False(File.Exists(folder + "\\控え.tpf"));
            Assert.Equal(new object[] { "新標準.tpf" }, list.Items.Cast<object>());
            mng.Close();
        }

        /// <summary>
        /// The font dialog refuses free text that is empty or contains a comma. For data fields the
        /// text can't be edited and only the format changes.
        /// </summary>
        [Fact]
        public void FontPropChecksTextAndEditsFieldsOnlyOnOK()
        {
            // 自由文字: 空や ',' の文字は断り、Obj はそのまま
            var free = new TextObj { DataName = "Text", DrawText = "元", FontSize = 4 };
            var fp = new FontProp { Obj = free };
            // The rejected OK leaves DialogResult at None, so the dialog stays open and Obj is not
            // changed.
            fp.Show();
            F<TextBox>(fp, "txtText").Text = "a,b";
            using (TestUtil.Answer(TestUtil.Close(DialogResult.OK)))
            {
                F<Button>(fp, "btnOK").PerformClick();
            }
            Assert.Equal(DialogResult.None, fp.DialogResult);
            Assert.Equal("元", free.DrawText);
            fp.Close();

            // 項目: 文字は変えられず、書式だけ変わる
            var field = new TextObj { DataName = "tori-name", DrawText = "(会社名)", FontSize = 4, Position = new RectangleF(10, 10, 80, 6) };
            fp = new FontProp { Obj = field };
            fp.Show();
            Assert.False(F<TextBox>(fp, "txtText").Enabled);
            F<NumericUpDown>(fp, "numSize").Value = 5;
            F<CheckBox>(fp, "chkItalic").Checked = true;
            F<RadioButton>(fp, "rbRight").Checked = true;
            F<Button>(fp, "btnOK").PerformClick();
            Assert.Equal(DialogResult.OK, fp.DialogResult);
            Assert.Equal("(会社名)", field.DrawText);
            Assert.Equal(5f, field.FontSize);
            // Only the height follows the new size 5; X, Y and the 80 mm width are kept.
            Assert.Equal(new RectangleF(10, 10, 80, 5), field.Position);
            Assert.Equal(FontStyle.Italic, field.FontStyle);
            Assert.Equal("R", field.Alignment);
        }

        /// <summary>
        /// A TextObj followed by a line is written with GetTemplate and read back with SetTemplate;
        /// the text's commas must not shift the fields after it or the next object.
        /// </summary>
        [Fact]
        public void FreeTextWithCommaReadsBack()
        {
            // GetTemplate は文字を "" で囲んで書く。読み戻しても文字と後の項目が崩れない
            var t = new TemplateInfo();
            t.EditDataList.Add(new TextObj { DataName = "Text", DrawText = "1,000円,税込", FontSize = 4, Position = new RectangleF(10, 20, 30, 4), Enable = true });
            t.EditDataList.Add(new FigureObj { DataName = "Line", Type = FigureType.Line, Position = new RectangleF(10, 30, 50, 0), Enable = true });
            var back = new TemplateInfo();
            // SetTemplate takes a Graphics, so a small bitmap provides one.
            using (var bmp = new Bitmap(10, 10))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                back.SetTemplate(t.GetTemplate(), g, true);
            }
            Assert.Equal(2, back.EditDataList.Count);
            TextObj text = (TextObj)back.EditDataList[0];
            Assert.Equal("1,000円,税込", text.DrawText);
            Assert.Equal(new RectangleF(10, 20, 30, 4), text.Position);
            Assert.Equal(4f, text.FontSize);
            // No alignment was set, so reading back must give the default "L".
            Assert.Equal("L", text.Alignment);
        }

        /// <summary>
        /// When saving in the editor fails, a message box titled "エラー" is shown.
        /// </summary>
        [Fact]
        public void FailedLayoutSaveIsReported()
        {
            // 編集中にフォルダが無くなると保存できない。保存できなかったことを知らせる
            string folder = data.GetLayoutFolderPath() + "\\jyuryou\\Yoko";
            var mng = new FormLayoutManage { EnvInfo = env, DocData = doc, DataType = 3, LayoutFolder = folder, InitialFileName = "受領書標準-横.tpf" };
            mng.Show();
            string shown = null;
            using (TestUtil.Answer(f =>
            {
                // The layout folder is deleted while the editor is open, so the save that follows
                // can't write its file; the second handler answers the error message.
                Directory.Delete(folder, true);
                F<Button>(f, "button_save").PerformClick();
            }, f =>
            {
                shown = f.Text;
                f.DialogResult = DialogResult.OK;
            }))
            {
                F<Button>(mng, "btnEdit").PerformClick();
            }
            Assert.Equal("エラー", shown);
            mng.Close();
        }

        /// <summary>
        /// Line and rectangle properties are changed through their dialogs, and with the grid's
        /// snap switched on a drag ends on multiples of the grid step.
        /// </summary>
        [Fact]
        public void FigurePropsAndGridEditTheLayout()
        {
            var ed = new TemplateEditor();
            ed.EnvInfo = env;
            ed.DocData = doc;
            ed.Show();

            F<Button>(ed, "button_add_line").PerformClick();
            var line = (FigureObj)ed.TemplateData.EditDataList[0];
            // Cancel must leave the default line width of 0.1.
            EditProps(ed, line, f => F<Button>(f, "btnCancel").PerformClick());
            Assert.Equal(0.1f, line.LineWidth);
            EditProps(ed, line, f =>
            {
                F<NumericUpDown>(f, "numWidth").Value = 0.5m;
                F<ComboBox>(f, "cmbStyle").SelectedIndex = 1;
                F<RadioButton>(f, "rbBlack").Checked = true;
                F<Button>(f, "btnOK").PerformClick();
            });
            Assert.Equal(0.5f, line.LineWidth);
            Assert.Equal(DashStyle.Dash, line.LineStyle);
            // The black radio button stores ColorFlag 0.
            Assert.Equal(0, line.ColorFlag);

            // グリッドに合わせると移動後の位置が間隔の倍数になる
            using (TestUtil.Answer(f =>
            {
                // Grid shown, snap on, step 5; after the drag of 33 by 17 px both coordinates must
                // be multiples of 5.
                F<CheckBox>(f, "chkDisp").Checked = true;
                F<CheckBox>(f, "chkFit").Checked = true;
                F<NumericUpDown>(f, "numWidth").Value = 5;
                F<Button>(f, "btnOK").PerformClick();
            }))
            {
                F<Button>(ed, "button_grid").PerformClick();
            }
            Drag(ed, line, 33, 17);
            Assert.Equal(0f, line.Position.X % 5);
            Assert.Equal(0f, line.Position.Y % 5);
            // The line starts at X 95, so this shows that the drag actually moved it.
            Assert.NotEqual(95f, line.Position.X);

            F<Button>(ed, "button_add_rect").PerformClick();
            // The rectangle is added in front of the line, so it is now EditDataList[0].
            var rect = (FigureObj)ed.TemplateData.EditDataList[0];
            EditProps(ed, rect, f =>
            {
                F<RadioButton>(f, "rbFlag2").Checked = true;
                F<Button>(f, "btnOK").PerformClick();
            });
            Assert.Equal(2, rect.ColorFlag);
            // The saved line holds the type, the position 95,138 and size 20,20, the line
            // settings, the two colours, ColorFlag 2 and the enabled flag; carriage returns are
            // removed so the text compares the same with any line ending.
            Assert.Contains("FigureObj,Rect,95,138,20,20,0.1,0,0x00FFFFFF,0xFF000000,2,0,True", ed.GetTemplateData().Replace("\r", ""));
            ed.Close();
        }

        /// <summary>
        /// The orientation choice counts only for families that have separate portrait and
        /// landscape layouts; for type 2 the orientation group is disabled.
        /// </summary>
        [Fact]
        public void LayoutSelectOrientationOnlyForSplitFamilies()
        {
            var select = new FormLayoutSelect();
            select.Show();
            F<RadioButton>(select, "rbType1").Checked = true;
            F<RadioButton>(select, "rbYoko").Checked = true;
            F<Button>(select, "btnOK").PerformClick();
            Assert.Equal(1, select.LayoutType);     // 受領書 → 行 2/3
            Assert.True(select.LandScale);
            F<RadioButton>(select, "rbType2").Checked = true;
            Assert.False(F<GroupBox>(select, "groupBox2").Enabled);
            F<Button>(select, "btnOK").PerformClick();
            Assert.Equal(2, select.LayoutType);     // 領収書 → 行 4
            select.Close();
        }
    }
}
