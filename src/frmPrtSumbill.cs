/*
 * Shows a dialog that outputs a summary bill (合計請求書) to a printer, to a print preview or to image
 * files, either as one totals page or as a detail layout spread over several pages. The caller
 * fills the public fields (DocData, EnvInfo, prtdata, GouseiFormat, GouseiInfo, AdjustValue). Load
 * copies those settings into the controls. Each output button then runs GetParameter and
 * SetPrtData to write the choices back, computes MaxPage, and drives printDocument1_PrintPage.
 * That handler draws one page per call through PrintTotal or PrintDetail, and each loads a layout
 * template and hands it a newline-separated key/value text built by GetTotalParam or
 * CreateFrameText. CurPage, MaxPage and nPeviewCount are shared between the buttons and the page
 * handlers, so the buttons must set CurPage and MaxPage before any page is drawn.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Resources;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace LordeVex
{
    /// <summary>
    /// 請求書印刷画面のフォーム
    /// </summary>
    public class frmPrtSumbill : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox cbxTantou;
        private System.Windows.Forms.Button button_Preview;
        private System.Windows.Forms.Button button_Print;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.PrintDialog printDialog1;
        /// <summary>
        /// Reused for every preview; after each preview closes, its window state, position and size
        /// are copied into EnvInfo so the next preview reopens the same way.
        /// </summary>
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
        /// <summary>
        /// The one document behind printing, preview and image saving; its PrintPage handler is the
        /// only drawing path, and Load switches its default paper to A4 when the printer offers A4.
        /// </summary>
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton radioButton_blue;
        private System.Windows.Forms.RadioButton radioButton_green;
        private System.Windows.Forms.RadioButton radioButton_red;
        private System.Windows.Forms.RadioButton radioButton_black;
        /// <summary>
        /// Read directly at draw time by PrintTotal, PrintDetail and both parameter builders, so
        /// the current check state always wins over stored settings.
        /// </summary>
        private System.Windows.Forms.CheckBox chkHideComment;
        private System.Windows.Forms.RadioButton radioButton_purple;
        private System.Windows.Forms.RadioButton radioButton_yellow;
        private System.Windows.Forms.RadioButton radioButton_orange;
        private System.Windows.Forms.Button button_Save;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioButtonMeisaiNashi;
        private System.Windows.Forms.RadioButton radioButtonMeisaiAri;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Public so the caller can read or preset the title; its text is written into the title
        /// keys on every output and stored into prtdata by SetPrtData.
        /// </summary>
        public System.Windows.Forms.TextBox txtPrtTitle;

        /// <summary>
        /// Bill contents from the caller: Transaction header fields, PriceCalc amounts and the
        /// Detail rows, which are read by index from 0 up to 99.
        /// </summary>
        public TypeOfDocument5 DocData;
        /// <summary>
        /// Both read and written here: company data, fonts, template names and print flags are
        /// read, while GetParameter writes back the chosen options and the preview writes back its
        /// window geometry.
        /// </summary>
        public TypeOfEnvironment6 EnvInfo;
        /// <summary>
        /// Set true after a real print or after the preview rendered the document more than once;
        /// only the constructor clears it.
        /// </summary>
        public bool bPrinted;
        /// <summary>
        /// Counts completed renders of the whole document: the page handlers add 1 when they draw
        /// the last page, and the preview button resets it to 0 before showing.
        /// </summary>
        public int nPeviewCount;
        /// <summary>
        /// Remembered options for this dialog; SetPrtData overwrites them on every button, and Load
        /// restores from them when prtdata.Text is null.
        /// </summary>
        public PrtData prtdata;
        /// <summary>
        /// 0 means the totals-only single-page format; any other value selects the detail format,
        /// and GetParameter stores it back as 0 or 1.
        /// </summary>
        public int GouseiFormat;
        /// <summary>
        /// Per-row slip data indexed in parallel with DocData.Detail; CreateFrameText prints a
        /// row's Year and ReceiptNo where Start is set or where a page begins.
        /// </summary>
        public GouseiInfoData[] GouseiInfo;
        /// <summary>
        /// Subtracted from the carry-over and the current bill in both parameter builders and also
        /// printed on its own as the chousei amount.
        /// </summary>
        public decimal AdjustValue;

        /// <summary>
        /// テンプレート
        /// </summary>
        public TemplateInfo Template = new TemplateInfo();

        /// <summary>
        /// 1-based number of the page the next PrintPage call draws; the handlers advance it and
        /// reset it to 1 after the last page, so every render starts again at page 1.
        /// </summary>
        public int CurPage = 1;
        /// <summary>
        /// Page count for the current render, set by each button before drawing: 1 for totals-only,
        /// otherwise from GetMaxPaperCount.
        /// </summary>
        public int MaxPage = 1;

        /// <summary>
        /// Disposes designer components only on an explicit dispose and then lets the base Form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the Click, Load and PrintPage handlers. The seven color
        /// radios share groupBox3 and the two format radios share groupBox2, so each group is
        /// mutually exclusive; GetParameter and SetPrtData rely on that when they pick the first
        /// checked color.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrtSumbill));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioButton_purple = new System.Windows.Forms.RadioButton();
            this.radioButton_yellow = new System.Windows.Forms.RadioButton();
            this.radioButton_orange = new System.Windows.Forms.RadioButton();
            this.radioButton_blue = new System.Windows.Forms.RadioButton();
            this.radioButton_green = new System.Windows.Forms.RadioButton();
            this.radioButton_red = new System.Windows.Forms.RadioButton();
            this.radioButton_black = new System.Windows.Forms.RadioButton();
            this.chkHideComment = new System.Windows.Forms.CheckBox();
            this.cbxTantou = new System.Windows.Forms.CheckBox();
            this.button_Preview = new System.Windows.Forms.Button();
            this.button_Print = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.button_Save = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButtonMeisaiNashi = new System.Windows.Forms.RadioButton();
            this.radioButtonMeisaiAri = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPrtTitle = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.txtPrtTitle);
            this.groupBox1.Controls.Add(this.chkHideComment);
            this.groupBox1.Controls.Add(this.cbxTantou);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(538, 187);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "印刷表示設定";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.radioButton_purple);
            this.groupBox3.Controls.Add(this.radioButton_yellow);
            this.groupBox3.Controls.Add(this.radioButton_orange);
            this.groupBox3.Controls.Add(this.radioButton_blue);
            this.groupBox3.Controls.Add(this.radioButton_green);
            this.groupBox3.Controls.Add(this.radioButton_red);
            this.groupBox3.Controls.Add(this.radioButton_black);
            this.groupBox3.Location = new System.Drawing.Point(10, 119);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(450, 56);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "色の設定";
            // 
            // radioButton_purple
            // 
            this.radioButton_purple.AutoSize = true;
            this.radioButton_purple.BackColor = System.Drawing.Color.FromArgb(255, 192, 255);
            this.radioButton_purple.Location = new System.Drawing.Point(393, 24);
            this.radioButton_purple.Name = "radioButton_purple";
            this.radioButton_purple.Size = new System.Drawing.Size(40, 19);
            this.radioButton_purple.TabIndex = 6;
            this.radioButton_purple.TabStop = true;
            this.radioButton_purple.Text = "紫";
            this.radioButton_purple.UseVisualStyleBackColor = false;
            // 
            // radioButton_yellow
            // 
            this.radioButton_yellow.AutoSize = true;
            this.radioButton_yellow.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.radioButton_yellow.Location = new System.Drawing.Point(329, 24);
            this.radioButton_yellow.Name = "radioButton_yellow";
            this.radioButton_yellow.Size = new System.Drawing.Size(40, 19);
            this.radioButton_yellow.TabIndex = 5;
            this.radioButton_yellow.TabStop = true;
            this.radioButton_yellow.Text = "黄";
            this.radioButton_yellow.UseVisualStyleBackColor = false;
            // 
            // radioButton_orange
            // 
            this.radioButton_orange.AutoSize = true;
            this.radioButton_orange.BackColor = System.Drawing.Color.Coral;
            this.radioButton_orange.ForeColor = System.Drawing.Color.Black;
            this.radioButton_orange.Location = new System.Drawing.Point(266, 24);
            this.radioButton_orange.Name = "radioButton_orange";
            this.radioButton_orange.Size = new System.Drawing.Size(40, 19);
            this.radioButton_orange.TabIndex = 4;
            this.radioButton_orange.TabStop = true;
            this.radioButton_orange.Text = "橙";
            this.radioButton_orange.UseVisualStyleBackColor = false;
            // 
            // radioButton_blue
            // 
            this.radioButton_blue.AutoSize = true;
            this.radioButton_blue.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.radioButton_blue.Location = new System.Drawing.Point(202, 24);
            this.radioButton_blue.Name = "radioButton_blue";
            this.radioButton_blue.Size = new System.Drawing.Size(40, 19);
            this.radioButton_blue.TabIndex = 3;
            this.radioButton_blue.TabStop = true;
            this.radioButton_blue.Text = "青";
            this.radioButton_blue.UseVisualStyleBackColor = false;
            // 
            // radioButton_green
            // 
            this.radioButton_green.AutoSize = true;
            this.radioButton_green.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.radioButton_green.Location = new System.Drawing.Point(138, 24);
            this.radioButton_green.Name = "radioButton_green";
            this.radioButton_green.Size = new System.Drawing.Size(40, 19);
            this.radioButton_green.TabIndex = 2;
            this.radioButton_green.TabStop = true;
            this.radioButton_green.Text = "緑";
            this.radioButton_green.UseVisualStyleBackColor = false;
            // 
            // radioButton_red
            // 
            this.radioButton_red.AutoSize = true;
            this.radioButton_red.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.radioButton_red.ForeColor = System.Drawing.Color.Black;
            this.radioButton_red.Location = new System.Drawing.Point(75, 24);
            this.radioButton_red.Name = "radioButton_red";
            this.radioButton_red.Size = new System.Drawing.Size(40, 19);
            this.radioButton_red.TabIndex = 1;
            this.radioButton_red.TabStop = true;
            this.radioButton_red.Text = "赤";
            this.radioButton_red.UseVisualStyleBackColor = false;
            // 
            // radioButton_black
            // 
            this.radioButton_black.AutoSize = true;
            this.radioButton_black.Location = new System.Drawing.Point(12, 24);
            this.radioButton_black.Name = "radioButton_black";
            this.radioButton_black.Size = new System.Drawing.Size(55, 19);
            this.radioButton_black.TabIndex = 0;
            this.radioButton_black.TabStop = true;
            this.radioButton_black.Text = "白黒";
            this.radioButton_black.UseVisualStyleBackColor = true;
            // 
            // chkHideComment
            // 
            this.chkHideComment.AutoSize = true;
            this.chkHideComment.Location = new System.Drawing.Point(22, 94);
            this.chkHideComment.Name = "chkHideComment";
            this.chkHideComment.Size = new System.Drawing.Size(163, 19);
            this.chkHideComment.TabIndex = 1;
            this.chkHideComment.Text = "振込先を非表示にする";
            this.chkHideComment.UseVisualStyleBackColor = true;
            // 
            // cbxTantou
            // 
            this.cbxTantou.AutoSize = true;
            this.cbxTantou.Location = new System.Drawing.Point(22, 69);
            this.cbxTantou.Name = "cbxTantou";
            this.cbxTantou.Size = new System.Drawing.Size(157, 19);
            this.cbxTantou.TabIndex = 0;
            this.cbxTantou.Text = "自社担当者名を印刷";
            this.cbxTantou.UseVisualStyleBackColor = true;
            // 
            // button_Preview
            // 
            this.button_Preview.Location = new System.Drawing.Point(12, 274);
            this.button_Preview.Name = "button_Preview";
            this.button_Preview.Size = new System.Drawing.Size(115, 38);
            this.button_Preview.TabIndex = 3;
            this.button_Preview.Text = "プレビュー";
            this.button_Preview.UseVisualStyleBackColor = true;
            this.button_Preview.Click += new System.EventHandler(this.button_Preview_Click);
            // 
            // button_Print
            // 
            this.button_Print.Location = new System.Drawing.Point(314, 274);
            this.button_Print.Name = "button_Print";
            this.button_Print.Size = new System.Drawing.Size(115, 38);
            this.button_Print.TabIndex = 0;
            this.button_Print.Text = "印刷";
            this.button_Print.UseVisualStyleBackColor = true;
            this.button_Print.Click += new System.EventHandler(this.button_Print_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(435, 274);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(115, 38);
            this.button_Cancel.TabIndex = 1;
            this.button_Cancel.Text = "終了";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // button_Save
            // 
            this.button_Save.Location = new System.Drawing.Point(193, 274);
            this.button_Save.Name = "button_Save";
            this.button_Save.Size = new System.Drawing.Size(115, 38);
            this.button_Save.TabIndex = 4;
            this.button_Save.Text = "イメージで保存";
            this.button_Save.UseVisualStyleBackColor = true;
            this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButtonMeisaiNashi);
            this.groupBox2.Controls.Add(this.radioButtonMeisaiAri);
            this.groupBox2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox2.Location = new System.Drawing.Point(12, 205);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox2.Size = new System.Drawing.Size(538, 63);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "種類";
            // 
            // radioButtonMeisaiNashi
            // 
            this.radioButtonMeisaiNashi.AutoSize = true;
            this.radioButtonMeisaiNashi.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioButtonMeisaiNashi.Location = new System.Drawing.Point(165, 26);
            this.radioButtonMeisaiNashi.Margin = new System.Windows.Forms.Padding(5);
            this.radioButtonMeisaiNashi.Name = "radioButtonMeisaiNashi";
            this.radioButtonMeisaiNashi.Padding = new System.Windows.Forms.Padding(3);
            this.radioButtonMeisaiNashi.Size = new System.Drawing.Size(84, 22);
            this.radioButtonMeisaiNashi.TabIndex = 1;
            this.radioButtonMeisaiNashi.TabStop = true;
            this.radioButtonMeisaiNashi.Text = "明細書なし";
            this.radioButtonMeisaiNashi.UseVisualStyleBackColor = true;
            // 
            // radioButtonMeisaiAri
            // 
            this.radioButtonMeisaiAri.AutoSize = true;
            this.radioButtonMeisaiAri.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioButtonMeisaiAri.Location = new System.Drawing.Point(26, 26);
            this.radioButtonMeisaiAri.Margin = new System.Windows.Forms.Padding(5);
            this.radioButtonMeisaiAri.Name = "radioButtonMeisaiAri";
            this.radioButtonMeisaiAri.Padding = new System.Windows.Forms.Padding(3);
            this.radioButtonMeisaiAri.Size = new System.Drawing.Size(83, 22);
            this.radioButtonMeisaiAri.TabIndex = 0;
            this.radioButtonMeisaiAri.TabStop = true;
            this.radioButtonMeisaiAri.Text = "明細書あり";
            this.radioButtonMeisaiAri.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 35);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 15);
            this.label2.TabIndex = 7;
            this.label2.Text = "タイトル";
            // 
            // txtPrtTitle
            // 
            this.txtPrtTitle.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtPrtTitle.Location = new System.Drawing.Point(94, 32);
            this.txtPrtTitle.Name = "txtPrtTitle";
            this.txtPrtTitle.Size = new System.Drawing.Size(334, 22);
            this.txtPrtTitle.TabIndex = 8;
            // 
            // frmPrtSumbill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(568, 329);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.button_Save);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_Print);
            this.Controls.Add(this.button_Preview);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPrtSumbill";
            this.Text = "合計請求印刷";
            this.Load += new System.EventHandler(this.frmPrtSumbill_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmPrtSumbill()
        {
            // Controls must exist before the flags are touched; both start cleared so the caller
            // can tell afterwards whether anything was printed.
            InitializeComponent();
            this.bPrinted = false;
            this.nPeviewCount = 0;
        }

        /// <summary>
        /// フォームロード
        /// </summary>
        private void frmPrtSumbill_Load(object sender, System.EventArgs e)
        {
            //レイアウトを設定

            if (this.GouseiFormat == 0)
            {
                // Only format 0 selects the no-detail radio; every other value selects the detail
                // radio.
                this.radioButtonMeisaiNashi.Checked = true;
            }
            else
            {
                this.radioButtonMeisaiAri.Checked = true;
            }

            // When the default paper is not A4, the printer's paper list is searched and the first
            // A4 entry is used; if the printer lists no A4, the default paper stays as it was.
            if (this.printDocument1.DefaultPageSettings.PaperSize.Kind != PaperKind.A4)
            {
                foreach (PaperSize paper in this.printDocument1.PrinterSettings.PaperSizes)
                {
                    if (paper.Kind == PaperKind.A4)
                    {
                        this.printDocument1.DefaultPageSettings.PaperSize = paper;
                        break;
                    }
                }
            }

            //前回の印刷データを引き継ぐ
            if ((this.prtdata.Text == null))
            {
                // This branch restores every option from prtdata; the other branch takes only the
                // title from prtdata and the remaining options from EnvInfo.
                this.txtPrtTitle.Text = this.prtdata.txtPrtTitle;
                this.cbxTantou.Checked = this.prtdata.printOfficer;
                this.chkHideComment.Checked = this.prtdata.hideComment;
                // Color codes 1 to 6 select red, green, blue, orange, yellow and purple; any other
                // value, 0 included, selects 白黒. The same numbering is used in GetParameter,
                // SetPrtData and PrintDetail, so all four places must change together.
                switch (this.prtdata.printColor)
                {
                    case 1:
                        this.radioButton_red.Checked = true;
                        break;
                    case 2:
                        this.radioButton_green.Checked = true;
                        break;
                    case 3:
                        this.radioButton_blue.Checked = true;
                        break;
                    case 4:
                        this.radioButton_orange.Checked = true;
                        break;
                    case 5:
                        this.radioButton_yellow.Checked = true;
                        break;
                    case 6:
                        this.radioButton_purple.Checked = true;
                        break;
                    default:
                        this.radioButton_black.Checked = true;
                        break;
                }
            }
            else
            {
                // The title still comes from prtdata here, while the officer, hide and color
                // choices fall back to the EnvInfo defaults.
                this.txtPrtTitle.Text = this.prtdata.txtPrtTitle;
                this.cbxTantou.Checked = this.EnvInfo.printOfficer;
                this.chkHideComment.Checked = this.EnvInfo.hideComment;
                switch (this.EnvInfo.printColor)
                {
                    case 1:
                        this.radioButton_red.Checked = true;
                        break;
                    case 2:
                        this.radioButton_green.Checked = true;
                        break;
                    case 3:
                        this.radioButton_blue.Checked = true;
                        break;
                    case 4:
                        this.radioButton_orange.Checked = true;
                        break;
                    case 5:
                        this.radioButton_yellow.Checked = true;
                        break;
                    case 6:
                        this.radioButton_purple.Checked = true;
                        break;
                    default:
                        this.radioButton_black.Checked = true;
                        break;
                }
            }
        }


        /// <summary>
        /// 必要なパラメータを取得
        /// </summary>
        private void GetParameter()
        {
            //印刷パラメータを取得
            this.EnvInfo.printOfficer = (this.cbxTantou.Checked);
            // Writes the on-screen choices into EnvInfo, where PrintDetail and later dialogs read
            // them; the title is stored only by SetPrtData.
            this.EnvInfo.hideComment = (this.chkHideComment.Checked);
            // Starting at 0 means that with 白黒 checked, which has no branch below, the code stays
            // 0; the chain checks the colors in the same order as the numbering.
            this.EnvInfo.printColor = 0;
            if (this.radioButton_red.Checked)
            {
                this.EnvInfo.printColor = 1;
            }
            else if (this.radioButton_green.Checked)
            {
                this.EnvInfo.printColor = 2;
            }
            else if (this.radioButton_blue.Checked)
            {
                this.EnvInfo.printColor = 3;
            }
            else if (this.radioButton_orange.Checked)
            {
                this.EnvInfo.printColor = 4;
            }
            else if (this.radioButton_yellow.Checked)
            {
                this.EnvInfo.printColor = 5;
            }
            else if (this.radioButton_purple.Checked)
            {
                this.EnvInfo.printColor = 6;
            }
            // Normalizes the format to 0 or 1 from the radios; every later branch tests only for
            // 0.
            this.GouseiFormat = this.radioButtonMeisaiNashi.Checked ? 0 : 1;
        }

        /// <summary>
        /// 印刷ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Print_Click(object sender, System.EventArgs e)
        {

            // GetParameter must run before the page count because it refreshes GouseiFormat from
            // the radios; SetPrtData stores the options even if the print dialog is then
            // cancelled.
            GetParameter();
            this.SetPrtData();
            // Resets to page 1 in case an earlier render stopped partway.
            CurPage = 1;
            if (this.GouseiFormat == 0)
            {
                //1ページ
                MaxPage = 1;
            }
            else
            {
                //総行数を計算してページ数計算
                int LineCount = this.GetDetailLineCount();
                // Example: the last non-blank row is row 30, so LineCount 30 gives MaxPage 2 (see
                // GetMaxPaperCount).
                MaxPage = this.GetMaxPaperCount(LineCount);
            }
            // A fresh PrintDialog bound to printDocument1 lets the user choose the printer, and
            // the choice is written into the document's PrinterSettings.
            PrintDialog printDialog1 = new PrintDialog();
            printDialog1.Document = printDocument1;
            if (printDialog1.ShowDialog() == DialogResult.OK)
            {
                // Mono のプレビューは PrintController をプレビュー用のまま残すので、プリンタ用に戻す
                printDocument1.PrintController = new StandardPrintController();
                // Print raises PrintPage once per page until a handler sets HasMorePages to false,
                // with CurPage advanced inside the handler.
                printDocument1.Print();
                this.bPrinted = true;
                // Reporting OK closes the form when it is shown with ShowDialog; if the print
                // dialog is cancelled, the form stays open and bPrinted is left unchanged.
                this.DialogResult = DialogResult.OK;
            }

        }

        /// <summary>
        /// 終了ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Cancel_Click(object sender, System.EventArgs e)
        {
            // Options are saved into prtdata on exit as well, so the next opening can restore
            // them; EnvInfo is not updated on this path.
            this.SetPrtData();
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// set print data
        /// </summary>
        private void SetPrtData()
        {
            //データを設定する
            this.prtdata.txtPrtTitle = this.txtPrtTitle.Text;
            // Mirrors GetParameter but targets prtdata, and it also keeps the title; the color
            // codes match the switch in Load.
            this.prtdata.printOfficer = this.cbxTantou.Checked;
            this.prtdata.hideComment = this.chkHideComment.Checked;
            this.prtdata.printColor = 0;
            if (this.radioButton_red.Checked)
            {
                this.prtdata.printColor = 1;
            }
            else if (this.radioButton_green.Checked)
            {
                this.prtdata.printColor = 2;
            }
            else if (this.radioButton_blue.Checked)
            {
                this.prtdata.printColor = 3;
            }
            else if (this.radioButton_orange.Checked)
            {
                this.prtdata.printColor = 4;
            }
            else if (this.radioButton_yellow.Checked)
            {
                this.prtdata.printColor = 5;
            }
            else if (this.radioButton_purple.Checked)
            {
                this.prtdata.printColor = 6;
            }
        }

        /// <summary>
        /// プレビューボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Preview_Click(object sender, System.EventArgs e)
        {
            // Same setup as the print button: refresh the options, save them, reset CurPage and
            // compute MaxPage before the preview renders.
            GetParameter();
            this.SetPrtData();
            CurPage = 1;
            if (this.GouseiFormat == 0)
            {
                //1ページ
                MaxPage = 1;
            }
            else
            {
                //総行数を計算してページ数計算
                int LineCount = this.GetDetailLineCount();
                MaxPage = this.GetMaxPaperCount(LineCount);
            }
            //プレビューで起動
            this.printPreviewDialog1.StartPosition = FormStartPosition.CenterScreen;
            // Default size and zoom for the preview window; the saved state and bounds applied
            // below can override the placement.
            this.printPreviewDialog1.Size = new Size(1016,702);
            this.printPreviewDialog1.PrintPreviewControl.Zoom = 0.75;
            this.printPreviewDialog1.WindowState = FormWindowState.Maximized;
            // Cleared before showing, so only renders made while this preview is open are counted.
            this.nPeviewCount = 0;
            // Replaces the Maximized value set just above with the saved state; only a Normal
            // state also restores the saved position and size, using a manual start position.
            this.printPreviewDialog1.WindowState = this.EnvInfo.PreviewState;
            if (this.EnvInfo.PreviewState == FormWindowState.Normal)
            {
                this.printPreviewDialog1.StartPosition = FormStartPosition.Manual;
                this.printPreviewDialog1.SetBounds(this.EnvInfo.PreviewLocation.X, this.EnvInfo.PreviewLocation.Y, this.EnvInfo.PreviewWidth, this.EnvInfo.PreviewHeight);
            }
            this.printPreviewDialog1.Document = this.printDocument1;
            // Blocks until the preview closes; the preview draws the document through
            // printDocument1_PrintPage, and each full pass adds 1 to nPeviewCount.
            this.printPreviewDialog1.ShowDialog();
            // The geometry is stored back so the next preview opens in the same place and size.
            this.EnvInfo.PreviewState = this.printPreviewDialog1.WindowState;
            this.EnvInfo.PreviewLocation.X = this.printPreviewDialog1.Bounds.X;
            this.EnvInfo.PreviewLocation.Y = this.printPreviewDialog1.Bounds.Y;
            this.EnvInfo.PreviewWidth = this.printPreviewDialog1.Width;
            this.EnvInfo.PreviewHeight = this.printPreviewDialog1.Height;
            //２回以上プレビューが表示された場合は、印刷したとみなす
            if (this.nPeviewCount > 1)
            {
                // The preview's own render counts once, so a second full pass during the dialog,
                // such as printing from the preview toolbar, makes the count 2 and sets bPrinted.
                this.bPrinted = true;
            }
        }

        /// <summary>
        /// 印刷
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {

            // Each handler draws exactly one page per call and sets HasMorePages and CurPage
            // itself; sender is null when button_Save_Click calls this directly.
            if (this.GouseiFormat == 0)
            {
                this.PrintTotal(sender, e);
            }
            else
            {
                this.PrintDetail(sender, e);
            }
        }

        /// <summary>
        /// フォーマットが「合計のみ」の時の印刷
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrintTotal(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Stays true for the bundled layout and for a user layout with the standard file name;
            // a user layout with any other name keeps its own fonts.
            bool bReplaceFont = true;
            //フォントの種類によってSkeltonを変更
            if (this.EnvInfo.FontType == FontSample.FontMin)
            {
                // FontMin selects the Mincho face; every other FontType uses Gothic. The name is
                // set before the template loads on this page.
                this.Template.DefFontName = "ＭＳ 明朝";
            }
            else
            {
                this.Template.DefFontName = "ＭＳ ゴシック";
            }
            // The bundled layout in the program folder is the default; a file with the configured
            // name in the layout folder's GouSei\Tate subfolder replaces it when that file exists.
            string strFilePath = Application.StartupPath + "\\用紙情報\\" + "合計請求書標準.tpf";
            LordeVexData clsEasyData = new LordeVexData();
            string str = clsEasyData.GetLayoutFolderPath();
            string TestFilePath = str + "\\GouSei\\Tate\\" + this.EnvInfo.StdTempGouSei;
            if (System.IO.File.Exists(TestFilePath))
            {
                strFilePath = TestFilePath;
                // Example: an existing user file named 合計請求書標準.tpf is used with fonts still
                // replaced, while an existing file with any other name is used with bReplaceFont
                // false.
                if (this.EnvInfo.StdTempGouSei != "合計請求書標準.tpf")
                {
                    bReplaceFont = false;
                }
            }
            // Black and black is the 白黒 result when no color radio matches. This method reads the
            // radios directly while PrintDetail reads EnvInfo.printColor; GetParameter keeps the
            // two in step before each output.
            Color clrBack = Color.Black;
            Color clrLine = Color.Black;
            if (this.radioButton_red.Checked)
            {
                //檸檬
                clrBack = Color.MistyRose;
                clrLine = Color.FromArgb(255, 0, 0);
            }
            else if (this.radioButton_green.Checked)
            {
                //秋ハス
                clrBack = Color.PaleGreen;
                clrLine = Color.FromArgb(0, 102, 0);
            }
            else if (this.radioButton_blue.Checked)
            {
                //海月
                clrBack = Color.Lavender;
                clrLine = Color.FromArgb(0, 0, 255);
            }
            else if (this.radioButton_orange.Checked)
            {
                //蜜柑
                clrBack = Constants.colorOrange;
                clrLine = Constants.colorLineOrange;
            }
            else if (radioButton_yellow.Checked)
            {
                //レモン
                clrBack = Constants.colorYellow;
                clrLine = Constants.colorLineYellow;
            }
            else if (radioButton_purple.Checked)
            {
                //オペラ
                clrBack = Constants.colorPurple;
                clrLine = Constants.colorLinePurple;
            }
            this.Template.UserRectColor = clrBack;
            this.Template.UserLineColor = clrLine;

            // The layout is reloaded on every page call with that page's Graphics; the parameter
            // text is set only after this, and GetTotalParam calls Template.SerachKey while it
            // builds that text.
            Template.LoadTemplateData2(strFilePath, e.Graphics, 148.5f, bReplaceFont);

            Template.SetParameterText(GetTotalParam());
            // Takes the live checkbox state, matching the bank lines that GetTotalParam leaves
            // out.
            Template.hideComment = chkHideComment.Checked;


            // The company header layout comes from a fixed file in the user's application-data
            // Layout folder and is loaded after the body parameters.
            string strTempFilePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\CORPUS\\" + LordeVex.Properties.Resources.ApplicationName + "\\Layout\\" + "自社情報.tpf";
            //自社情報テンプレートの読み込み

            Template.LoadHeaderData(strTempFilePath, e.Graphics, false);
            // プリンタへは Mono の文字位置に合わせた頁で描く (画像保存は sender が null)
            Template.Print(sender == null ? e : frmPrtMitumori.PrinterPage(this.printDocument1, e));

            // MaxPage is always 1 for this format, so the else branch ends the document, resets
            // CurPage for the next render and counts one completed render.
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
            return;

        }

        /// <summary>
        /// 印刷パラメータ
        /// </summary>
        /// <returns>印刷パラメータ</returns>
        private string GetTotalParam()
        {
            //パラメータはここ．
            string strParam = "";
            // The four amounts start at zero and are then filled by Keisan.ChangeTax through ref
            // parameters from DocData and EnvInfo.
            decimal kurikoshi = 0;
            decimal okaiage = 0;
            decimal gouseizei = 0;
            decimal konkaiseikyuu = 0;
            LordeVexData clsEasyData = new LordeVexData();
            Keisan clsKeisan = new Keisan();
            clsKeisan.ChangeTax(this.DocData, this.EnvInfo, ref kurikoshi, ref okaiage, ref gouseizei, ref konkaiseikyuu);

            //今回調整額は繰越額のマイナス設定
            kurikoshi = kurikoshi - AdjustValue;
            // Example: if ChangeTax yields kurikoshi 10,000 and konkaiseikyuu 25,000 with
            // AdjustValue 2,000, the bill shows 8,000 and 23,000, and chousei shows 2,000.
            konkaiseikyuu = konkaiseikyuu - AdjustValue;
            // Most lines take the form key,"text" followed by the same fixed trailing fields and a
            // newline; the image keys syahan and kaisyain carry only a quoted file path.
            strParam += "title,\"" + this.txtPrtTitle.Text + "\",0xff000000,0" + "\n";
            // Same title with a (控) suffix, for the second copy area of the layout.
            strParam += "title2,\"" + this.txtPrtTitle.Text + "(控)\",0xff000000,0" + "\n";
            // With blank printing off, the receipt number is always emitted; with it on, only a
            // non-empty number is emitted. The code, zip and own-zip fields below follow the same
            // rule.
            if (!this.EnvInfo.isBlankPrint || this.DocData.Transaction.ReceiptNo != "")
            {
                strParam += "denpyou-no,\"No." + this.DocData.Transaction.ReceiptNo + "\"";
            }
            strParam += ",0xff000000,0" + "\n";
            strParam += "hakkou-date,\"" + this.DocData.Transaction.Year + "\",0xff000000,0" + "\n";
            strParam += "\",0xff000000,0" + "\n";
            // The customer code appears only when code printing is enabled, and then follows the
            // blank-printing rule as well.
            if (this.EnvInfo.isCodePrint)
            {
                if (!this.EnvInfo.isBlankPrint || this.DocData.Transaction.Code != "")
                {
                    strParam += "tori-code,\"コード:" + this.DocData.Transaction.Code + "\",0xff000000,0" + "\n";
                }
            }
            strParam += ",0xff000000,0" + "\n";
            if (!this.EnvInfo.isBlankPrint || this.DocData.Transaction.Post != "")
            {
                strParam += "tori-zip,\"〒" + this.DocData.Transaction.Post + "\",0xff000000,0" + "\n";
            }
            // Both address lines are always emitted, even when empty, so the layout shows nothing
            // in those boxes.
            strParam += "tori-add1,\"" + this.DocData.Transaction.Addr1;
            strParam += "\",0xff000000,0" + "\n";
            strParam += "tori-add2,\"" + this.DocData.Transaction.Addr2;
            strParam += "\",0xff000000,0" + "\n";

            //得意先団体、役職、名前、敬称
            if (this.DocData.Transaction.CustomerName != "" && Template.SerachKey("tori-tantou"))
            {
                // The addressee block uses the most specific level that both has data and exists
                // in the loaded layout, and the honorific Keisho follows the last part printed.
                // Example: with no CustomerName, Position 部長 and a tori-position key, the name,
                // belong and "部長 Keisho" lines are emitted without tori-tantou.
                strParam += "tori-name,\"" + this.DocData.Transaction.CompanyName + "\",0xff000000,0" + "\n";
                strParam += "tori-belong,\"" + this.DocData.Transaction.Belong + "\",0xff000000,0" + "\n";
                strParam += "tori-position,\"" + this.DocData.Transaction.Position + "\",0xff000000,0" + "\n";
                strParam += "tori-tantou,\"" + this.DocData.Transaction.CustomerName + " " + this.DocData.Transaction.Keisho + "\",0xff000000,0" + "\n";
            }
            else if (this.DocData.Transaction.Position != "" && Template.SerachKey("tori-position"))
            {
                strParam += "tori-name,\"" + this.DocData.Transaction.CompanyName + "\",0xff000000,0" + "\n";
                strParam += "tori-belong,\"" + this.DocData.Transaction.Belong + "\",0xff000000,0" + "\n";
                strParam += "tori-position,\"" + this.DocData.Transaction.Position + " " + this.DocData.Transaction.Keisho + "\",0xff000000,0" + "\n";
            }
            else if (this.DocData.Transaction.Belong != "" && Template.SerachKey("tori-belong"))
            {
                strParam += "tori-name,\"" + this.DocData.Transaction.CompanyName + "\",0xff000000,0" + "\n";
                strParam += "tori-belong,\"" + this.DocData.Transaction.Belong + " " + this.DocData.Transaction.Keisho + "\",0xff000000,0" + "\n";
            }
            else
            {
                // Used when none of the three finer levels applies: only the company name,
                // followed by Keisho.
                strParam += "tori-name,\"" + this.DocData.Transaction.CompanyName + " " + this.DocData.Transaction.Keisho + "\",0xff000000,0" + "\n";
            }

            // With the address stamp option on, the stamp image replaces every my-* text line; if
            // AddrStamp.bmp is missing, neither the image nor the text is emitted.
            if (this.EnvInfo.isUseAddrStamp)
            {
                string imgfilepath = clsEasyData.GetFilePath(clsEasyData.GetImageFolderPath(), "AddrStamp.bmp");
                if (System.IO.File.Exists(imgfilepath) == true)
                {
                    strParam += "syahan,\"" + imgfilepath + "\"\n";
                }

            }
            else
            {
                if (!this.EnvInfo.isBlankPrint || this.EnvInfo.Post != "")
                {
                    strParam += "my-zip,\"〒" + this.EnvInfo.Post + "\",0xff000000,0" + "\n";
                }
                strParam += "my-add1,\"" + this.EnvInfo.Address1 + "\",0xff000000,0" + "\n";
                strParam += "my-add2,\"" + this.EnvInfo.Address2 + "\",0xff000000,0" + "\n";
                strParam += "my-name,\"" + this.EnvInfo.CompanyName + "\",0xff000000,0" + "\n";
                strParam += "my-belong,\"" + this.EnvInfo.Belong + "\",0xff000000,0" + "\n";
                strParam += "my-position,\"" + this.EnvInfo.Position + "\",0xff000000,0" + "\n";
                if (this.cbxTantou.Checked)
                {
                    // The representative's name is added only when the officer checkbox is on.
                    strParam += "my-tantou,\"" + this.EnvInfo.Representative + "\",0xff000000,0" + "\n";
                }
                strParam += "my-tel,\"" + this.EnvInfo.Tel1 + "\",0xff000000,0" + "\n";
                // Tel2 fills the fax box.
                strParam += "my-fax,\"" + this.EnvInfo.Tel2 + "\",0xff000000,0" + "\n";
            }
            if (this.EnvInfo.isUseCompanyStamp)
            {
                // The company seal is independent of the address stamp option; a missing
                // ComStamp.bmp simply skips the kaisyain key.
                string imgfilepath = clsEasyData.GetFilePath(clsEasyData.GetImageFolderPath(), "ComStamp.bmp");
                if (System.IO.File.Exists(imgfilepath) == true)
                {
                    strParam += "kaisyain,\"" + imgfilepath + "\"\n";
                }
            }


            //下記の通り

            strParam += "comment0,\"下記の通りご請求申し上げます。\",0xff000000,0" + "\n";
            // comment0 above is always emitted in this builder; only the three bank lines depend
            // on the hide option.
            if (this.chkHideComment.Checked == false)
            {
                strParam += "bank-branch,\"" + this.EnvInfo.BankName + "\",0xff000000,0" + "\n";
                strParam += "bank-no,\"" + this.EnvInfo.AccountNo + "\",0xff000000,0" + "\n";
                strParam += "bank-name,\"" + this.EnvInfo.AccountName + "\",0xff000000,0" + "\n";
            }
            // Every total here is formatted with FormatNumberStringFromDecimal using the arguments
            // 20 and 0; detail quantities and unit prices in CreateFrameText use 2 instead of 0.
            strParam += "zenkai,\"" + clsEasyData.FormatNumberStringFromDecimal(this.DocData.PriceCalc.BeforeClaimed, 20, 0);
            strParam += ("\",0xff000000,0" + "\n");

            strParam += "nyuukin,\"" + clsEasyData.FormatNumberStringFromDecimal(this.DocData.PriceCalc.BeforeReceived, 20, 0);
            strParam += ("\",0xff000000,0" + "\n");
            strParam += "chousei,\"" + clsEasyData.FormatNumberStringFromDecimal(this.AdjustValue, 20, 0);
            strParam += ("\",0xff000000,0" + "\n");
            strParam += "kurikoshi,\"" + clsEasyData.FormatNumberStringFromDecimal(kurikoshi, 20, 0);
            strParam += ("\",0xff000000,0" + "\n");
            strParam += "okaiage,\"" + clsEasyData.FormatNumberStringFromDecimal(okaiage, 20, 0);
            strParam += ("\",0xff000000,0" + "\n");
            // For tax-included prices the tax figure is wrapped in parentheses, for example
            // (1,000); otherwise it appears bare.
            if (this.DocData.PriceCalc.isTaxIncluded)
            {
                strParam += "gouseizei,\"(" + clsEasyData.FormatNumberStringFromDecimal(gouseizei, 20, 0) + ")";
            }
            else
            {
                strParam += "gouseizei,\"" + clsEasyData.FormatNumberStringFromDecimal(gouseizei, 20, 0);
            }
            strParam += ("\",0xff000000,0" + "\n");
            // The bill total is embedded in a fixed label; "\\" in the literal produces one
            // backslash before the number, which is followed by a dash, giving for example "
            // 今回御請求額 \23,000- ".
            strParam += "konkaiseikyuu,\" 今回御請求額 \\" + clsEasyData.FormatNumberStringFromDecimal(konkaiseikyuu, 20, 0) + "- ";
            strParam += ("\",0xff000000,0" + "\n");
            // The Note2 text fills the gousei_bikou key.
            strParam += "gousei_bikou,\"" + this.DocData.Transaction.Note2;
            strParam += ("\",0xff000000,0" + "\n");

            return strParam;
        }

        #region "明細あり合計請求書の印刷"

        private void PrintDetail(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {

            // All paths are relative to the program folder. The detail layout has a standard file,
            // a one-page companion file and three page-kind files for multi-page bills, indexed 0
            // for the first page, 1 for middle pages and 2 for the last page.
            string strFilePath = "\\用紙情報\\";
            string strTemplateFolder = "GouSeiDetail\\Tate";
            string strStdFile = "合計請求書詳細標準.tpf";
            string str1PageFile = "合計請求書詳細1枚もの.tpf";
            string[] strMultiPageFile = {
                                             "合請複数ページの1ページ.tpf",
                                             "合請複数ページの2ページ.tpf",
                                             "合請複数ページの最終ページ.tpf"};
            System.Drawing.Color clrBack = System.Drawing.Color.Black, clrLine = System.Drawing.Color.Black;
            // The color comes from EnvInfo.printColor, which GetParameter sets just before output;
            // codes outside 1 to 6 leave both colors black.
            switch (this.EnvInfo.printColor)
            {
                case 1: //rose
                    clrBack = Color.MistyRose;
                    clrLine = Color.FromArgb(255, 0, 0);
                    break;
                case 2: //green
                    clrBack = Color.PaleGreen;
                    clrLine = Color.FromArgb(0, 102, 0);
                    break;
                case 3: //blue
                    clrBack = Color.Lavender;
                    clrLine = Color.FromArgb(0, 0, 255);
                    break;
                case 4: //オレンジ
                    clrBack = Constants.colorOrange;
                    clrLine = Constants.colorLineOrange;
                    break;
                case 5: //カナリヤ
                    clrBack = Constants.colorYellow;
                    clrLine = Constants.colorLineYellow;
                    break;
                case 6: //オペラ
                    clrBack = Constants.colorPurple;
                    clrLine = Constants.colorLinePurple;
                    break;

            }

            this.Template.UserRectColor = clrBack;
            this.Template.UserLineColor = clrLine;
            // Hide, color and font settings go onto Template before any layout is loaded for this
            // page.
            this.Template.hideComment = this.chkHideComment.Checked;

            string basepath = Application.StartupPath;

            LordeVexData clsEasyData = new LordeVexData();
            bool bReplaceFont = true;

            //フォントの種類によってSkeltonを変更
            if (this.EnvInfo.FontType == FontSample.FontMin)
            {
                this.Template.DefFontName = "ＭＳ 明朝";
            }
            else
            {
                this.Template.DefFontName = "ＭＳ ゴシック";
            }
            // Single-page bill: the standard or user detail layout is combined with the one-page
            // companion file.
            if (this.MaxPage == 1)
            {
                //1ページもの
                string strFilePath1 = basepath + strFilePath + strStdFile;
                string strFilePath2 = basepath + strFilePath + str1PageFile;
                string TestFilePath = clsEasyData.GetLayoutFolderPath() + "\\" + strTemplateFolder;
                // The user detail layout is looked up under the configured name in the layout
                // folder's GouSeiDetail\Tate subfolder.
                TestFilePath = TestFilePath + "\\" + this.EnvInfo.StdTempGouSeiMeisai;
                // A user layout other than the standard one turns bReplaceFont off. The bundled
                // fallback always passes true.
                if (strStdFile != this.EnvInfo.StdTempGouSeiMeisai)
                {
                    bReplaceFont = false;
                }
                if (System.IO.File.Exists(TestFilePath) == true)
                {
                    // LoadTemplateData receives the main layout and the page-kind file; only this
                    // user-layout call can pass bReplaceFont as false.
                    this.Template.LoadTemplateData(TestFilePath, strFilePath2, e.Graphics, bReplaceFont);
                }
                else
                {
                    this.Template.LoadTemplateData(strFilePath1, strFilePath2, e.Graphics, true);
                }
                this.Template.SetParameterText(CreateFrameText());
            }
            else
            {
                // Example: with MaxPage 3, pages 1, 2 and 3 get kinds 0, 1 and 2; with MaxPage 2
                // they get 0 and then 2, because the last-page test comes first.
                int nPaperKind = 0;
                if (this.CurPage == this.MaxPage)
                {
                    nPaperKind = 2;
                }
                else if(CurPage != 1)
                {
                    nPaperKind = 1;
                }
                if(nPaperKind == 0)
                {
                    // The first page of a multi-page bill uses the main detail layout plus the
                    // first-page file, with the same user-layout override as the single-page case.
                    string strFilePath1 = basepath + strFilePath + strStdFile;
                    string strFilePath2 = basepath + strFilePath + strMultiPageFile[nPaperKind];
                    string TestFilePath = clsEasyData.GetLayoutFolderPath() + "\\" + strTemplateFolder;
                    TestFilePath = TestFilePath + "\\" + this.EnvInfo.StdTempGouSeiMeisai;
                    if (strStdFile != this.EnvInfo.StdTempGouSeiMeisai)
                    {
                        bReplaceFont = false;
                    }
                    if (System.IO.File.Exists(TestFilePath) == true)
                    {
                        this.Template.LoadTemplateData(TestFilePath, strFilePath2, e.Graphics, bReplaceFont);
                    }
                    else
                    {
                        this.Template.LoadTemplateData(strFilePath1, strFilePath2, e.Graphics, true);
                    }

                }
                else
                {
                    // Middle and last pages load only their bundled page-kind file, so a user
                    // layout never applies to them and fonts are always replaced.
                    this.Template.LoadTemplateData(basepath + strFilePath + strMultiPageFile[nPaperKind], e.Graphics, true);
                }
                // The frame text for CurPage is built after the layout has loaded, as in the
                // single-page branch.
                this.Template.SetParameterText(CreateFrameText());
            }

            //自社情報テンプレートの読み込み
            string strTempFilePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\CORPUS\\" + LordeVex.Properties.Resources.ApplicationName + "\\Layout\\" + "自社情報.tpf";
            // As in PrintTotal, the company header layout is loaded last and then the whole page
            // is drawn.
            this.Template.LoadHeaderData(strTempFilePath, e.Graphics, false);
            this.Template.Print(sender == null ? e : frmPrtMitumori.PrinterPage(this.printDocument1, e));
            // Advances to the next page or ends the render; after the last page, CurPage returns
            // to 1 and one completed render is counted for the preview logic.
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
            return;
        }


        private string CreateFrameText()
        {
            decimal kurikoshi = 0.0m;
            decimal okaiage = 0.0m;
            decimal gouseizei = 0.0m;
            decimal konkaiseikyuu = 0.0m;
            LordeVexData clsEasyData = new LordeVexData();
            Keisan clsKeisan = new Keisan();
            // The totals are recomputed on every page call even though only the first and last
            // pages print them.
            clsKeisan.ChangeTax(this.DocData, this.EnvInfo, ref kurikoshi, ref okaiage, ref gouseizei, ref konkaiseikyuu);

            //今回調整額は繰越額のマイナス設定
            kurikoshi = kurikoshi - AdjustValue;
            // The same adjustment as in GetTotalParam, so the totals box and the summary agree.
            konkaiseikyuu = konkaiseikyuu - AdjustValue;
            string str = "";
            // Page 1 carries the whole header, addressee, company and summary block; later pages
            // get only their detail rows, plus the totals when they are the last page.
            if (this.CurPage == 1)
            {
                str += "hakkou-date,\"" + this.DocData.Transaction.Year + "\",0xff000000,0" + "\n";
                str += "title,\"" + this.txtPrtTitle.Text + "\",0xff000000,0" + "\n";
                if (!this.EnvInfo.isBlankPrint || this.DocData.Transaction.ReceiptNo != "")
                {
                    str += "denpyou-no,\"No." + this.DocData.Transaction.ReceiptNo + "\",0xff000000,0" + "\n";
                }
                if (this.EnvInfo.isCodePrint)
                {
                    if (!this.EnvInfo.isBlankPrint || this.DocData.Transaction.Code != "")
                    {
                        str += "tori-code,\"コード:" + this.DocData.Transaction.Code + "\",0xff000000,0" + "\n";
                    }
                }
                if (!this.EnvInfo.isBlankPrint || this.DocData.Transaction.Post != "")
                {
                    str += "tori-zip,\"〒" + this.DocData.Transaction.Post + "\",0xff000000,0" + "\n";
                }
                str += "tori-add1,\"" + this.DocData.Transaction.Addr1 + "\",0xff000000,0" + "\n";
                str += "tori-add2,\"" + this.DocData.Transaction.Addr2 + "\",0xff000000,0" + "\n";
                //得意先名
                if (this.DocData.Transaction.CustomerName != "" && Template.SerachKey("tori-tantou"))
                {
                    str += "tori-name,\"" + this.DocData.Transaction.CompanyName + "\",0xff000000,0" + "\n";
                    str += "tori-belong,\"" + this.DocData.Transaction.Belong + "\",0xff000000,0" + "\n";
                    str += "tori-position,\"" + this.DocData.Transaction.Position + "\",0xff000000,0" + "\n";
                    str += "tori-tantou,\"" + this.DocData.Transaction.CustomerName + " " + this.DocData.Transaction.Keisho + "\",0xff000000,0" + "\n";
                }
                else if (this.DocData.Transaction.Position != "" && Template.SerachKey("tori-position"))
                {
                    str += "tori-name,\"" + this.DocData.Transaction.CompanyName + "\",0xff000000,0" + "\n";
                    str += "tori-belong,\"" + this.DocData.Transaction.Belong + "\",0xff000000,0" + "\n";
                    str += "tori-position,\"" + this.DocData.Transaction.Position + " " + this.DocData.Transaction.Keisho + "\",0xff000000,0" + "\n";
                }
                else if (this.DocData.Transaction.Belong != "" && Template.SerachKey("tori-belong"))
                {
                    str += "tori-name,\"" + this.DocData.Transaction.CompanyName + "\",0xff000000,0" + "\n";
                    str += "tori-belong,\"" + this.DocData.Transaction.Belong + " " + this.DocData.Transaction.Keisho + "\",0xff000000,0" + "\n";
                }
                else
                {
                    str += "tori-name,\"" + this.DocData.Transaction.CompanyName + " " + this.DocData.Transaction.Keisho + "\",0xff000000,0" + "\n";
                }

                // Kana, telephone and fax of the customer are emitted only by the detail layout,
                // not by GetTotalParam.
                str += "tori-kana,\"" + this.DocData.Transaction.Kana + "\",0xff000000,0" + "\n";
                str += "tori-tel,\"" + this.DocData.Transaction.TelNo + "\",0xff000000,0" + "\n";
                str += "tori-fax,\"" + this.DocData.Transaction.FaxNo + "\",0xff000000,0" + "\n";

                // Unlike GetTotalParam, the hide option here also drops comment0, and when not
                // hidden a comment1 heading is added.
                if (this.chkHideComment.Checked == false)
                {
                    str += "comment0,\"下記の通りご請求申し上げます。\",0xff000000,0" + "\n";
                    str += "comment1,\"お振り込み先\",0xff000000,0" + "\n";
                    str += "bank-branch,\"" + this.EnvInfo.BankName + "\",0xff000000,0" + "\n";
                    str += "bank-no,\"" + this.EnvInfo.AccountNo + "\",0xff000000,0" + "\n";
                    str += "bank-name,\"" + this.EnvInfo.AccountName + "\",0xff000000,0" + "\n";
                }

                if (this.EnvInfo.isUseAddrStamp)
                {
                    string imgfilepath = clsEasyData.GetFilePath(clsEasyData.GetImageFolderPath(), "AddrStamp.bmp");
                    if (System.IO.File.Exists(imgfilepath) == true)
                    {
                        str += "syahan,\"" + imgfilepath + "\"\n";
                    }
                }
                else
                {
                    if (!this.EnvInfo.isBlankPrint || (this.EnvInfo.Post != ""))
                    {
                        str += "my-zip,\"〒" + this.EnvInfo.Post + "\",0xff000000,0" + "\n";
                    }
                    str += "my-add1,\"" + this.EnvInfo.Address1 + "\",0xff000000,0" + "\n";
                    str += "my-add2,\"" + this.EnvInfo.Address2 + "\",0xff000000,0" + "\n";
                    str += "my-name,\"" + this.EnvInfo.CompanyName + "\",0xff000000,0" + "\n";
                    str += "my-belong,\"" + this.EnvInfo.Belong + "\",0xff000000,0" + "\n";
                    str += "my-position,\"" + this.EnvInfo.Position + "\",0xff000000,0" + "\n";
                    if (cbxTantou.Checked)
                    {
                        str += "my-tantou,\"" + this.EnvInfo.Representative + "\",0xff000000,0" + "\n";
                    }
                    str += "my-tel,\"" + this.EnvInfo.Tel1 + "\",0xff000000,0" + "\n";
                    str += "my-fax,\"" + this.EnvInfo.Tel2 + "\",0xff000000,0" + "\n";
                }
                if (this.EnvInfo.isUseCompanyStamp)
                {
                    string imgfilepath = clsEasyData.GetFilePath(clsEasyData.GetImageFolderPath(), "ComStamp.bmp");
                    if (System.IO.File.Exists(imgfilepath) == true)
                    {
                        str += "kaisyain,\"" + imgfilepath + "\"\n";
                    }
                }
                str += "zenkai,\"" + clsEasyData.FormatNumberStringFromDecimal(this.DocData.PriceCalc.BeforeClaimed, 20, 0);
                str += ("\",0xff000000,0" + "\n");
                str += "nyuukin,\"" + clsEasyData.FormatNumberStringFromDecimal(this.DocData.PriceCalc.BeforeReceived, 20, 0);
                str += ("\",0xff000000,0" + "\n");
                str += "chousei,\"" + clsEasyData.FormatNumberStringFromDecimal(this.AdjustValue, 20, 0);
                str += ("\",0xff000000,0" + "\n");
                str += "kurikoshi,\"" + clsEasyData.FormatNumberStringFromDecimal(kurikoshi, 20, 0);
                str += ("\",0xff000000,0" + "\n");
                str += "okaiage,\"" + clsEasyData.FormatNumberStringFromDecimal(okaiage, 20, 0);
                str += ("\",0xff000000,0" + "\n");
                if (this.DocData.PriceCalc.isTaxIncluded)
                {
                    str += "gouseizei,\"(" + clsEasyData.FormatNumberStringFromDecimal(gouseizei, 20, 0) + ")";
                }
                else
                {
                    str += "gouseizei,\"" + clsEasyData.FormatNumberStringFromDecimal(gouseizei, 20, 0);
                }
                str += ("\",0xff000000,0" + "\n");
                str += "konkaiseikyuu,\" 今回御請求額 \\" + clsEasyData.FormatNumberStringFromDecimal(konkaiseikyuu, 20, 0) + "- ";
                str += ("\",0xff000000,0" + "\n");
            }
            // True on the last page, and on page 1 of a one-page bill, so both blocks fill then.
            // These boxes use NumberFilter on the raw ToString text rather than
            // FormatNumberStringFromDecimal.
            if (this.CurPage == this.MaxPage)
            {
                //小計、消費税、合計は常に印字
                str += "shoukeikingaku,\"" + clsEasyData.NumberFilter(okaiage.ToString()) + "\",0xff000000,0" + "\n";
                str += "shouhizeigaku,\"" + clsEasyData.NumberFilter(gouseizei.ToString()) + "\",0xff000000,0" + "\n";
                str += "goukeikingaku,\"" + clsEasyData.NumberFilter(konkaiseikyuu.ToString()) + "\",0xff000000,0" + "\n";
                str += "shoukei,小計,0xff000000,0" + "\n";
                // The tax label embeds the rate, for example TaxPercent 10 gives 消費税(10%).
                str += "shouhizei,消費税(" + this.EnvInfo.TaxPercent.ToString() + "%),0xff000000,0" + "\n";
                str += "goukei,合計,0xff000000,0" + "\n";
                // The note text is handed to Template.TxtBikou directly; the f-bikou key itself
                // carries only the word dummy.
                this.Template.TxtBikou = "備考 " + this.DocData.Transaction.Note1.ToString();
                str += "f-bikou,dummy,0xff000000,0" + "\n";
            }
            int StartLine = 0;
            int EndLine = 0;
            // GetFirstLineOfCurPage returns a 1-based inclusive range, and subtracting 1 turns it
            // into Detail indexes. Example: page 2 of 3 gives 27..66, which becomes rows 26..65.
            GetFirstLineOfCurPage(ref StartLine, ref EndLine);
            StartLine = StartLine - 1;
            EndLine = EndLine - 1;

            // Column headings come from EnvInfo and are emitted on every page.
            str += "hinmei,\"" + this.EnvInfo.titleHinmei + "\",0xff000000,0" + "\n";
            str += "kazu,\"" + this.EnvInfo.titleSuryo + "\",0xff000000,0" + "\n";
            str += "tani,\"" + this.EnvInfo.titleTani + "\",0xff000000,0" + "\n";
            str += "tanka,\"" + this.EnvInfo.titleTanka + "\",0xff000000,0" + "\n";
            str += "kingaku,\"" + this.EnvInfo.titleKingaku + "\",0xff000000,0" + "\n";
            str += "bikou,\"" + this.EnvInfo.titlebikou + "\",0xff000000,0" + "\n";

            // With no non-blank rows this is -1, so the loop below stops at once.
            int lastLineIndex = this.GetDetailLineCount() - 1; //0 origin
            // i is the slot number on the page, starting at 1; it also advances for blank rows, so
            // every row keeps its own slot and a blank row leaves that slot empty.
            int i = 1;
            long pagekei = 0;
            for (int j = StartLine; j <= EndLine; j++)
            {
                if (j > lastLineIndex)
                {
                    break;
                }
                if (!isBlankLine(j))
                {
                    // Two-digit slot suffix: i = 3 gives "03", and i = 12 gives "012", cut to
                    // "12".
                    string LineNo = "0" + i.ToString();
                    LineNo = LineNo.Substring(LineNo.Length - 2, 2);
                    // The slip date and number are printed on the first row of each page and
                    // wherever GouseiInfo marks a new slip, so a slip continued onto a new page
                    // repeats its header.
                    if (j == StartLine || this.GouseiInfo[j].Start)
                    {
                        str = str + "denpdate" + LineNo + ",\"" + this.GouseiInfo[j].Year + "\",0xff000000,0" + "\n";
                        str = str + "denpno" + LineNo + ",\"" + this.GouseiInfo[j].ReceiptNo + "\",0xff000000,0" + "\n";
                    }
                    str = str + "hinmei" + LineNo + ",\"" + this.DocData.Detail[j].ItemName + "\",0xff000000,0" + "\n";
                    str = str + "tani" + LineNo + ",\"" + this.DocData.Detail[j].Unit + "\",0xff000000,0" + "\n";
                    str = str + "bikou" + LineNo + ",\"" + this.DocData.Detail[j].Note + "\",0xff000000,0" + "\n";
                    // Count, UnitPrice and Price are strings; non-empty ones go through
                    // Convert.ToDecimal, which throws FormatException for text that is not a
                    // number in the current culture.
                    if (this.DocData.Detail[j].Count != "")
                    {
                        str = str + "kazu" + LineNo + ",\"" + clsEasyData.FormatNumberStringFromDecimal(System.Convert.ToDecimal(this.DocData.Detail[j].Count), 20, 2) + "\",0xff000000,0" + "\n";
                    }
                    else
                    {
                        str = str + "kazu" + LineNo + ",\"" + "" + "\",0xff000000,0" + "\n";
                    }
                    // With isPricePrint on, a unit price of exactly "0" leaves out the tanka key
                    // altogether, while "0.0" still prints.
                    if (!this.EnvInfo.isPricePrint || this.DocData.Detail[j].UnitPrice != "0")
                    {
                        if (this.DocData.Detail[j].UnitPrice != "")
                        {
                            str = str + "tanka" + LineNo + ",\"" + clsEasyData.FormatNumberStringFromDecimal(System.Convert.ToDecimal(this.DocData.Detail[j].UnitPrice), 20, 2) + "\",0xff000000,0" + "\n";
                        }
                        else
                        {
                            str = str + "tanka" + LineNo + ",\"" + "" + "\",0xff000000,0" + "\n";
                        }
                    }
                    if (this.DocData.Detail[j].Price != "")
                    {
                        str = str + "kingaku" + LineNo + ",\"" + clsEasyData.FormatNumberStringFromDecimal(System.Convert.ToDecimal(this.DocData.Detail[j].Price), 20, 0) + "\",0xff000000,0" + "\n";
                    }
                    else
                    {
                        str = str + "kingaku" + LineNo + ",\"" + "" + "\",0xff000000,0" + "\n";
                    }
                    if (this.DocData.Detail[j].Price != "")
                    {
                        // pagekei sums the amounts of the non-blank rows on this page only; each
                        // amount is cast to long, dropping its fraction, so 100.9 adds 100.
                        pagekei = pagekei + (long)System.Convert.ToDecimal(this.DocData.Detail[j].Price);
                    }
                }
                i++;
            }
            // The page subtotal and page number appear only on multi-page bills, for example
            // （2/3）.
            if (this.MaxPage > 1)
            {
                str += "pagekei,\"（ページ計）\",0xff000000,0" + "\n";
                str += "pagekingaku,\"" + clsEasyData.FormatNumberString(pagekei.ToString(), 20, 0) + "\",0xff000000,0" + "\n";
                str += ("page,\"（" + CurPage + "/" + MaxPage + "）\",0xff000000,0" + "\n");
            }
            return str;
        }

        #endregion

        /// <summary>
        /// 最終明細位置を取得する
        /// </summary>
        /// <returns></returns>
        public int GetDetailLineCount()
        {
            int i;
            int ret = 0;
            // Scans from row 99 down to 0, so Detail must hold at least 100 rows. The result is
            // the 1-based position of the last non-blank row, or 0 when all rows are blank; blank
            // rows in between still count, so rows 0 and 9 filled give 10.
            for (i = 99; i >= 0; i += -1)
            {
                if (!this.isBlankLine(i))
                {
                    ret = i + 1;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// 空行の取得
        /// </summary>
        /// <param name="LineIndex">行値</param>
        /// <returns>true or flase</returns>
        public bool isBlankLine(int LineIndex)
        {
            // A row is blank only when the three text fields trim to empty and Count, UnitPrice
            // and Price are each exactly "0", "0.0" or empty. A value such as "0.00" or " " makes
            // the row non-blank, since the numeric strings are not trimmed.
            if ((this.DocData.Detail[LineIndex].ItemName.Trim() == "")
                && (this.DocData.Detail[LineIndex].Note.Trim() == "")
                && (this.DocData.Detail[LineIndex].Unit.Trim() == ""))
            {
                if ((this.DocData.Detail[LineIndex].Count == "0")
                    || (this.DocData.Detail[LineIndex].Count == "0.0")
                    || (this.DocData.Detail[LineIndex].Count == ""))
                {
                    if ((this.DocData.Detail[LineIndex].UnitPrice == "0")
                        || (this.DocData.Detail[LineIndex].UnitPrice == "0.0")
                        || (this.DocData.Detail[LineIndex].UnitPrice == ""))
                    {
                        if ((this.DocData.Detail[LineIndex].Price == "0")
                            || (this.DocData.Detail[LineIndex].Price == "0.0")
                            || (this.DocData.Detail[LineIndex].Price == ""))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Rows per page: [0] for a one-page bill, [1] for the first page of a multi-page bill, [2]
        /// for each middle page and [3] for the last page. GetMaxPaperCount and
        /// GetFirstLineOfCurPage both depend on this order.
        /// </summary>
        private int[] LineCountOfPaper = new int[] { 21, 26, 40, 35 };
        /// <summary>
        /// 　ページ数の取得
        /// </summary>
        /// <param name="lineCount">明細行数</param>
        /// <returns>ページ数</returns>
        public int GetMaxPaperCount(int lineCount)
        {
            int ret = 0;
            // Examples: 0 to 21 rows give 1 page; 22 to 61 rows give 2 pages (26 + 35); 62 rows
            // leave a = 1, giving 3 pages. GetDetailLineCount never exceeds 100, so at most 3
            // pages result.
            if (lineCount <= this.LineCountOfPaper[0])
            {
                ret = 1;
            }
            else
            {
                int a = lineCount - this.LineCountOfPaper[1] - this.LineCountOfPaper[3];
                if (a <= 0)
                {
                    ret = 2;
                }
                else
                {
                    // Ceiling division of the rows left after the first and last pages by the
                    // middle-page capacity: 100 rows leave a = 39, and (39 + 39) / 40 = 1 middle
                    // page, so 3 pages in all.
                    ret = (a + this.LineCountOfPaper[2] - 1) / this.LineCountOfPaper[2];
                    ret = ret + 2;
                }
            }
            return ret;
        }

        /// <summary>
        /// ページ毎の先頭行を取得
        /// </summary>
        /// <param name="FirstLine"></param>
        /// <param name="LastLine"></param>
        /// <returns></returns>
        private int GetFirstLineOfCurPage(ref int FirstLine, ref int LastLine)
        {
            // Returns a 1-based inclusive row range for CurPage; the range may extend past the
            // last real row, and CreateFrameText stops there.
            FirstLine = 0;
            LastLine = 0;
            int count = 0;
            if (this.MaxPage == 1)
            {
                // One-page bill: rows 1 to 21.
                FirstLine = 1;
                LastLine = this.LineCountOfPaper[0];
            }
            else if (this.MaxPage == 2)
            {
                if (this.CurPage == 1)
                {
                    FirstLine = 1;
                    LastLine = this.LineCountOfPaper[1];
                }
                else
                {
                    // Second page of a two-page bill: rows 27 to 61.
                    FirstLine = this.LineCountOfPaper[1] + 1;
                    LastLine = FirstLine + this.LineCountOfPaper[3] - 1;
                }
            }
            else
            {
                if (this.CurPage == 1)
                {
                    FirstLine = 1;
                    LastLine = this.LineCountOfPaper[1];
                }
                else
                {
                    // Middle pages start after the first page and any earlier middle pages.
                    // Example: page 3 of 3 starts at 26 + 40 + 1 = 67 and, being last, ends at 67
                    // + 35 - 1 = 101.
                    FirstLine = this.LineCountOfPaper[1] + this.LineCountOfPaper[2] * (this.CurPage - 2) + 1;
                    if (this.CurPage == this.MaxPage)
                    {
                        LastLine = FirstLine + this.LineCountOfPaper[3] - 1;
                    }
                    else
                    {
                        LastLine = FirstLine + this.LineCountOfPaper[2] - 1;
                    }
                }
            }
            count = LastLine - FirstLine + 1;
            return count;
        }

        /// <summary>
        /// イメージで保存ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Save_Click(object sender, EventArgs e)
        {
            //ファイル保存
            SaveFileDialog sfd = new SaveFileDialog();
            // The filter list comes from resources; the second entry saves BMP and any other entry
            // saves JPEG.
            sfd.Filter = LordeVex.Properties.Resources.Save_Image_Filter;

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                string PathName = sfd.FileName;

                // Same setup as the print and preview buttons, done only after a file name is
                // chosen.
                this.GetParameter();
                SetPrtData();
                CurPage = 1;
                if (this.GouseiFormat == 0)
                {
                    //1ページ
                    MaxPage = 1;
                }
                else
                {
                    //総行数を計算してページ数計算
                    int LineCount = this.GetDetailLineCount();
                    MaxPage = this.GetMaxPaperCount(LineCount);
                }
                // Repeats once per page; the page actually drawn is chosen by CurPage, which the
                // page handler advances, so i is only a repeat count.
                for (int i = 0; i < MaxPage; i++)
                {
                    string fName = PathName;
                    if (MaxPage > 1)
                    {
                        // For multi-page bills the page number is inserted four characters from
                        // the end, before a three-letter extension: "bill.jpg" becomes
                        // "bill_page1.jpg" and then "bill_page2.jpg".
                        string pstr = "_page" + CurPage.ToString();
                        int n = fName.Length - 4;
                        fName = fName.Insert(n, pstr);
                    }
                    PageSettings pageSettings = printDocument1.DefaultPageSettings;
                    // PageSettings.Bounds is in hundredths of an inch, so the bitmap has one pixel
                    // per hundredth; A4 portrait gives about 827 x 1169 pixels.
                    System.Drawing.Rectangle totalBounds = pageSettings.Bounds;
                    System.Drawing.Rectangle marginBounds = pageSettings.Bounds;
                    // The margin bounds shrink by the printer's hard margins on each side, as a
                    // printed page would report them.
                    marginBounds.Inflate(-(int)pageSettings.HardMarginX, -(int)pageSettings.HardMarginY);

                    System.Drawing.Bitmap map = new System.Drawing.Bitmap(totalBounds.Width, totalBounds.Height,
                        System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                    Graphics g = Graphics.FromImage(map);
                    // The page is filled white before drawing, so areas the template leaves
                    // untouched save as white.
                    g.FillRectangle(Brushes.White, g.VisibleClipBounds);
                    // Hand-built event args let the normal page handler draw into the bitmap
                    // instead of onto a printer.
                    PrintPageEventArgs drawArgs = new PrintPageEventArgs(g, marginBounds, totalBounds, pageSettings);

                    // A null sender makes the handlers pass these args straight to Template.Print,
                    // without the printer-page adjustment.
                    this.printDocument1_PrintPage(null, drawArgs);
                    // The Graphics is released before the bitmap is saved, and the bitmap is
                    // disposed after each page file is written.
                    g.Dispose();
                    System.Drawing.Imaging.ImageFormat imf = System.Drawing.Imaging.ImageFormat.Jpeg;
                    if (sfd.FilterIndex == 2)
                    {
                        imf = System.Drawing.Imaging.ImageFormat.Bmp;
                    }
                    map.Save(fName, imf);
                    map.Dispose();
                }
            }
        }
    }
}
