/*
 * Drives the print-setup forms for quotes and similar slips and for receipts in the same way the
 * main form does. It builds a sample slip, previews it, prints it, and then reads what was drawn
 * into the form's private template to check titles, amounts, paging, stamps and layouts. Each test
 * builds its slip with Doc and opens the form through OpenMitumori, or opens it directly for the
 * receipt. Preview must run before Drawn, because Drawn reads the template left by the last
 * rendered page. Private controls are reached through TestUtil.Field, and modal dialogs are
 * answered with TestUtil.Answer callbacks. The constructor deletes the saved print settings so the
 * default texts are used.
 */
using System;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace LordeVex.Tests
{
    /// <summary>
    /// 見積書ほかの印刷画面 (frmPrtMitumori) と領収書印刷画面 (frmPrtRecipt)。
    /// 画面は FrmMain の btnPrt01-06, btnPrt10 と同じ手順で開く。
    /// </summary>
    public class DocumentPrintTests
    {
        /// <summary>
        /// Supplies the folder paths, the default slip and environment values, and the reading and
        /// writing of saved print settings that every helper here uses.
        /// </summary>
        private readonly LordeVexData data = new LordeVexData();

        public DocumentPrintTests()
        {
            // Runs before GetDataFolderPath is read below, so the deletions happen in the data
            // root the forms will also use.
            TestUtil.DataRoot();
            // 他のテストが残した印刷設定があると、FrmMain と同じくそれが使われる
            foreach (string name in new[] { "MITSUMORI", "NOUHIN", "SEIKYU", "ZYURYO", "CYUMON", "HACHU", "RECIPT" })
            {
                // File.Delete does not throw when the file is already absent, so an empty folder
                // is fine.
                File.Delete(Path.Combine(data.GetDataFolderPath(), name + ".dat"));
            }
        }

        /// <summary>明細 lines 行 (各 2 × 500 = 1,000、税 10%) の伝票と環境設定</summary>
        private TypeOfDocument5 Doc(int lines, out TypeOfEnvironment6 env)
        {
            TypeOfDocument5 doc = new TypeOfDocument5();
            env = new TypeOfEnvironment6();
            // Tax rate and own company name are set after InitEnvData fills its defaults and
            // before InitDocData, which takes env by ref.
            data.InitEnvData(ref env);
            env.TaxPercent = 10;
            env.CompanyName = "自社商事株式会社";
            data.InitDocData(ref doc, ref env);
            doc.Transaction.CompanyName = "山田商事";
            doc.Transaction.ReceiptNo = "A-1";
            // Every line gets the same values, so with lines = 3 the net is 3 × 1,000 = 3,000 and
            // 10% tax brings it to 3,300, the total the document test checks.
            for (int i = 0; i < lines; i++)
            {
                doc.Detail[i].ItemName = "品目" + (i + 1);
                doc.Detail[i].Count = "2";
                doc.Detail[i].UnitPrice = "500";
                doc.Detail[i].Price = "1000";
            }
            return doc;
        }

        /// <summary>FrmMain.btnPrt01-06 と同じ設定で開く (保存した設定があればそれを渡す)</summary>
        private frmPrtMitumori OpenMitumori(LayoutFormatType type, string file, string caption, string title, TypeOfDocument5 doc, TypeOfEnvironment6 env)
        {
            frmPrtMitumori f = new frmPrtMitumori();
            PrtData wk = new PrtData();
            f.LayoutType = type;
            // When a saved settings file exists, its PrtData is handed over whole and the caption
            // and text boxes are left as they are. Otherwise the defaults below fill them, which
            // is why the constructor removes leftover files.
            if (data.ReadPrtData(ref wk, file))
            {
                f.prtdata = wk;
            }
            else
            {
                f.Text = caption;
                f.txtPrtTitle.Text = title;
                f.txtPrtComment.Text = "下記の通り";
                f.txtPrtSumTitle.Text = "合計金額";
            }
            // Slip and environment are assigned before Show, so they are in place when the form is
            // first displayed.
            f.DocData = doc;
            f.EnvInfo = env;
            f.Show();
            return f;
        }

        /// <summary>プレビューを開き、描かれたページ数を返す (最後のページがテンプレートに残る)</summary>
        private static int Preview(Form f)
        {
            int pages = 0;
            PrintDocument pd = TestUtil.Field<PrintDocument>(f, "printDocument1");
            // The counter is attached to the form's own PrintDocument, so every PrintPage raised
            // during preview adds one. It is detached afterwards so a second Preview on the same
            // form counts from zero.
            PrintPageEventHandler count = (s, e) => pages++;
            pd.PrintPage += count;
            // The preview dialog opened by the click is closed only after the form's preview
            // counter rises above zero.
            using (TestUtil.Answer(WhenRendered(() => TestUtil.Field<int>(f, "nPeviewCount") > 0)))
            {
                TestUtil.Field<Button>(f, "button_Preview").PerformClick();
            }
            pd.PrintPage -= count;
            return pages;
        }

        /// <summary>描き終わるまで待ってプレビューを閉じる (閉じるボタンと同じ Close; DialogResult で閉じると Mono は描き直す)</summary>
        private static Action<Form> WhenRendered(Func<bool> done)
        {
            return dlg =>
            {
                // Polls every 20 ms and pumps messages so rendering can progress, until done() is
                // true or 20 seconds pass. On timeout it closes the dialog anyway and leaves the
                // failure to the caller's assertions.
                for (DateTime end = DateTime.Now.AddSeconds(20); !done() && DateTime.Now < end; Thread.Sleep(20))
                {
                    Application.DoEvents();
                }
                dlg.Close();
            };
        }

        /// <summary>印刷ボタン → 印刷ダイアログに OK → CUPS の PDF プリンタに新しい PDF ができるのを待つ</summary>
        private static string Print(Form f)
        {
            // The PDF printer writes into HOME/PDF, which may not exist yet, so a missing folder
            // counts as holding no files.
            string dir = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            Func<string[]> pdfs = () => Directory.Exists(dir) ? Directory.GetFiles(dir, "*.pdf") : new string[0];
            // Files already present are recorded before clicking, so only a file that appears
            // afterwards is returned.
            string[] before = pdfs();
            using (TestUtil.Answer(TestUtil.Close(DialogResult.OK)))
            {
                TestUtil.Field<Button>(f, "button_Print").PerformClick();
            }
            // Checks every 200 ms for up to 30 seconds. It returns null on timeout, which the
            // tests turn into a failure with Assert.NotNull.
            for (DateTime end = DateTime.Now.AddSeconds(30); DateTime.Now < end; Thread.Sleep(200))
            {
                string pdf = pdfs().Except(before).FirstOrDefault();
                if (pdf != null)
                {
                    return pdf;
                }
            }
            return null;
        }

        /// <summary>印刷後のテンプレートで key の項目に描かれた文字 (無ければ null)</summary>
        private static string Drawn(Form f, string key)
        {
            TemplateInfo t = TestUtil.Field<TemplateInfo>(f, "Template");
            BasedObj o = t.EditDataList.FirstOrDefault(x => x.DataName == key);
            // Image items return their image name, which is a file path in the stamp test, and
            // every other item returns its DrawText. A null result means no item has the key,
            // which differs from an item drawn with empty text.
            return o == null ? null : (o is IllustObj ? ((IllustObj)o).ImageName : o.DrawText);
        }

        [Theory]
        [InlineData(LayoutFormatType.Mitumori, "MITSUMORI.dat", "見積書印刷", "御 見 積 書")]
        [InlineData(LayoutFormatType.Nouhin, "NOUHIN.dat", "納品書印刷", "納 品 書")]
        [InlineData(LayoutFormatType.Seikyu, "SEIKYU.dat", "請求書印刷", "請 求 書")]
        [InlineData(LayoutFormatType.Zyuryo, "ZYURYO.dat", "受領書印刷", "物 品 受 領 書")]
        [InlineData(LayoutFormatType.Chumon, "CYUMON.dat", "注文書印刷", "注 文 書")]
        [InlineData(LayoutFormatType.Hachu, "HACHU.dat", "発注書印刷", "発 注 書")]
        public void DocumentPreviewsAndPrints(LayoutFormatType type, string file, string caption, string title)
        {
            TypeOfEnvironment6 env;
            TypeOfDocument5 doc = Doc(3, out env);
            frmPrtMitumori f = OpenMitumori(type, file, caption, title, doc, env);

            // Three lines fit on one page, so preview draws exactly one page and counts one
            // preview, while bPrinted stays false until printing.
            Assert.Equal(1, Preview(f));
            Assert.Equal(1, f.nPeviewCount);
            Assert.False(f.bPrinted);
            Assert.Equal(title, Drawn(f, "title"));
            Assert.Equal("品目3", Drawn(f, "hinmei03"));
            Assert.Equal("1,000", Drawn(f, "kingaku03"));
            Assert.Equal("3,300", Drawn(f, "goukeikingaku"));       // 3,000 + 税 300
            // The heading joins the default sum title set in OpenMitumori, a full-width space, and
            // the yen amount with a trailing dash.
            Assert.Equal("合計金額　￥3,300-", Drawn(f, "h_goukeikingaku"));
            // No honorific is set on the slip here, and the name is drawn with 御中. The receipt
            // test sets Keisho to get 様 instead.
            Assert.Equal("山田商事 御中", Drawn(f, "tori-name"));
            Assert.Equal("自社商事株式会社", Drawn(f, "my-name"));

            // Printing must yield a new PDF, and only after that are bPrinted and DialogResult OK
            // expected.
            Assert.NotNull(Print(f));
            Assert.True(f.bPrinted);
            Assert.Equal(DialogResult.OK, f.DialogResult);
            // After Close, prtdata holds the caption and title, which the two asserts below read.
            f.Close();
            // FrmMain が保存する設定
            Assert.Equal(caption, f.prtdata.Text);
            Assert.Equal(title, f.prtdata.txtPrtTitle);
        }

        [Fact]
        public void ReceiptPreviewsAndPrintsWithCopy()
        {
            TypeOfEnvironment6 env;
            TypeOfDocument5 doc = Doc(1, out env);
            doc.PriceCalc.BeforeClaimed = 5000m;    // 領収書は前回繰越を含む
            // The carried amount is 5,000 claimed minus 2,000 received, giving the 3,000 that
            // appears in the total checked below.
            doc.PriceCalc.BeforeReceived = 2000m;
            doc.Transaction.Keisho = "様";

            // FrmMain.btnPrt10 (保存した設定なし)
            frmPrtRecipt f = new frmPrtRecipt();
            PrtData wk = new PrtData();
            data.ReadPrtData(ref wk, "RECIPT.dat");
            f.prtdata = wk;
            f.Text = "領収書印刷";
            f.DocData = doc;
            f.EnvInfo = env;
            f.Show();
            // The stamp checkbox is ticked before preview, because the inshi item and
            // printRevenueStamp checks below depend on it.
            TestUtil.Field<CheckBox>(f, "chkInshi").Checked = true;

            Assert.Equal(1, Preview(f));
            Assert.Equal("領　収　書", Drawn(f, "title"));
            Assert.Equal("領　収　書(控)", Drawn(f, "title2"));
            Assert.Equal("￥4,100-", Drawn(f, "goukeikingaku"));    // 3,000 + 1,000 + 税 100
            // The drawn line prefixes 但し to the comment, while prtdata keeps only お品代として.
            Assert.Equal("但し お品代として", Drawn(f, "tadashigaki"));
            Assert.Equal("山田商事 様", Drawn(f, "tori-name"));
            Assert.Equal("収入印紙", Drawn(f, "inshi"));
            // 控は 148.5 mm 下にもう一組
            TemplateInfo t = TestUtil.Field<TemplateInfo>(f, "Template");
            // tori-name appears twice, once per copy: 36 + 148.5 = 184.5, sorted upward.
            Assert.Equal(new[] { 36f, 184.5f }, t.EditDataList.Where(o => o.DataName == "tori-name").Select(o => o.Position.Y).OrderBy(y => y));
            Assert.True(f.EnvInfo.printRevenueStamp);

            Assert.NotNull(Print(f));
            Assert.True(f.bPrinted);
            f.Close();
            Assert.Equal("領収書印刷", f.prtdata.Text);
            Assert.Equal("お品代として", f.prtdata.txtPrtComment);
        }

        [Fact]
        public void LinesBeyondOnePageGoOnFurtherPages()
        {
            TypeOfEnvironment6 env;
            // 25 lines × 1,000 = 25,000 plus 10% tax 2,500 gives the 27,500 checked below.
            TypeOfDocument5 doc = Doc(25, out env);
            frmPrtMitumori f = OpenMitumori(LayoutFormatType.Seikyu, "SEIKYU.dat", "請求書印刷", "請 求 書", doc, env);

            // 縦の標準は 20 行: 2 ページ目に 21-25 行目と合計
            Assert.Equal(2, Preview(f));
            Assert.Equal("品目25", Drawn(f, "hinmei05"));
            Assert.Equal("", Drawn(f, "hinmei06"));
            Assert.Equal("27,500", Drawn(f, "goukeikingaku"));
            Assert.Equal("（2/2）", Drawn(f, "page"));

            // 横は 標準-横.tpf (10 行): 3 ページ
            TestUtil.Field<RadioButton>(f, "radioButtonYoko").Checked = true;
            Assert.Equal(3, Preview(f));
            Assert.Equal(1, TestUtil.Field<TemplateInfo>(f, "Template").SheetDir);
            Assert.Equal("品目25", Drawn(f, "hinmei05"));
            Assert.True(f.EnvInfo.LandScape);
            f.Close();
        }

        [Fact]
        public void SettingsComeBackInPrtDataAndAreRestored()
        {
            TypeOfEnvironment6 env;
            TypeOfDocument5 doc = Doc(1, out env);
            // A random name means ReadPrtData finds no file, so OpenMitumori takes its default
            // path.
            string file = "T" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".dat";
            frmPrtMitumori f = OpenMitumori(LayoutFormatType.Mitumori, file, "見積書印刷", "御 見 積 書", doc, env);
            Assert.True(TestUtil.Field<CheckBox>(f, "cbxTantou").Checked);     // 保存なし: EnvInfo から
            f.txtPrtTitle.Text = "概算見積書";
            f.txtPrtComment.Text = "ご検討ください";
            f.txtPrtSumTitle.Text = "概算金額";
            TestUtil.Field<CheckBox>(f, "cbxTantou").Checked = false;
            TestUtil.Field<CheckBox>(f, "chkHideComment").Checked = true;
            TestUtil.Field<RadioButton>(f, "radioButton_green").Checked = true;
            // Even after Cancel and Close, prtdata returns the edited settings.
            TestUtil.Field<Button>(f, "button_Cancel").PerformClick();
            f.Close();

            PrtData p = f.prtdata;
            Assert.Equal("見積書印刷", p.Text);
            Assert.Equal("概算見積書", p.txtPrtTitle);
            Assert.Equal("ご検討ください", p.txtPrtComment);
            Assert.Equal("概算金額", p.txtPrtSumTitle);
            Assert.False(p.printOfficer);
            Assert.True(p.hideComment);
            // The green radio button is stored as printColor 2.
            Assert.Equal(2, p.printColor);
            Assert.Equal(0, f.EnvInfo.printColor);      // プレビューしていなければ EnvInfo はそのまま

            // FrmMain が保存した設定で次に開くと元に戻る
            data.SavePrtData(p, file);
            frmPrtMitumori g = OpenMitumori(LayoutFormatType.Mitumori, file, "x", "x", doc, env);
            Assert.Equal("見積書印刷", g.Text);
            Assert.Equal("概算見積書", g.txtPrtTitle.Text);
            Assert.Equal("概算金額", g.txtPrtSumTitle.Text);
            Assert.False(TestUtil.Field<CheckBox>(g, "cbxTantou").Checked);
            Assert.True(TestUtil.Field<RadioButton>(g, "radioButton_green").Checked);

            // プレビューで選んだ設定は EnvInfo に; 振込先は出ない
            env.BankName = "みずほ銀行";
            g.EnvInfo = env;
            // Preview copies the form's colour and comment choices into EnvInfo. The total is 1 ×
            // 1,000 plus 100 tax, giving 1,100.
            Preview(g);
            Assert.Equal(2, g.EnvInfo.printColor);
            Assert.True(g.EnvInfo.hideComment);
            Assert.Equal("", Drawn(g, "bank-branch"));
            Assert.Equal("概算金額　￥1,100-", Drawn(g, "h_goukeikingaku"));
            g.Close();
        }

        [Fact]
        public void LayoutFromUserFolderAndStampsByDocumentKind()
        {
            TypeOfEnvironment6 env;
            TypeOfDocument5 doc = Doc(1, out env);
            // A 4×4 bitmap is enough, because only the path is compared: Drawn returns ImageName
            // for image items.
            string stamp = data.GetFilePath(data.GetImageFolderPath(), "AddrStamp.bmp");
            using (var bmp = new System.Drawing.Bitmap(4, 4)) bmp.Save(stamp);
            env.isUseAddrStamp = true;

            // 社判は見積書ほかでは自社情報の代わりに、受領書では使わない
            frmPrtMitumori f = OpenMitumori(LayoutFormatType.Nouhin, "NOUHIN.dat", "納品書印刷", "納 品 書", doc, env);
            Preview(f);
            // On the delivery note the stamp image takes the place of the company name, which is
            // drawn empty. On the goods receipt the stamp item does not exist at all (null), and
            // the name is drawn.
            Assert.Equal(stamp, Drawn(f, "syahan"));
            Assert.Equal("", Drawn(f, "my-name"));
            f.Close();
            f = OpenMitumori(LayoutFormatType.Zyuryo, "ZYURYO.dat", "受領書印刷", "物 品 受 領 書", doc, env);
            Preview(f);
            Assert.Null(Drawn(f, "syahan"));
            Assert.Equal("自社商事株式会社", Drawn(f, "my-name"));
            f.Close();

            // 標準に設定されたユーザーのレイアウト (Layout\jyuryou\Tate) を使う
            string dir = Path.Combine(data.GetLayoutFolderPath(), "jyuryou", "Tate");
            Directory.CreateDirectory(dir);
            // A minimal layout written in Shift_JIS: a direction line and a single frame item for
            // tori-name. The template therefore ends up with exactly one entry.
            File.WriteAllText(Path.Combine(dir, "自作.tpf"),
                "Dir,0\r\nFrameObj,\"tori-name\",10,10,100,5,\"IPAGothic\",5,0,0xFF000000,L,False,False,True\r\n",
                System.Text.Encoding.GetEncoding("Shift_JIS"));
            // Naming this file as the standard portrait goods-receipt layout makes the form load
            // it from the user layout folder.
            env.StdTempJyuryouTate = "自作.tpf";
            f = OpenMitumori(LayoutFormatType.Zyuryo, "ZYURYO.dat", "受領書印刷", "物 品 受 領 書", doc, env);
            Assert.Equal(1, Preview(f));
            TemplateInfo t = TestUtil.Field<TemplateInfo>(f, "Template");
            Assert.Single(t.EditDataList);
            Assert.Equal("IPAGothic", ((TextObj)t.EditDataList[0]).FontName);    // 自作レイアウトのフォントのまま
            f.Close();
            File.Delete(stamp);
            Directory.Delete(dir, true);
        }
    }
}
