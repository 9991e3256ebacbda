namespace LordeVex
{
    partial class frmEnvironment
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grpCalc = new System.Windows.Forms.GroupBox();
            this.lblTax = new System.Windows.Forms.Label();
            this.nudTax = new System.Windows.Forms.NumericUpDown();
            this.lblPriceRound = new System.Windows.Forms.Label();
            this.cmbPriceRound = new System.Windows.Forms.ComboBox();
            this.grpPrint = new System.Windows.Forms.GroupBox();
            this.chkCodePrint = new System.Windows.Forms.CheckBox();
            this.chkPricePrint = new System.Windows.Forms.CheckBox();
            this.chkTaxPrint = new System.Windows.Forms.CheckBox();
            this.chkBlankPrint = new System.Windows.Forms.CheckBox();
            this.grpBackColor = new System.Windows.Forms.GroupBox();
            this.pnlBackColor = new System.Windows.Forms.Panel();
            this.btnBackColor = new System.Windows.Forms.Button();
            this.grpTitle = new System.Windows.Forms.GroupBox();
            this.lblTitleHinmei = new System.Windows.Forms.Label();
            this.tbxTitleHinmei = new System.Windows.Forms.TextBox();
            this.lblTitleSuryo = new System.Windows.Forms.Label();
            this.tbxTitleSuryo = new System.Windows.Forms.TextBox();
            this.lblTitleTani = new System.Windows.Forms.Label();
            this.tbxTitleTani = new System.Windows.Forms.TextBox();
            this.lblTitleTanka = new System.Windows.Forms.Label();
            this.tbxTitleTanka = new System.Windows.Forms.TextBox();
            this.lblTitleKingaku = new System.Windows.Forms.Label();
            this.tbxTitleKingaku = new System.Windows.Forms.TextBox();
            this.lblTitlebikou = new System.Windows.Forms.Label();
            this.tbxTitlebikou = new System.Windows.Forms.TextBox();
            this.lblTitleUkewatashi = new System.Windows.Forms.Label();
            this.tbxTitleUkewatashi = new System.Windows.Forms.TextBox();
            this.lblTitleNonyu = new System.Windows.Forms.Label();
            this.tbxTitleNonyu = new System.Windows.Forms.TextBox();
            this.lblTitleShiharai = new System.Windows.Forms.Label();
            this.tbxTitleShiharai = new System.Windows.Forms.TextBox();
            this.lblTitleYoukou = new System.Windows.Forms.Label();
            this.tbxTitleYoukou = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.grpCalc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTax)).BeginInit();
            this.grpPrint.SuspendLayout();
            this.grpBackColor.SuspendLayout();
            this.grpTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpCalc
            // 
            this.grpCalc.Controls.Add(this.lblTax);
            this.grpCalc.Controls.Add(this.nudTax);
            this.grpCalc.Controls.Add(this.lblPriceRound);
            this.grpCalc.Controls.Add(this.cmbPriceRound);
            this.grpCalc.Location = new System.Drawing.Point(12, 12);
            this.grpCalc.Name = "grpCalc";
            this.grpCalc.Size = new System.Drawing.Size(220, 82);
            this.grpCalc.TabIndex = 0;
            this.grpCalc.TabStop = false;
            this.grpCalc.Text = "計算";
            // 
            // lblTax
            // 
            this.lblTax.AutoSize = true;
            this.lblTax.Location = new System.Drawing.Point(12, 24);
            this.lblTax.Name = "lblTax";
            this.lblTax.Size = new System.Drawing.Size(77, 12);
            this.lblTax.TabIndex = 0;
            this.lblTax.Text = "消費税率（％）";
            // 
            // nudTax
            // 
            this.nudTax.Location = new System.Drawing.Point(116, 20);
            this.nudTax.Name = "nudTax";
            this.nudTax.Size = new System.Drawing.Size(60, 19);
            this.nudTax.TabIndex = 1;
            this.nudTax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblPriceRound
            // 
            this.lblPriceRound.AutoSize = true;
            this.lblPriceRound.Location = new System.Drawing.Point(12, 52);
            this.lblPriceRound.Name = "lblPriceRound";
            this.lblPriceRound.Size = new System.Drawing.Size(89, 12);
            this.lblPriceRound.TabIndex = 2;
            this.lblPriceRound.Text = "金額の端数処理";
            // 
            // cmbPriceRound
            // 
            this.cmbPriceRound.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPriceRound.FormattingEnabled = true;
            this.cmbPriceRound.Items.AddRange(new object[] {
            "切り捨て",
            "四捨五入",
            "切り上げ"});
            this.cmbPriceRound.Location = new System.Drawing.Point(116, 48);
            this.cmbPriceRound.Name = "cmbPriceRound";
            this.cmbPriceRound.Size = new System.Drawing.Size(90, 20);
            this.cmbPriceRound.TabIndex = 3;
            // 
            // grpPrint
            // 
            this.grpPrint.Controls.Add(this.chkCodePrint);
            this.grpPrint.Controls.Add(this.chkPricePrint);
            this.grpPrint.Controls.Add(this.chkTaxPrint);
            this.grpPrint.Controls.Add(this.chkBlankPrint);
            this.grpPrint.Location = new System.Drawing.Point(12, 102);
            this.grpPrint.Name = "grpPrint";
            this.grpPrint.Size = new System.Drawing.Size(220, 116);
            this.grpPrint.TabIndex = 1;
            this.grpPrint.TabStop = false;
            this.grpPrint.Text = "印刷";
            // 
            // chkCodePrint
            // 
            this.chkCodePrint.AutoSize = true;
            this.chkCodePrint.Location = new System.Drawing.Point(12, 20);
            this.chkCodePrint.Name = "chkCodePrint";
            this.chkCodePrint.Size = new System.Drawing.Size(116, 16);
            this.chkCodePrint.TabIndex = 0;
            this.chkCodePrint.Text = "コードを印刷する";
            this.chkCodePrint.UseVisualStyleBackColor = true;
            // 
            // chkPricePrint
            // 
            this.chkPricePrint.AutoSize = true;
            this.chkPricePrint.Location = new System.Drawing.Point(12, 42);
            this.chkPricePrint.Name = "chkPricePrint";
            this.chkPricePrint.Size = new System.Drawing.Size(104, 16);
            this.chkPricePrint.TabIndex = 1;
            this.chkPricePrint.Text = "金額を印刷する";
            this.chkPricePrint.UseVisualStyleBackColor = true;
            // 
            // chkTaxPrint
            // 
            this.chkTaxPrint.AutoSize = true;
            this.chkTaxPrint.Location = new System.Drawing.Point(12, 64);
            this.chkTaxPrint.Name = "chkTaxPrint";
            this.chkTaxPrint.Size = new System.Drawing.Size(116, 16);
            this.chkTaxPrint.TabIndex = 2;
            this.chkTaxPrint.Text = "消費税を印刷する";
            this.chkTaxPrint.UseVisualStyleBackColor = true;
            // 
            // chkBlankPrint
            // 
            this.chkBlankPrint.AutoSize = true;
            this.chkBlankPrint.Location = new System.Drawing.Point(12, 86);
            this.chkBlankPrint.Name = "chkBlankPrint";
            this.chkBlankPrint.Size = new System.Drawing.Size(152, 16);
            this.chkBlankPrint.TabIndex = 3;
            this.chkBlankPrint.Text = "空欄の項目は印刷しない";
            this.chkBlankPrint.UseVisualStyleBackColor = true;
            // 
            // grpBackColor
            // 
            this.grpBackColor.Controls.Add(this.pnlBackColor);
            this.grpBackColor.Controls.Add(this.btnBackColor);
            this.grpBackColor.Location = new System.Drawing.Point(12, 226);
            this.grpBackColor.Name = "grpBackColor";
            this.grpBackColor.Size = new System.Drawing.Size(220, 56);
            this.grpBackColor.TabIndex = 2;
            this.grpBackColor.TabStop = false;
            this.grpBackColor.Text = "背景色";
            // 
            // pnlBackColor
            // 
            this.pnlBackColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBackColor.Location = new System.Drawing.Point(12, 20);
            this.pnlBackColor.Name = "pnlBackColor";
            this.pnlBackColor.Size = new System.Drawing.Size(90, 24);
            this.pnlBackColor.TabIndex = 0;
            // 
            // btnBackColor
            // 
            this.btnBackColor.Location = new System.Drawing.Point(116, 20);
            this.btnBackColor.Name = "btnBackColor";
            this.btnBackColor.Size = new System.Drawing.Size(90, 24);
            this.btnBackColor.TabIndex = 1;
            this.btnBackColor.Text = "変更...";
            this.btnBackColor.UseVisualStyleBackColor = true;
            this.btnBackColor.Click += new System.EventHandler(this.btnBackColor_Click);
            // 
            // grpTitle
            // 
            this.grpTitle.Controls.Add(this.lblTitleHinmei);
            this.grpTitle.Controls.Add(this.tbxTitleHinmei);
            this.grpTitle.Controls.Add(this.lblTitleSuryo);
            this.grpTitle.Controls.Add(this.tbxTitleSuryo);
            this.grpTitle.Controls.Add(this.lblTitleTani);
            this.grpTitle.Controls.Add(this.tbxTitleTani);
            this.grpTitle.Controls.Add(this.lblTitleTanka);
            this.grpTitle.Controls.Add(this.tbxTitleTanka);
            this.grpTitle.Controls.Add(this.lblTitleKingaku);
            this.grpTitle.Controls.Add(this.tbxTitleKingaku);
            this.grpTitle.Controls.Add(this.lblTitlebikou);
            this.grpTitle.Controls.Add(this.tbxTitlebikou);
            this.grpTitle.Controls.Add(this.lblTitleUkewatashi);
            this.grpTitle.Controls.Add(this.tbxTitleUkewatashi);
            this.grpTitle.Controls.Add(this.lblTitleNonyu);
            this.grpTitle.Controls.Add(this.tbxTitleNonyu);
            this.grpTitle.Controls.Add(this.lblTitleShiharai);
            this.grpTitle.Controls.Add(this.tbxTitleShiharai);
            this.grpTitle.Controls.Add(this.lblTitleYoukou);
            this.grpTitle.Controls.Add(this.tbxTitleYoukou);
            this.grpTitle.Location = new System.Drawing.Point(244, 12);
            this.grpTitle.Name = "grpTitle";
            this.grpTitle.Size = new System.Drawing.Size(220, 290);
            this.grpTitle.TabIndex = 3;
            this.grpTitle.TabStop = false;
            this.grpTitle.Text = "見出し";
            // 
            // lblTitleHinmei
            // 
            this.lblTitleHinmei.AutoSize = true;
            this.lblTitleHinmei.Location = new System.Drawing.Point(12, 24);
            this.lblTitleHinmei.Name = "lblTitleHinmei";
            this.lblTitleHinmei.Size = new System.Drawing.Size(29, 12);
            this.lblTitleHinmei.TabIndex = 0;
            this.lblTitleHinmei.Text = "品名";
            // 
            // tbxTitleHinmei
            // 
            this.tbxTitleHinmei.Location = new System.Drawing.Point(90, 20);
            this.tbxTitleHinmei.Name = "tbxTitleHinmei";
            this.tbxTitleHinmei.Size = new System.Drawing.Size(116, 19);
            this.tbxTitleHinmei.TabIndex = 1;
            // 
            // lblTitleSuryo
            // 
            this.lblTitleSuryo.AutoSize = true;
            this.lblTitleSuryo.Location = new System.Drawing.Point(12, 50);
            this.lblTitleSuryo.Name = "lblTitleSuryo";
            this.lblTitleSuryo.Size = new System.Drawing.Size(29, 12);
            this.lblTitleSuryo.TabIndex = 2;
            this.lblTitleSuryo.Text = "数量";
            // 
            // tbxTitleSuryo
            // 
            this.tbxTitleSuryo.Location = new System.Drawing.Point(90, 46);
            this.tbxTitleSuryo.Name = "tbxTitleSuryo";
            this.tbxTitleSuryo.Size = new System.Drawing.Size(116, 19);
            this.tbxTitleSuryo.TabIndex = 3;
            // 
            // lblTitleTani
            // 
            this.lblTitleTani.AutoSize = true;
            this.lblTitleTani.Location = new System.Drawing.Point(12, 76);
            this.lblTitleTani.Name = "lblTitleTani";
            this.lblTitleTani.Size = new System.Drawing.Size(29, 12);
            this.lblTitleTani.TabIndex = 4;
            this.lblTitleTani.Text = "単位";
            // 
            // tbxTitleTani
            // 
            this.tbxTitleTani.Location = new System.Drawing.Point(90, 72);
            this.tbxTitleTani.Name = "tbxTitleTani";
            this.tbxTitleTani.Size = new System.Drawing.Size(116, 19);
            this.tbxTitleTani.TabIndex = 5;
            // 
            // lblTitleTanka
            // 
            this.lblTitleTanka.AutoSize = true;
            this.lblTitleTanka.Location = new System.Drawing.Point(12, 102);
            this.lblTitleTanka.Name = "lblTitleTanka";
            this.lblTitleTanka.Size = new System.Drawing.Size(29, 12);
            this.lblTitleTanka.TabIndex = 6;
            this.lblTitleTanka.Text = "単価";
            // 
            // tbxTitleTanka
            // 
            this.tbxTitleTanka.Location = new System.Drawing.Point(90, 98);
            this.tbxTitleTanka.Name = "tbxTitleTanka";
            this.tbxTitleTanka.Size = new System.Drawing.Size(116, 19);
            this.tbxTitleTanka.TabIndex = 7;
            // 
            // lblTitleKingaku
            // 
            this.lblTitleKingaku.AutoSize = true;
            this.lblTitleKingaku.Location = new System.Drawing.Point(12, 128);
            this.lblTitleKingaku.Name = "lblTitleKingaku";
            this.lblTitleKingaku.Size = new System.Drawing.Size(29, 12);
            this.lblTitleKingaku.TabIndex = 8;
            this.lblTitleKingaku.Text = "金額";
            // 
            // tbxTitleKingaku
            // 
            this.tbxTitleKingaku.Location = new System.Drawing.Point(90, 124);
            this.tbxTitleKingaku.Name = "tbxTitleKingaku";
            this.tbxTitleKingaku.Size = new System.Drawing.Size(116, 19);
            this.tbxTitleKingaku.TabIndex = 9;
            // 
            // lblTitlebikou
            // 
            this.lblTitlebikou.AutoSize = true;
            this.lblTitlebikou.Location = new System.Drawing.Point(12, 154);
            this.lblTitlebikou.Name = "lblTitlebikou";
            this.lblTitlebikou.Size = new System.Drawing.Size(29, 12);
            this.lblTitlebikou.TabIndex = 10;
            this.lblTitlebikou.Text = "備考";
            // 
            // tbxTitlebikou
            // 
            this.tbxTitlebikou.Location = new System.Drawing.Point(90, 150);
            this.tbxTitlebikou.Name = "tbxTitlebikou";
            this.tbxTitlebikou.Size = new System.Drawing.Size(116, 19);
            this.tbxTitlebikou.TabIndex = 11;
            // 
            // lblTitleUkewatashi
            // 
            this.lblTitleUkewatashi.AutoSize = true;
            this.lblTitleUkewatashi.Location = new System.Drawing.Point(12, 180);
            this.lblTitleUkewatashi.Name = "lblTitleUkewatashi";
            this.lblTitleUkewatashi.Size = new System.Drawing.Size(53, 12);
            this.lblTitleUkewatashi.TabIndex = 12;
            this.lblTitleUkewatashi.Text = "受渡期日";
            // 
            // tbxTitleUkewatashi
            // 
            this.tbxTitleUkewatashi.Location = new System.Drawing.Point(90, 176);
            this.tbxTitleUkewatashi.Name = "tbxTitleUkewatashi";
            this.tbxTitleUkewatashi.Size = new System.Drawing.Size(116, 19);
            this.tbxTitleUkewatashi.TabIndex = 13;
            // 
            // lblTitleNonyu
            // 
            this.lblTitleNonyu.AutoSize = true;
            this.lblTitleNonyu.Location = new System.Drawing.Point(12, 206);
            this.lblTitleNonyu.Name = "lblTitleNonyu";
            this.lblTitleNonyu.Size = new System.Drawing.Size(53, 12);
            this.lblTitleNonyu.TabIndex = 14;
            this.lblTitleNonyu.Text = "納入場所";
            // 
            // tbxTitleNonyu
            // 
            this.tbxTitleNonyu.Location = new System.Drawing.Point(90, 202);
            this.tbxTitleNonyu.Name = "tbxTitleNonyu";
            this.tbxTitleNonyu.Size = new System.Drawing.Size(116, 19);
            this.tbxTitleNonyu.TabIndex = 15;
            // 
            // lblTitleShiharai
            // 
            this.lblTitleShiharai.AutoSize = true;
            this.lblTitleShiharai.Location = new System.Drawing.Point(12, 232);
            this.lblTitleShiharai.Name = "lblTitleShiharai";
            this.lblTitleShiharai.Size = new System.Drawing.Size(53, 12);
            this.lblTitleShiharai.TabIndex = 16;
            this.lblTitleShiharai.Text = "支払条件";
            // 
            // tbxTitleShiharai
            // 
            this.tbxTitleShiharai.Location = new System.Drawing.Point(90, 228);
            this.tbxTitleShiharai.Name = "tbxTitleShiharai";
            this.tbxTitleShiharai.Size = new System.Drawing.Size(116, 19);
            this.tbxTitleShiharai.TabIndex = 17;
            // 
            // lblTitleYoukou
            // 
            this.lblTitleYoukou.AutoSize = true;
            this.lblTitleYoukou.Location = new System.Drawing.Point(12, 258);
            this.lblTitleYoukou.Name = "lblTitleYoukou";
            this.lblTitleYoukou.Size = new System.Drawing.Size(53, 12);
            this.lblTitleYoukou.TabIndex = 18;
            this.lblTitleYoukou.Text = "有効期限";
            // 
            // tbxTitleYoukou
            // 
            this.tbxTitleYoukou.Location = new System.Drawing.Point(90, 254);
            this.tbxTitleYoukou.Name = "tbxTitleYoukou";
            this.tbxTitleYoukou.Size = new System.Drawing.Size(116, 19);
            this.tbxTitleYoukou.TabIndex = 19;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(296, 314);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 26);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(384, 314);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmEnvironment
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(476, 352);
            this.Controls.Add(this.grpCalc);
            this.Controls.Add(this.grpPrint);
            this.Controls.Add(this.grpBackColor);
            this.Controls.Add(this.grpTitle);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEnvironment";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "環境設定";
            this.Load += new System.EventHandler(this.frmEnvironment_Load);
            this.grpCalc.ResumeLayout(false);
            this.grpCalc.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTax)).EndInit();
            this.grpPrint.ResumeLayout(false);
            this.grpPrint.PerformLayout();
            this.grpBackColor.ResumeLayout(false);
            this.grpTitle.ResumeLayout(false);
            this.grpTitle.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grpCalc;
        private System.Windows.Forms.Label lblTax;
        private System.Windows.Forms.NumericUpDown nudTax;
        private System.Windows.Forms.Label lblPriceRound;
        private System.Windows.Forms.ComboBox cmbPriceRound;
        private System.Windows.Forms.GroupBox grpPrint;
        private System.Windows.Forms.CheckBox chkCodePrint;
        private System.Windows.Forms.CheckBox chkPricePrint;
        private System.Windows.Forms.CheckBox chkTaxPrint;
        private System.Windows.Forms.CheckBox chkBlankPrint;
        private System.Windows.Forms.GroupBox grpBackColor;
        private System.Windows.Forms.Panel pnlBackColor;
        private System.Windows.Forms.Button btnBackColor;
        private System.Windows.Forms.GroupBox grpTitle;
        private System.Windows.Forms.Label lblTitleHinmei;
        private System.Windows.Forms.TextBox tbxTitleHinmei;
        private System.Windows.Forms.Label lblTitleSuryo;
        private System.Windows.Forms.TextBox tbxTitleSuryo;
        private System.Windows.Forms.Label lblTitleTani;
        private System.Windows.Forms.TextBox tbxTitleTani;
        private System.Windows.Forms.Label lblTitleTanka;
        private System.Windows.Forms.TextBox tbxTitleTanka;
        private System.Windows.Forms.Label lblTitleKingaku;
        private System.Windows.Forms.TextBox tbxTitleKingaku;
        private System.Windows.Forms.Label lblTitlebikou;
        private System.Windows.Forms.TextBox tbxTitlebikou;
        private System.Windows.Forms.Label lblTitleUkewatashi;
        private System.Windows.Forms.TextBox tbxTitleUkewatashi;
        private System.Windows.Forms.Label lblTitleNonyu;
        private System.Windows.Forms.TextBox tbxTitleNonyu;
        private System.Windows.Forms.Label lblTitleShiharai;
        private System.Windows.Forms.TextBox tbxTitleShiharai;
        private System.Windows.Forms.Label lblTitleYoukou;
        private System.Windows.Forms.TextBox tbxTitleYoukou;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ColorDialog colorDialog1;
    }
}
