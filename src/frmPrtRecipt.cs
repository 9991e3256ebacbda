/*
 * Prints a receipt and its copy on one A4 sheet from DocData and EnvInfo, and hands the chosen
 * settings back to the caller. Load fills the controls from a record this dialog saved earlier, or
 * from EnvInfo when there is none. Print and Preview first copy the checkboxes and colour into
 * EnvInfo through GetParameter, then printDocument1 raises PrintPage, which loads a template,
 * fills it with the text built by CreateFrameText and draws it. On every close, FormClosing writes
 * the texts and options back into prtdata, and bPrinted tells the caller whether output was
 * produced.
 */
using System;
using System.IO;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace LordeVex
{
    /// <summary>
    /// 領収書印刷画面 (領収書と控を A4 1 枚に)
    /// </summary>
    public partial class frmPrtRecipt : Form
    {
        public PrtData prtdata;
        public TypeOfDocument5 DocData;
        public TypeOfEnvironment6 EnvInfo;
        /// <summary>
        /// Becomes true only after a confirmed print or a preview that rendered more than once;
        /// nothing in this class sets it back to false after construction.
        /// </summary>
        public bool bPrinted;
        /// <summary>
        /// Counts PrintPage runs during one preview; it is reset before each preview.
        /// </summary>
        public int nPeviewCount;

        /// <summary>
        /// テンプレート
        /// </summary>
        private TemplateInfo Template = new TemplateInfo();

        /// <summary>
        /// 色ボタン。添字が色コード (0 白黒, 1 赤, 2 緑, 3 青, 4 橙, 5 黄, 6 紫)
        /// </summary>
        private RadioButton[] ColorButtons;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmPrtRecipt()
        {
            InitializeComponent();
            // Array order must match the colour codes, because GetColor saves the index of the
            // checked button; reordering would change the stored codes.
            ColorButtons = new RadioButton[] { radioButton_black, radioButton_red, radioButton_green, radioButton_blue, radioButton_orange, radioButton_yellow, radioButton_purple };
            this.bPrinted = false;
            this.nPeviewCount = 0;
        }

        /// <summary>
        /// フォームロード
        /// </summary>
        private void frmPrtRecipt_Load(object sender, EventArgs e)
        {
            frmPrtMitumori.SelectA4(this.printDocument1);

            // A record saved by this dialog (Text set) brings back its texts and options. Without
            // one, the default texts stay and the options come from EnvInfo.
            int color = this.EnvInfo.printColor;
            if (this.prtdata.Text != null)
            {
                this.Text = this.prtdata.Text;
                this.txtPrtTitle.Text = this.prtdata.txtPrtTitle;
                this.txtPrtComment.Text = this.prtdata.txtPrtComment;
                this.cbxTantou.Checked = this.prtdata.printOfficer;
                color = this.prtdata.printColor;
            }
            else
            {
                this.cbxTantou.Checked = this.EnvInfo.printOfficer;
            }
            // Any code outside 1..6, for example 9 or -1, falls back to the black button at index
            // 0 instead of indexing past the array.
            this.ColorButtons[(color >= 1 && color <= 6) ? color : 0].Checked = true;
            // The revenue-stamp option always comes from EnvInfo, because prtdata does not store
            // it.
            this.chkInshi.Checked = this.EnvInfo.printRevenueStamp;
        }

        /// <summary>
        /// 選ばれている色コード
        /// </summary>
        private int GetColor()
        {
            // FindIndex returns -1 when no button is checked, and Math.Max turns that into 0
            // (black); with purple checked it returns 6.
            return Math.Max(0, Array.FindIndex(this.ColorButtons, r => r.Checked));
        }

        /// <summary>
        /// 必要なパラメータを取得
        /// </summary>
        private void GetParameter()
        {
            this.EnvInfo.printOfficer = this.cbxTantou.Checked;
            this.EnvInfo.printColor = GetColor();
            this.EnvInfo.printRevenueStamp = this.chkInshi.Checked;
        }

        /// <summary>
        /// set print data (FrmMain saves prtdata however the dialog is closed)
        /// </summary>
        private void frmPrtRecipt_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, Cancel included, so edited texts are kept even when nothing was
            // printed.
            this.prtdata.Text = this.Text;
            this.prtdata.txtPrtTitle = this.txtPrtTitle.Text;
            this.prtdata.txtPrtComment = this.txtPrtComment.Text;
            this.prtdata.printOfficer = this.cbxTantou.Checked;
            this.prtdata.printColor = GetColor();
        }

        /// <summary>
        /// 印刷ボタン
        /// </summary>
        private void button_Print_Click(object sender, EventArgs e)
        {
            GetParameter();
            this.printDialog1.Document = this.printDocument1;
            // If the print dialog is cancelled, nothing prints and the form stays open, but
            // EnvInfo has already been updated.
            if (this.printDialog1.ShowDialog() == DialogResult.OK)
            {
                this.printDocument1.Print();
                this.bPrinted = true;
                // Setting DialogResult closes the modal form.
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// 終了ボタン
        /// </summary>
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// プレビューボタン
        /// </summary>
        private void button_Preview_Click(object sender, EventArgs e)
        {
            GetParameter();
            this.nPeviewCount = 0;
            frmPrtMitumori.ShowPreview(this.printPreviewDialog1, this.printDocument1, ref this.EnvInfo);
            //２回以上プレビューが表示された場合は、印刷したとみなす
            if (this.nPeviewCount > 1)
            {
                this.bPrinted = true;
            }
        }

        /// <summary>
        /// 印刷: the half-page layout twice, the 控 copy 148.5 mm below
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            frmPrtMitumori.SetTemplateStyle(this.Template, this.EnvInfo);
            LordeVexData clsEasyData = new LordeVexData();
            string strFilePath = AppDomain.CurrentDomain.BaseDirectory + "用紙情報\\領収書標準.tpf";
            bool bReplaceFont = true;
            // A custom template in the layout folder replaces the bundled one only if the file
            // exists. Fonts are replaced only when its name equals the standard name, so "X.tpf"
            // keeps its own fonts.
            string TestFilePath = clsEasyData.GetLayoutFolderPath() + "\\Ryousyuu\\Tate\\" + this.EnvInfo.StdTempRyousyuu;
            if (File.Exists(TestFilePath))
            {
                strFilePath = TestFilePath;
                bReplaceFont = (this.EnvInfo.StdTempRyousyuu == "領収書標準.tpf");
            }
            // 148.5 is half of the 297 mm A4 height.
            this.Template.LoadTemplateData2(strFilePath, e.Graphics, 148.5f, bReplaceFont);
            // The template text is rebuilt on every page render, so totals and options reflect the
            // values at that moment.
            this.Template.SetParameterText(CreateFrameText());
            this.Template.LoadHeaderData(clsEasyData.GetLayoutFolderPath() + "\\自社情報.tpf", e.Graphics, false);
            this.Template.Print(frmPrtMitumori.PrinterPage(this.printDocument1, e));
            // The document is always a single page.
            e.HasMorePages = false;
            this.nPeviewCount = this.nPeviewCount + 1;
        }

        /// <summary>
        /// 印刷パラメータ
        /// </summary>
        private string CreateFrameText()
        {
            // Receipts keep the previous billed and received amounts, so the amount includes the
            // carried-over balance.
            decimal kurikoshi = 0, okaiage = 0, zei = 0, seikyu = 0;
            LordeVexData clsEasyData = new LordeVexData();
            // ChangeTax fills all four amounts by ref, but only seikyu is printed.
            new Keisan().ChangeTax(this.DocData, this.EnvInfo, ref kurikoshi, ref okaiage, ref zei, ref seikyu);
            TypeOfTransaction5 tr = this.DocData.Transaction;

            string str = "";
            // Each entry has the form name,"text",colour,flag and ends with a newline. title2 is
            // the copy's title with (控) appended.
            str += "title,\"" + this.txtPrtTitle.Text + "\",0xff000000,0\n";
            str += "title2,\"" + this.txtPrtTitle.Text + "(控)\",0xff000000,0\n";
            str += "hakkou-date,\"" + tr.Year + "\",0xff000000,0\n";
            // The number is left out only in blank-print mode when ReceiptNo is empty.
            if (!this.EnvInfo.isBlankPrint || tr.ReceiptNo != "")
            {
                str += "denpyou-no,\"No." + tr.ReceiptNo + "\",0xff000000,0\n";
            }
            str += frmPrtMitumori.GetToriName(tr, this.Template);
            // The billed amount is formatted with no decimals and printed between ￥ and a trailing
            // -.
            str += "goukeikingaku,\"￥" + clsEasyData.FormatNumberStringFromDecimal(seikyu, 20, 0) + "-\",0xff000000,0\n";
            str += "tadashigaki,\"但し " + this.txtPrtComment.Text + "\",0xff000000,0\n";
            str += frmPrtMitumori.GetMyParam(this.EnvInfo, this.cbxTantou.Checked, true);
            if (this.chkInshi.Checked)
            {
                // This entry has a different shape from the others: an empty third field and no
                // flag.
                str += "inshi,\"収入印紙\",\"\"\n";
            }
            return str;
        }
    }
}
