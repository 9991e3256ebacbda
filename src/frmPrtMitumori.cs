/*
 * Runs the print and preview dialog for one transaction document. Load restores texts and options,
 * GetParameter copies the controls into EnvInfo before each run, and PrintDocument's PrintPage
 * builds each page. Each page loads a layout template, and on page 1 counts its numbered detail
 * slots to fix MaxPage; it then hands the template the key/value text from CreateFrameText and
 * draws it. CurPage, MaxPage and LinesPerPage are shared between PrintPage and CreateFrameText,
 * and CurPage goes back to 1 after the last page so the next pass starts clean. The static members
 * in the shared region handle paper size, template style, printer scaling, preview window state
 * and the customer and own-company entries.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace LordeVex
{
    /// <summary>
    /// 見積書・納品書・請求書・受領書・注文書・発注書の印刷画面
    /// </summary>
    public partial class frmPrtMitumori : Form
    {
        /// <summary>
        /// Zyuryo selects the 受領書 layout rows; any other value uses the 見積書 rows.
        /// </summary>
        public LayoutFormatType LayoutType;
        /// <summary>
        /// Read in Load and written in FormClosing; a null Text means there is no earlier record to
        /// restore.
        /// </summary>
        public PrtData prtdata;
        /// <summary>
        /// Source of the transaction header, the detail lines and the tax setting; it is read on
        /// every page, so it must be set before printing.
        /// </summary>
        public TypeOfDocument5 DocData;
        /// <summary>
        /// Options are taken from here in Load and written back by GetParameter and ShowPreview, so
        /// the changes remain in this field after the dialog closes.
        /// </summary>
        public TypeOfEnvironment6 EnvInfo;
        /// <summary>
        /// Becomes true after a confirmed print, or after a preview that rendered the document more
        /// than once.
        /// </summary>
        public bool bPrinted;
        /// <summary>
        /// Counts completed passes through the document; PrintPage adds one after drawing the last
        /// page.
        /// </summary>
        public int nPeviewCount;

        /// <summary>
        /// テンプレート
        /// </summary>
        private TemplateInfo Template = new TemplateInfo();
        /// <summary>
        /// 1-based page being drawn; CreateFrameText uses it to pick this page's lines and to
        /// decide whether the totals go on it.
        /// </summary>
        private int CurPage = 1;
        /// <summary>
        /// Set on page 1 of each pass, and at least 1 even when there are no detail lines.
        /// </summary>
        private int MaxPage = 1;
        /// <summary>
        /// Number of hinmeiNN slots in the loaded layout; 0 when the layout has none, which prints
        /// a single page with no detail lines.
        /// </summary>
        private int LinesPerPage;

        /// <summary>
        /// 色ボタン。添字が色コード (0 白黒, 1 赤, 2 緑, 3 青, 4 橙, 5 黄, 6 紫)
        /// </summary>
        private RadioButton[] ColorButtons;

        /// <summary>
        /// LayoutLst の 0-3 行 (見積書縦・横、受領書縦・横) のフォルダと標準ファイル
        /// </summary>
        private static readonly string[] LayoutFolders = { "Mitumori\\Tate", "Mitumori\\Yoko", "jyuryou\\Tate", "jyuryou\\Yoko" };
        /// <summary>
        /// Parallel to LayoutFolders and to the stdTemp array in PrintPage; all three must keep the
        /// same row order.
        /// </summary>
        private static readonly string[] LayoutFiles = { "標準-縦.tpf", "標準-横.tpf", "受領書標準-縦.tpf", "受領書標準-横.tpf" };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmPrtMitumori()
        {
            InitializeComponent();
            // The array order fixes the colour code (index 3 is blue, for example), matching the
            // back and line colour tables in SetTemplateStyle.
            ColorButtons = new RadioButton[] { radioButton_black, radioButton_red, radioButton_green, radioButton_blue, radioButton_orange, radioButton_yellow, radioButton_purple };
            this.bPrinted = false;
            this.nPeviewCount = 0;
        }

        /// <summary>
        /// フォームロード
        /// </summary>
        private void frmPrtMitumori_Load(object sender, EventArgs e)
        {
            // Runs first so the page size is A4 even when the printer's default is another size.
            SelectA4(this.printDocument1);

            // A record saved by this dialog (Text set) brings back its texts and options. Without
            // one, the texts FrmMain put in the boxes stay and the options come from EnvInfo.
            int color = this.EnvInfo.printColor;
            if (this.prtdata.Text != null)
            {
                this.Text = this.prtdata.Text;
                this.txtPrtTitle.Text = this.prtdata.txtPrtTitle;
                this.txtPrtComment.Text = this.prtdata.txtPrtComment;
                this.txtPrtSumTitle.Text = this.prtdata.txtPrtSumTitle;
                this.cbxTantou.Checked = this.prtdata.printOfficer;
                this.chkHideComment.Checked = this.prtdata.hideComment;
                color = this.prtdata.printColor;
            }
            else
            {
                this.cbxTantou.Checked = this.EnvInfo.printOfficer;
                this.chkHideComment.Checked = this.EnvInfo.hideComment;
            }
            // Any code outside 1 to 6 selects black and white.
            this.ColorButtons[(color >= 1 && color <= 6) ? color : 0].Checked = true;
            // Orientation always comes from EnvInfo, never from the saved record.
            this.radioButtonYoko.Checked = this.EnvInfo.LandScape;
            this.radioButtonTate.Checked = !this.EnvInfo.LandScape;
        }

        /// <summary>
        /// 選ばれている色コード
        /// </summary>
        private int GetColor()
        {
            // FindIndex gives -1 when no button is checked, and Math.Max turns that into 0, which
            // is black and white.
            return Math.Max(0, Array.FindIndex(this.ColorButtons, r => r.Checked));
        }

        /// <summary>
        /// 必要なパラメータを取得
        /// </summary>
        private void GetParameter()
        {
            // PrintPage and SetTemplateStyle read colour and orientation from EnvInfo, not from
            // the controls, so the control values must be copied here first.
            this.EnvInfo.printOfficer = this.cbxTantou.Checked;
            this.EnvInfo.hideComment = this.chkHideComment.Checked;
            this.EnvInfo.printColor = GetColor();
            this.EnvInfo.LandScape = this.radioButtonYoko.Checked;
            // The page setting must match EnvInfo.LandScape, because PrintPage picks the layout
            // row from EnvInfo while the page shape comes from DefaultPageSettings.
            this.printDocument1.DefaultPageSettings.Landscape = this.EnvInfo.LandScape;
            // Each run starts at page 1; PrintPage works out MaxPage from the layout of page 1.
            CurPage = 1;
        }

        /// <summary>
        /// set print data (FrmMain saves prtdata however the dialog is closed)
        /// </summary>
        private void frmPrtMitumori_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The window title is saved too, and Load treats a non-null title as the sign that a
            // record exists.
            this.prtdata.Text = this.Text;
            this.prtdata.txtPrtTitle = this.txtPrtTitle.Text;
            this.prtdata.txtPrtComment = this.txtPrtComment.Text;
            this.prtdata.txtPrtSumTitle = this.txtPrtSumTitle.Text;
            this.prtdata.printOfficer = this.cbxTantou.Checked;
            this.prtdata.hideComment = this.chkHideComment.Checked;
            this.prtdata.printColor = GetColor();
        }

        /// <summary>
        /// 印刷ボタン
        /// </summary>
        private void button_Print_Click(object sender, EventArgs e)
        {
            // Runs before the printer dialog so the document carries the current orientation and
            // colour.
            GetParameter();
            this.printDialog1.Document = this.printDocument1;
            if (this.printDialog1.ShowDialog() == DialogResult.OK)
            {
                // Print raises PrintPage once per page until HasMorePages is false.
                this.printDocument1.Print();
                this.bPrinted = true;
                // Setting DialogResult closes the modal form, which raises FormClosing and saves
                // prtdata; cancelling the printer dialog leaves this form open.
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// 終了ボタン
        /// </summary>
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // Closing this way still saves the texts and options through FormClosing.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// プレビューボタン
        /// </summary>
        private void button_Preview_Click(object sender, EventArgs e)
        {
            GetParameter();
            // Reset so that only the passes made during this preview are counted.
            this.nPeviewCount = 0;
            // EnvInfo is passed by ref so the preview window's final state and bounds are stored
            // back into it.
            ShowPreview(this.printPreviewDialog1, this.printDocument1, ref this.EnvInfo);
            //２回以上プレビューが表示された場合は、印刷したとみなす
            if (this.nPeviewCount > 1)
            {
                this.bPrinted = true;
            }
        }

        /// <summary>
        /// 印刷
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The style must be set before LoadTemplateData; the template is reloaded on every
            // page.
            SetTemplateStyle(this.Template, this.EnvInfo);
            this.Template.hideComment = this.chkHideComment.Checked;

            // Row 0/1 (見積書ほか) or 2/3 (受領書), portrait or landscape. A layout chosen in the
            // user layout folder wins; the bundled standard file is the fallback.
            int row = (this.LayoutType == LayoutFormatType.Zyuryo ? 2 : 0) + (this.EnvInfo.LandScape ? 1 : 0);
            // Same order as LayoutFolders and LayoutFiles. Example: a 受領書 in landscape gives row 2
            // + 1 = 3, so the folder jyuryou\Yoko and the file 受領書標準-横.tpf.
            string[] stdTemp = { this.EnvInfo.StdTempMitumoriTate, this.EnvInfo.StdTempMitumoriYoko, this.EnvInfo.StdTempJyuryouTate, this.EnvInfo.StdTempJyuryouYoko };
            LordeVexData clsEasyData = new LordeVexData();
            // Bundled fallback under the program folder, used when the chosen layout file does not
            // exist.
            string strFilePath = AppDomain.CurrentDomain.BaseDirectory + "用紙情報\\" + LayoutFiles[row];
            bool bReplaceFont = true;
            string TestFilePath = clsEasyData.GetLayoutFolderPath() + "\\" + LayoutFolders[row] + "\\" + stdTemp[row];
            if (File.Exists(TestFilePath))
            {
                strFilePath = TestFilePath;
                // bReplaceFont stays true only for a layout with the standard file name; a layout
                // saved under another name is loaded with false.
                bReplaceFont = (stdTemp[row] == LayoutFiles[row]);
            }
            this.Template.LoadTemplateData(strFilePath, e.Graphics, bReplaceFont);

            // The layout holds hinmei01..NN; that many detail lines go on each page.
            if (CurPage == 1)
            {
                // Counting stops at the first missing number: with hinmei01 to hinmei12 present
                // and hinmei13 absent, the count is 12 even if hinmei14 exists.
                LinesPerPage = 0;
                while (this.Template.SerachKey("hinmei" + (LinesPerPage + 1).ToString("00")))
                {
                    LinesPerPage++;
                }
                // Ceiling division: 23 detail lines at 10 per page gives (23 + 9) / 10 = 3 pages,
                // and 0 lines gives 1 page. This must run before CreateFrameText, which reads
                // MaxPage.
                MaxPage = (LinesPerPage == 0) ? 1 : Math.Max(1, (GetDetailLineCount() + LinesPerPage - 1) / LinesPerPage);
            }
            // Builds the entries for the current CurPage, so it has to come after MaxPage is
            // known.
            this.Template.SetParameterText(CreateFrameText());
            // Own-company header data is loaded from the user layout folder after the parameters
            // are set.
            this.Template.LoadHeaderData(clsEasyData.GetLayoutFolderPath() + "\\自社情報.tpf", e.Graphics, false);
            // A preview draws on e as given; a real print gets the rescaled bounds from
            // PrinterPage.
            this.Template.Print(PrinterPage(this.printDocument1, e));

            // While pages remain, CurPage advances. On the last page it goes back to 1, so the
            // next preview or print restarts from page 1, and the finished pass is added to
            // nPeviewCount.
            if (CurPage < MaxPage)
            {
                e.HasMorePages = true;
                CurPage = CurPage + 1;
            }
            else
            {
                e.HasMorePages = false;
                CurPage = 1;
                this.nPeviewCount = this.nPeviewCount + 1;
            }
        }

        /// <summary>
        /// 印刷パラメータ (見出しは各ページ、合計は最終ページ)
        /// </summary>
        private string CreateFrameText()
        {
            // ChangeTax fills the amounts by ref: okaiage becomes the subtotal, zei the tax and
            // seikyu the billed amount, which is shown both in the heading and in the total row.
            decimal kurikoshi = 0, okaiage = 0, zei = 0, seikyu = 0;
            LordeVexData clsEasyData = new LordeVexData();
            new Keisan().ChangeTax(this.DocData, this.EnvInfo, ref kurikoshi, ref okaiage, ref zei, ref seikyu);
            TypeOfTransaction5 tr = this.DocData.Transaction;

            // Each entry is one line: a key, a quoted value, then the same two trailing fields on
            // every text entry. Image entries give a file path in place of those fields.
            string str = "";
            str += "title,\"" + this.txtPrtTitle.Text + "\",0xff000000,0\n";
            str += "comment0,\"" + this.txtPrtComment.Text + "\",0xff000000,0\n";
            // The heading amount is seikyu formatted with no decimals, placed after the sum title
            // and ￥, and followed by a dash.
            str += "h_goukeikingaku,\"" + this.txtPrtSumTitle.Text + "　￥" + clsEasyData.FormatNumberStringFromDecimal(seikyu, 20, 0) + "-\",0xff000000,0\n";
            str += "hakkou-date,\"" + tr.Year + "\",0xff000000,0\n";
            // With isBlankPrint on, an empty number drops the whole entry, so no bare No. prefix
            // is printed; with it off, the prefix prints even when the number is empty.
            if (!this.EnvInfo.isBlankPrint || tr.ReceiptNo != "")
            {
                str += "denpyou-no,\"No." + tr.ReceiptNo + "\",0xff000000,0\n";
            }
            // The code prints only when isCodePrint is on, and even then it follows the same blank
            // rule as the number.
            if (this.EnvInfo.isCodePrint && (!this.EnvInfo.isBlankPrint || tr.Code != ""))
            {
                str += "tori-code,\"コード:" + tr.Code + "\",0xff000000,0\n";
            }
            if (!this.EnvInfo.isBlankPrint || tr.Post != "")
            {
                str += "tori-zip,\"〒" + tr.Post + "\",0xff000000,0\n";
            }
            str += "tori-add1,\"" + tr.Addr1 + "\",0xff000000,0\n";
            str += "tori-add2,\"" + tr.Addr2 + "\",0xff000000,0\n";
            // The customer name entries depend on which keys the loaded layout has, so the
            // template must be loaded before this call.
            str += GetToriName(tr, this.Template);
            str += "tori-kana,\"" + tr.Kana + "\",0xff000000,0\n";
            str += "tori-tel,\"" + tr.TelNo + "\",0xff000000,0\n";
            str += "tori-fax,\"" + tr.FaxNo + "\",0xff000000,0\n";
            // 受領書 is signed by the customer: no address stamp or company seal on it.
            str += GetMyParam(this.EnvInfo, this.cbxTantou.Checked, this.LayoutType != LayoutFormatType.Zyuryo);
            // Hiding comments also drops the three bank account entries.
            if (!this.chkHideComment.Checked)
            {
                str += "bank-branch,\"" + this.EnvInfo.BankName + "\",0xff000000,0\n";
                str += "bank-no,\"" + this.EnvInfo.AccountNo + "\",0xff000000,0\n";
                str += "bank-name,\"" + this.EnvInfo.AccountName + "\",0xff000000,0\n";
            }
            // Stamp boxes with their titles, as the layout editor shows them: only when the stamp
            // image exists.
            string[] stampKeys = { "kenin", "tantou", "syounin" };
            string[] stampTitles = { this.EnvInfo.CheckStampTitle, this.EnvInfo.CheckStamp2Title, this.EnvInfo.CheckStamp3Title };
            // k indexes both arrays and the files Stamp1.bmp to Stamp3.bmp; a missing image drops
            // that box together with its title.
            for (int k = 0; k < 3; k++)
            {
                string img = clsEasyData.GetFilePath(clsEasyData.GetImageFolderPath(), "Stamp" + (k + 1) + ".bmp");
                if (File.Exists(img))
                {
                    str += stampKeys[k] + ",\"" + stampTitles[k] + "\",\"" + img + "\"\n";
                }
            }
            // 取引条件: 受渡期日・納入場所・支払条件・有効期限, each only when ticked on the main window.
            if (tr.isPrtTransDate)
            {
                str += "comment1,\"" + this.EnvInfo.titleUkewatashi + "　" + tr.TransDate + "\",0xff000000,0\n";
            }
            if (tr.isPrtTransPlace)
            {
                str += "comment2,\"" + this.EnvInfo.titleNonyu + "　" + tr.TransPlace + "\",0xff000000,0\n";
            }
            if (tr.isPrtPrecondition)
            {
                str += "comment3,\"" + this.EnvInfo.titleShiharai + "　" + tr.Precondition + "\",0xff000000,0\n";
            }
            if (tr.isPrtExpire)
            {
                str += "comment4,\"" + this.EnvInfo.titleYoukou + "　" + tr.Expire + "\",0xff000000,0\n";
            }

            // Subtotal, tax, total and remarks go only on the last page; earlier pages carry
            // headings and their own lines.
            if (CurPage == MaxPage)
            {
                str += "shoukei,小計,0xff000000,0\n";
                str += "shoukeikingaku,\"" + clsEasyData.NumberFilter(okaiage.ToString()) + "\",0xff000000,0\n";
                // The label shows the configured rate, so a TaxPercent of 10 gives 消費税(10%).
                str += "shouhizei,消費税(" + this.EnvInfo.TaxPercent.ToString() + "%),0xff000000,0\n";
                // With tax included the tax is already inside the amounts, so it is shown in
                // parentheses.
                if (this.DocData.PriceCalc.isTaxIncluded)
                {
                    str += "shouhizeigaku,\"(" + clsEasyData.NumberFilter(zei.ToString()) + ")\",0xff000000,0\n";
                }
                else
                {
                    str += "shouhizeigaku,\"" + clsEasyData.NumberFilter(zei.ToString()) + "\",0xff000000,0\n";
                }
                str += "goukei,合計,0xff000000,0\n";
                str += "goukeikingaku,\"" + clsEasyData.NumberFilter(seikyu.ToString()) + "\",0xff000000,0\n";
                // The remarks text goes into the template property; the f-bikou entry only carries
                // a placeholder value.
                this.Template.TxtBikou = "備考 " + tr.Note1;
                str += "f-bikou,dummy,0xff000000,0\n";
            }
            if (MaxPage > 1)
            {
                // Page numbers appear only on documents of more than one page, for example （2/3）.
                str += "page,\"（" + CurPage + "/" + MaxPage + "）\",0xff000000,0\n";
            }

            // Column titles are written on every page.
            str += "hinmei,\"" + this.EnvInfo.titleHinmei + "\",0xff000000,0\n";
            str += "kazu,\"" + this.EnvInfo.titleSuryo + "\",0xff000000,0\n";
            str += "tani,\"" + this.EnvInfo.titleTani + "\",0xff000000,0\n";
            str += "tanka,\"" + this.EnvInfo.titleTanka + "\",0xff000000,0\n";
            str += "kingaku,\"" + this.EnvInfo.titleKingaku + "\",0xff000000,0\n";
            str += "bikou,\"" + this.EnvInfo.titlebikou + "\",0xff000000,0\n";

            // Lines of this page; blank lines keep their slot.
            int lineCount = GetDetailLineCount();
            // Slots are numbered from 01 on each page. Example: with 10 slots, page 2 and i = 1
            // give j = 10, the 11th detail line, placed in slot hinmei01. The loop stops at
            // lineCount, which leaves the later slots empty.
            for (int i = 1; i <= LinesPerPage; i++)
            {
                int j = (CurPage - 1) * LinesPerPage + i - 1;
                if (j >= lineCount)
                {
                    break;
                }
                // A blank inner line prints nothing but still uses its slot, so the lines after it
                // keep their positions.
                if (isBlankLine(j))
                {
                    continue;
                }
                TypeOfTransactionDetail5 d = this.DocData.Detail[j];
                // Two-digit number that matches the hinmeiNN keys counted in PrintPage.
                string LineNo = i.ToString("00");
                str += "hinmei" + LineNo + ",\"" + d.ItemName + "\",0xff000000,0\n";
                str += "tani" + LineNo + ",\"" + d.Unit + "\",0xff000000,0\n";
                str += "bikou" + LineNo + ",\"" + d.Note + "\",0xff000000,0\n";
                // Quantity and unit price keep 2 decimals; amounts keep none.
                str += "kazu" + LineNo + ",\"" + (d.Count != "" ? clsEasyData.FormatNumberStringFromDecimal(Convert.ToDecimal(d.Count), 20, 2) : "") + "\",0xff000000,0\n";
                // With isPricePrint on, a unit price of exactly "0" leaves the cell empty.
                if (!this.EnvInfo.isPricePrint || d.UnitPrice != "0")
                {
                    // An empty unit price gives an empty cell; any other value is formatted with 2
                    // decimals.
                    str += "tanka" + LineNo + ",\"" + (d.UnitPrice != "" ? clsEasyData.FormatNumberStringFromDecimal(Convert.ToDecimal(d.UnitPrice), 20, 2) : "") + "\",0xff000000,0\n";
                }
                // An empty amount stays empty; any other amount is formatted with no decimals.
                str += "kingaku" + LineNo + ",\"" + (d.Price != "" ? clsEasyData.FormatNumberStringFromDecimal(Convert.ToDecimal(d.Price), 20, 0) : "") + "\",0xff000000,0\n";
            }
            return str;
        }

        /// <summary>
        /// 最終明細位置を取得する (空行だけなら 0)
        /// </summary>
        private int GetDetailLineCount()
        {
            for (int i = this.DocData.Detail.Length - 1; i >= 0; i--)
            {
                if (!isBlankLine(i))
                {
                    return i + 1;
                }
            }
            return 0;
        }

        /// <summary>
        /// 空行の取得: 品名・備考・単位が空白で、数量・単価・金額が "0"、"0.0" か ""
        /// </summary>
        private bool isBlankLine(int LineIndex)
        {
            TypeOfTransactionDetail5 d = this.DocData.Detail[LineIndex];
            // Only these exact strings count as zero: a value such as "0.00" or " 0" makes the
            // line non-blank.
            Predicate<string> zero = s => s == "0" || s == "0.0" || s == "";
            return d.ItemName.Trim() == "" && d.Note.Trim() == "" && d.Unit.Trim() == ""
                && zero(d.Count) && zero(d.UnitPrice) && zero(d.Price);
        }

        #region 領収書の印刷画面と共通

        /// <summary>
        /// If the printer's default paper is not A4, the first A4 size the printer lists is used.
        /// </summary>
        internal static void SelectA4(PrintDocument doc)
        {
            // The printer's size list is searched only when the default is not already A4; if the
            // list has no A4 entry, nothing changes.
            if (doc.DefaultPageSettings.PaperSize.Kind != PaperKind.A4)
            {
                foreach (PaperSize paper in doc.PrinterSettings.PaperSizes)
                {
                    if (paper.Kind == PaperKind.A4)
                    {
                        doc.DefaultPageSettings.PaperSize = paper;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// On a printer, libgdiplus places text in points whatever the page unit, while lines
        /// follow the page unit, and Mono leaves PageBounds upright on a landscape page. Printing
        /// (not the preview) is therefore laid out in points on the page as it lies.
        /// </summary>
        internal static PrintPageEventArgs PrinterPage(PrintDocument doc, PrintPageEventArgs e)
        {
            // Preview output goes back unchanged.
            if (doc.PrintController.IsPreview)
            {
                return e;
            }
            Rectangle b = e.PageBounds;
            // The bounds are swapped to the landscape shape only when they are still upright.
            if (e.PageSettings.Landscape && b.Width < b.Height)
            {
                b = new Rectangle(0, 0, b.Height, b.Width);
            }
            Rectangle m = e.MarginBounds;
            e.Graphics.PageUnit = GraphicsUnit.Point;
            // Hundredths of an inch become points by multiplying by 72 and dividing by 100,
            // truncated: A4 bounds of 827 × 1169 become 595 × 841, and a margin of 100 becomes 72.
            return new PrintPageEventArgs(e.Graphics, new Rectangle(m.X * 72 / 100, m.Y * 72 / 100, m.Width * 72 / 100, m.Height * 72 / 100), new Rectangle(0, 0, b.Width * 72 / 100, b.Height * 72 / 100), e.PageSettings);
        }

        /// <summary>
        /// フォントと色をテンプレートに設定 (読み込みの前に呼ぶ)
        /// </summary>
        internal static void SetTemplateStyle(TemplateInfo template, TypeOfEnvironment6 env)
        {
            // The font choice has two outcomes: FontMin gives 明朝, and any other value gives ゴシック.
            template.DefFontName = (env.FontType == FontSample.FontMin) ? "ＭＳ 明朝" : "ＭＳ ゴシック";
            Color[] back = { Color.Black, Color.MistyRose, Color.PaleGreen, Color.Lavender, Constants.colorOrange, Constants.colorYellow, Constants.colorPurple };
            Color[] line = { Color.Black, Color.FromArgb(255, 0, 0), Color.FromArgb(0, 102, 0), Color.FromArgb(0, 0, 255), Constants.colorLineOrange, Constants.colorLineYellow, Constants.colorLinePurple };
            // Same clamp as Load: codes outside 1 to 6 use index 0, which is black in both tables.
            int c = (env.printColor >= 1 && env.printColor <= 6) ? env.printColor : 0;
            template.UserRectColor = back[c];
            template.UserLineColor = line[c];
        }

        /// <summary>
        /// プレビューを表示し、ウィンドウの位置と大きさを EnvInfo に残す
        /// </summary>
        internal static void ShowPreview(PrintPreviewDialog dlg, PrintDocument doc, ref TypeOfEnvironment6 env)
        {
            dlg.StartPosition = FormStartPosition.CenterScreen;
            // The default size and centring apply when the saved state is maximized or minimized;
            // a normal window is moved to its saved bounds instead.
            dlg.Size = new Size(1016, 702);
            dlg.PrintPreviewControl.Zoom = 0.75;
            dlg.WindowState = env.PreviewState;
            // Saved bounds apply only to a normal window.
            if (env.PreviewState == FormWindowState.Normal)
            {
                dlg.StartPosition = FormStartPosition.Manual;
                dlg.SetBounds(env.PreviewLocation.X, env.PreviewLocation.Y, env.PreviewWidth, env.PreviewHeight);
            }
            dlg.Document = doc;
            // Mono's preview leaves its preview controller on the document, and a later Print
            // would then reach no printer.
            PrintController controller = doc.PrintController;
            dlg.ShowDialog();
            doc.PrintController = controller;
            // After the dialog closes, its final state and bounds are written back, so the next
            // preview reopens the same way.
            env.PreviewState = dlg.WindowState;
            env.PreviewLocation.X = dlg.Bounds.X;
            env.PreviewLocation.Y = dlg.Bounds.Y;
            env.PreviewWidth = dlg.Width;
            env.PreviewHeight = dlg.Height;
        }

        /// <summary>
        /// 得意先名: the honorific goes on the most specific field that is filled and in the
        /// layout (担当者, then 役職, then 所属, then the company name).
        /// </summary>
        internal static string GetToriName(TypeOfTransaction5 tr, TemplateInfo template)
        {
            string str = "";
            // Each branch also needs its layout key. For example, a 担当者 name on a layout without
            // tori-tantou falls through to the 役職 check, and the lower branches emit no entries
            // for the fields above them.
            if (tr.CustomerName != "" && template.SerachKey("tori-tantou"))
            {
                str += "tori-name,\"" + tr.CompanyName + "\",0xff000000,0\n";
                str += "tori-belong,\"" + tr.Belong + "\",0xff000000,0\n";
                str += "tori-position,\"" + tr.Position + "\",0xff000000,0\n";
                str += "tori-tantou,\"" + tr.CustomerName + " " + tr.Keisho + "\",0xff000000,0\n";
            }
            else if (tr.Position != "" && template.SerachKey("tori-position"))
            {
                str += "tori-name,\"" + tr.CompanyName + "\",0xff000000,0\n";
                str += "tori-belong,\"" + tr.Belong + "\",0xff000000,0\n";
                str += "tori-position,\"" + tr.Position + " " + tr.Keisho + "\",0xff000000,0\n";
            }
            else if (tr.Belong != "" && template.SerachKey("tori-belong"))
            {
                str += "tori-name,\"" + tr.CompanyName + "\",0xff000000,0\n";
                str += "tori-belong,\"" + tr.Belong + " " + tr.Keisho + "\",0xff000000,0\n";
            }
            else
            {
                // Fallback: only the company name, with the honorific after it.
                str += "tori-name,\"" + tr.CompanyName + " " + tr.Keisho + "\",0xff000000,0\n";
            }
            return str;
        }

        /// <summary>
        /// 自社情報: the address stamp image (when used and present) takes the place of the text
        /// lines; the company seal is added when used and present. Both only when stamps are
        /// allowed.
        /// </summary>
        internal static string GetMyParam(TypeOfEnvironment6 env, bool printTantou, bool useStamps)
        {
            LordeVexData clsEasyData = new LordeVexData();
            string str = "";
            string imgfilepath = clsEasyData.GetFilePath(clsEasyData.GetImageFolderPath(), "AddrStamp.bmp");
            // When the address stamp is in use but AddrStamp.bmp is missing, neither the image nor
            // the text lines are emitted.
            if (useStamps && env.isUseAddrStamp)
            {
                if (File.Exists(imgfilepath))
                {
                    str += "syahan,\"" + imgfilepath + "\"\n";
                }
            }
            else
            {
                // The zip prefix follows the same isBlankPrint rule as the customer zip.
                if (!env.isBlankPrint || env.Post != "")
                {
                    str += "my-zip,\"〒" + env.Post + "\",0xff000000,0\n";
                }
                str += "my-add1,\"" + env.Address1 + "\",0xff000000,0\n";
                str += "my-add2,\"" + env.Address2 + "\",0xff000000,0\n";
                str += "my-name,\"" + env.CompanyName + "\",0xff000000,0\n";
                str += "my-belong,\"" + env.Belong + "\",0xff000000,0\n";
                str += "my-position,\"" + env.Position + "\",0xff000000,0\n";
                // The 担当 checkbox decides whether the representative line is sent.
                if (printTantou)
                {
                    str += "my-tantou,\"" + env.Representative + "\",0xff000000,0\n";
                }
                str += "my-tel,\"" + env.Tel1 + "\",0xff000000,0\n";
                str += "my-fax,\"" + env.Tel2 + "\",0xff000000,0\n";
            }
            imgfilepath = clsEasyData.GetFilePath(clsEasyData.GetImageFolderPath(), "ComStamp.bmp");
            // The seal is checked on its own, whichever way the address stamp branch went.
            if (useStamps && env.isUseCompanyStamp && File.Exists(imgfilepath))
            {
                str += "kaisyain,\"" + imgfilepath + "\"\n";
            }
            return str;
        }

        #endregion
    }
}
