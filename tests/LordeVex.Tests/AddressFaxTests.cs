/*
 * xUnit tests that drive the address-label and fax or document cover-sheet forms through their own
 * dialogs, reaching private controls and fields by name via TestUtil. xUnit builds a new instance
 * per test, so each test starts from a fresh environment record, a document record initialised
 * from it, and two picked customers; tests that need other recipients clear or refill that list.
 * Choose answers a selection dialog, OpenAddressForm goes through the print menu to the address
 * form, Preview records each printed page's text, and InkOnScreen and Ink measure drawn pixels.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace LordeVex.Tests
{
    /// <summary>
    /// 宛名印刷と FAX 送付状・書類送付状 (FrmMain.btnPrt30_Click の流れ)
    /// </summary>
    public class AddressFaxTests
    {
        private TypeOfEnvironment6 env;
        private TypeOfDocument5 doc;
        private List<TypeOfCustomerInfo3> picked = new List<TypeOfCustomerInfo3>();

        public AddressFaxTests()
        {
            TestUtil.DataRoot();
            LordeVexData data = new LordeVexData();
            env = new TypeOfEnvironment6();
            data.InitEnvData(ref env);
            env.CompanyName = "コーパス商会";
            env.Post = "530-0001";
            env.Address1 = "大阪府大阪市北区梅田1-2-3";
            env.Address2 = "梅田ビル5F";
            env.Tel1 = "06-1111-2222";
            env.Tel2 = "06-1111-3333";
            env.Representative = "佐藤 一郎";
            env.Belong = "営業部";
            env.Position = "部長";
            doc = new TypeOfDocument5();
            data.InitDocData(ref doc, ref env);     // 敬称は 御中
            // The first customer has no contact person and the second has one with department and
            // title; the page checks below depend on this difference.
            picked.Add(Customer("山田商事", "100-0001", "東京都千代田区千代田1-1", "ABCビル2F", "", "", ""));
            picked.Add(Customer("鈴木工業", "460-0002", "愛知県名古屋市中区丸の内3-4", "", "鈴木 花子", "総務部", "課長"));
        }

        private static TypeOfCustomerInfo3 Customer(string name, string post, string addr1, string addr2, string tantou, string belong, string position)
        {
            TypeOfCustomerInfo3 c = new TypeOfCustomerInfo3();
            c.Code = ""; c.Kana = ""; c.Tel = "03-0000-0000"; c.Fax = "03-0000-0001";
            c.Name = name; c.Post = post; c.Addr1 = addr1; c.Addr2 = addr2;
            c.Tantou = tantou; c.Belong = belong; c.Position = position;
            return c;
        }

        private static int Choose(Form dlg, string radio, string button)
        {
            // The dialog is shown modeless so the test can set a radio button and click without
            // blocking; radio may be null to keep the default choice.
            dlg.Show();
            if (radio != null) TestUtil.Field<RadioButton>(dlg, radio).Checked = true;
            TestUtil.Field<Button>(dlg, button).PerformClick();
            Assert.Equal(DialogResult.OK, dlg.DialogResult);
            dlg.Close();
            // The chosen value lives in a different field per dialog type; any form other than
            // PrintMenu or FaxForm is cast to frmPrnConditions.
            return dlg is PrintMenu ? ((PrintMenu)dlg).Target : dlg is FaxForm ? ((FaxForm)dlg).nSelect : ((frmPrnConditions)dlg).nSelect;
        }

        private AddressForm OpenAddressForm(int nSelect)
        {
            // The print menu's address button must yield target 0 before the address form is
            // opened.
            Assert.Equal(0, Choose(new PrintMenu(), null, "btnAtena"));
            AddressForm f = new AddressForm();
            f.DocData = doc;
            f.EnvInfo = env;
            f.infoCustomeres = picked;
            // nSelect is the code from the conditions dialog, e.g. 1 for picked customers or 4 for
            // the own company.
            f.nPrintMode = nSelect;
            f.Show();
            return f;
        }

        /// <summary>印刷プレビューを開き、ページごとに各部品の文字を記録する</summary>
        private static List<string> Preview(AddressForm f)
        {
            List<string> pages = new List<string>();
            List<BaseObj> parts = TestUtil.Field<List<BaseObj>>(f, "parts");
            // Each page adds one string: every part's DrawText followed by |, with company,
            // division and position put in front for a name part that carries company data.
            TestUtil.Field<PrintDocument>(f, "printDocument1").PrintPage += (s, e) =>
            {
                string page = "";
                foreach (BaseObj part in parts)
                {
                    NameObj name = part as NameObj;
                    if (name != null && name.bCompanyData) page += name.CompanyName + "/" + name.DivisionName + "/" + name.PositionName + "/";
                    page += part.DrawText + "|";
                }
                pages.Add(page);
            };
            // The handler given to TestUtil.Answer refreshes the preview control and then closes
            // the dialog; pages is returned only after the using block ends.
            using (TestUtil.Answer(dlg => { ((PrintPreviewDialog)dlg).PrintPreviewControl.Refresh(); dlg.Close(); }))
            {
                TestUtil.Field<Button>(f, "button_preview").PerformClick();
            }
            return pages;
        }

        /// <summary>画面のプレビューを描き、用紙の y1-y2 mm の間にある白以外の点を数える</summary>
        private static int InkOnScreen(AddressForm f, float y1, float y2)
        {
            Panel panel = TestUtil.Field<Panel>(f, "panel_preview");
            SizeF paper = TestUtil.Field<SizeF>(f, "paperSize");
            // Pixels per millimetre that fit the whole paper into the panel, one pixel short on
            // each axis; e.g. a 100 mm wide paper in a 301-pixel wide panel gives 3 when the
            // height allows it.
            float ratio = Math.Min((panel.Width - 1) / paper.Width, (panel.Height - 1) / paper.Height);
            using (Bitmap bmp = new Bitmap(panel.Width, panel.Height))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    TestUtil.Call(f, "panel_preview_Paint", panel, new PaintEventArgs(g, panel.ClientRectangle));
                }
                int ink = 0;
                // Rows cover y1 to y2 mm and columns skip 2 mm at each side; a pixel counts as ink
                // when its brightness is below 0.9.
                for (int y = (int)(y1 * ratio); y < (int)(y2 * ratio); y++)
                    for (int x = (int)(2 * ratio); x < (int)((paper.Width - 2) * ratio); x++)
                        if (bmp.GetPixel(x, y).GetBrightness() < 0.9f) ink++;
                return ink;
            }
        }

        /// <summary>部品を宛名印刷と同じく mm 単位に拡大したビットマップに描き、インクのある範囲 (mm) を返す</summary>
        private static RectangleF Ink(BaseObj part, string text)
        {
            // Four pixels per millimetre, so the 400 x 600 bitmap covers 100 x 150 mm.
            const float ratio = 4f;
            using (Bitmap bmp = new Bitmap(400, 600))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    g.ScaleTransform(ratio, ratio);
                    part.DrawText = text;
                    part.Draw(g, ratio, true);
                }
                // Starting from an inverted box lets the first dark pixel set all four edges; if
                // no pixel is darker than 0.5, the result has Left 100 mm and Right 0.
                int x1 = bmp.Width, y1 = bmp.Height, x2 = 0, y2 = 0;
                for (int y = 0; y < bmp.Height; y++)
                    for (int x = 0; x < bmp.Width; x++)
                        if (bmp.GetPixel(x, y).GetBrightness() < 0.5f)
                        {
                            x1 = Math.Min(x1, x); y1 = Math.Min(y1, y); x2 = Math.Max(x2, x + 1); y2 = Math.Max(y2, y + 1);
                        }
                return RectangleF.FromLTRB(x1 / ratio, y1 / ratio, x2 / ratio, y2 / ratio);
            }
        }

        [Fact]
        public void AddressParts_HorizontalSizes_DrawnToSize()
        {
            // 横書きの住所は 大きさ 3 (小)・4 (中) が 5 (大) より小さい
            string addr = "東京都千代田区千代田1-1";
            float[] w = new float[3];
            for (int i = 0; i < 3; i++)
                w[i] = Ink(new AddrObj(("Addr,100,100,800,300,ＭＳ 明朝,0,0," + (3 + i) + ",0,512,80,10,10,0").Split(',')), addr).Width;
            Assert.True(w[0] < w[1] && w[1] < w[2], string.Join(" < ", w));
        }

        [Fact]
        public void NameParts_CompanyAndJointNames_FitTheirBox()
        {
            // 担当者あての宛名 (枠は y 10-25mm)。2 文字の会社名も 1 行に数えて枠に収める
            NameObj name = new NameObj("Name,100,100,800,150,ＭＳ 明朝,0,0,4,0,512".Split(','));
            name.bCompanyData = true;
            name.CompanyName = "丸井";
            name.DivisionName = "総務部";
            name.PositionName = "課長";
            RectangleF ink = Ink(name, "鈴木 花子 様");
            // The ink box is in mm, so the whole drawing must lie between 10 and 25 mm from the
            // top.
            Assert.True(ink.Top >= 10f && ink.Bottom <= 25f, ink.ToString());

            // 連名: 空白の無い (1 語の) 名前の行も描く。縦書き・横書きとも
            foreach (string size in new[] { "1", "4" })
            {
                NameObj joint = new NameObj(("Name,100,100,800,300,ＭＳ 明朝,0,0," + size + ",0,512").Split(','));
                joint.JointNames = new List<string> { "花子" };
                // There is no assertion here: each layout passes as long as drawing with one joint
                // name does not throw.
                Ink(joint, "山田 太郎 様");
            }
        }

        [Fact]
        public void LayoutSave_ReportsSuccess()
        {
            LayoutInfo layout = new LayoutInfo();
            LayoutBlock block = layout.GetDefaultBlockData("はがき", "はがき横書き");
            string alc = TestUtil.DataRoot() + "/CRM.ALC";
            try
            {
                Assert.True(layout.Save("はがき", block));
                Assert.True(layout.Load());
                // Reloading and comparing DataList shows that Save wrote the block and Load read
                // it back unchanged.
                Assert.Equal(block.DataList, layout.FindBlock("はがき", "はがき横書き").DataList);
            }
            finally
            {
                // Deleting in finally keeps the saved layout file from outliving the test even
                // when an assertion fails.
                File.Delete(alc);
            }
        }

        [Fact]
        public void AddressPrint_PickedCustomers_OnePagePerCustomer()
        {
            int nSelect = Choose(new frmPrnConditions(), "rdoList", "btnOK");
            Assert.Equal(1, nSelect);
            // 取引先の選択 (frmPrnCustomer) の結果が picked
            AddressForm f = OpenAddressForm(nSelect);
            Assert.Equal("はがき（横書き）", TestUtil.Field<ComboBox>(f, "comboBox_block").Text);
            Assert.Equal(394, TestUtil.Field<PrintDocument>(f, "printDocument1").DefaultPageSettings.PaperSize.Width);   // 100mm

            List<string> pages = Preview(f);
            Assert.Equal(2, pages.Count);
            // 郵便番号は - を除く。担当者が無ければ 会社名 敬称、あれば 会社名/所属/役職/担当者 様
            Assert.StartsWith("1000001|東京都千代田区千代田1-1\nABCビル2F|山田商事 御中|", pages[0]);
            Assert.StartsWith("4600002|愛知県名古屋市中区丸の内3-4\n|鈴木工業/総務部/課長/鈴木 花子 様|", pages[1]);
            // 差出人は自社
            Assert.EndsWith("|大阪府大阪市北区梅田1-2-3\n梅田ビル5F|コーパス商会|TEL 06-1111-2222\nFAX 06-1111-3333|5300001|", pages[1]);
            // Some non-white pixels between 10 and 60 mm show that the on-screen preview draws as
            // well.
            Assert.True(InkOnScreen(f, 10, 60) > 0);
            f.Close();
        }

        [Fact]
        public void AddressPrint_OwnCompany_LeavesSenderOut()
        {
            int nSelect = Choose(new frmPrnConditions(), "rdoCompany", "btnOK");
            Assert.Equal(4, nSelect);
            // FrmMain.btnPrt30_Click が自社の情報から作る宛先
            picked.Clear();
            // A single recipient built from the environment's own company fields, with the
            // representative as contact.
            picked.Add(Customer(env.CompanyName, env.Post, env.Address1, env.Address2, env.Representative, env.Belong, env.Position));
            AddressForm f = OpenAddressForm(nSelect);
            // Switching the group changes the block list; the next line checks which block is then
            // selected.
            TestUtil.Field<ComboBox>(f, "comboBox_group").Text = "封筒";
            Assert.Equal("長形3号（横書き）", TestUtil.Field<ComboBox>(f, "comboBox_block").Text);

            List<string> pages = Preview(f);
            Assert.Single(pages);
            Assert.StartsWith("5300001|大阪府大阪市北区梅田1-2-3\n梅田ビル5F|コーパス商会/営業部/部長/佐藤 一郎 様|", pages[0]);
            // 差出人の欄 (用紙の下 185mm から) は自社宛のときだけ空く
            Assert.True(InkOnScreen(f, 40, 120) > 0);
            // In mode 4 the sender band stays blank, while setting nPrintMode to 1 on the same
            // form fills it, so the mode alone decides.
            Assert.Equal(0, InkOnScreen(f, 183, 233));
            f.nPrintMode = 1;
            Assert.True(InkOnScreen(f, 183, 233) > 0);
            f.Close();
        }

        [Fact]
        public void AddressPrint_NoCustomer_TellsUser()
        {
            picked.Clear();
            // Code 2 with an empty list: the preview click must show some other dialog, answered
            // with OK, instead of a print preview.
            AddressForm f = OpenAddressForm(2);
            Form answered = null;
            using (TestUtil.Answer(dlg => { answered = dlg; dlg.DialogResult = DialogResult.OK; }))
            {
                TestUtil.Field<Button>(f, "button_preview").PerformClick();
            }
            Assert.NotNull(answered);
            Assert.IsNotType<PrintPreviewDialog>(answered);
            f.Close();
        }

        [Fact]
        public void CoverSheet_NoRecipient_OpensWithoutPrint()
        {
            // 全ての取引先 で取引先が 1 件も無いとき
            FaxEditForm f = new FaxEditForm();
            f.nSelect = 10;
            f.DocData = doc;
            f.EnvInfo = env;
            f.Show();
            Assert.Equal("ファックス送付状編集", f.Text);
            TestUtil.Field<Button>(f, "button_update").PerformClick();
            // After an update with no recipient, the print button stays disabled.
            Assert.False(TestUtil.Field<Button>(f, "button_print").Enabled);
            f.Close();
        }

        [Theory]
        [InlineData("rdoFax2", 11, "ファックス送付状編集", "\"ＦＡＸ\"")]
        [InlineData("rdoDoc1", 20, "書類送付状編集", "\"書類送付のご案内\"")]
        public void CoverSheet_TwoRecipients_OneSheetEach(string radio, int code, string caption, string title)
        {
            // The print menu's fax button returns 2 before the cover-sheet choice; the radio then
            // decides code 11 or 20 along with the caption and title line checked below.
            Assert.Equal(2, Choose(new PrintMenu(), null, "btnFax"));
            int nSelect = Choose(new FaxForm(), radio, "btnOK");
            Assert.Equal(code, nSelect);
            FaxEditForm f = new FaxEditForm();
            f.nSelect = nSelect;
            f.DocData = doc;
            f.EnvInfo = env;
            f.infoCustomeres = picked;
            f.Show();
            Assert.Equal(caption, f.Text);
            CrmTemplate crm = TestUtil.Field<CrmTemplate>(f, "crmTemplate1");
            Assert.Contains(TestUtil.Field<List<string>>(crm, "TemplateList"), line => line.Contains(title));
            Assert.Equal(15, crm.GetToriInfo());    // 会社名・所属・役職・担当者の欄がある

            TestUtil.Field<TextBox>(f, "textBox_title").Text = "お見積りの件";
            TestUtil.Field<TextBox>(f, "textBox_bikou").Text = "見積書を送ります。\r\nご確認ください。";
            TestUtil.Field<Button>(f, "button_update").PerformClick();
            List<string> lines = TestUtil.Field<List<string>>(crm, "ParamLines");
            // The body keeps its CRLF inside a single f-honbun parameter line.
            Assert.Contains("f-honbun,見積書を送ります。\r\nご確認ください。", lines);

            // 印刷は宛先 1 件につき 1 枚
            List<string> sheets = new List<string>();
            PrintDocument pd = TestUtil.Field<PrintDocument>(f, "printDocument1");
            pd.PrintController = new PreviewPrintController();
            // lines is the list object read once before printing, so the per-sheet checks below
            // rely on the form refilling that same list for each recipient.
            pd.PrintPage += (s, e) => sheets.Add(string.Join("\n", lines));
            using (TestUtil.Answer(TestUtil.Close(DialogResult.OK)))
            {
                TestUtil.Field<Button>(f, "button_print").PerformClick();
            }
            // There are two sheets for the two picked customers, and printing sets the form's
            // DialogResult to OK.
            Assert.Equal(2, sheets.Count);
            Assert.Equal(DialogResult.OK, f.DialogResult);
            foreach (string sheet in sheets)
            {
                Assert.Contains("my-name,\"コーパス商会\"", sheet);
                Assert.Contains("my-fax,\"06-1111-3333\"", sheet);
                Assert.Contains("f-honbun,見積書を送ります。", sheet);
            }
            Assert.Contains("tori-name,\"山田商事 御中\"", sheets[0]);
            // Without a contact, the honorific goes on the company name; with one, the second
            // sheet has the bare company name and the honorific on the contact line.
            Assert.Contains("tori-name,\"鈴木工業\"", sheets[1]);
            Assert.Contains("tori-tantou,\"鈴木 花子 御中\"", sheets[1]);
            Assert.Contains("youken,\"お見積りの件\"", sheets[1]);
            f.Close();
        }
    }
}
